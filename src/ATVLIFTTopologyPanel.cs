using ATVLIFTTopologyPanel.Properties;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.EventsProvider;
using DD.FM.Architecture;
using GUIDeviceLibrary.TopologyPanel;
using GUILibraryInterfaces.Common;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace ATVLIFTTopologyPanel
{
    /// <summary>
    /// Summary description for ATVLIFTTopologyPanel.
    /// </summary>
    public class ATVLIFTTopologyPanel : TopologyPanel
    {
        /// <summary>
        /// Link key pairing a control with the name of one of its properties, registered with the
        /// Linker and matched again in NotificationLinkedDataHasChanged. As a struct it compares
        /// field by field under the default Equals. The code builds a fresh instance each time it
        /// registers, unregisters or pushes data for a combo.
        /// </summary>
        struct Identifier
        {
            Control control;
            string propertyName;

            public Identifier(Control control, string propertyName)
            {
                this.control = control;
                this.propertyName = propertyName;
            }

            public Control Control
            {
                get
                {
                    return this.control;
                }
            }

            public string PropertyName
            {
                get
                {
                    return this.propertyName;
                }
            }
        }

        #region Invariants

        /// <summary>
        /// Placeholder entry in the lists read from the model. It is removed before any list is
        /// shown in a combo, and skipped when linked items are copied.
        /// </summary>
        private const string INVARIANT_EMPTY_ITEM = "empty";
        /// <summary>
        /// Together with MULTI_PUMP_ITEM, a board name removed from each option-board group list,
        /// both in BuildLayout and on every slot rebuild, so neither slot offers it.
        /// </summary>
        private const string WARTER_SOLUTION_ITEM = "Water Solution";
        private const string ETHERNET_IP_ITEM = "Ethernet/IP";
        private const string MULTI_PUMP_ITEM = "Multi Pump";

        #endregion

        #region Parameters Manager Pathes

        /// <summary>
        /// Root of every model path below. Each path adds pipe-separated segments of the form
        /// tag#name. A path ending in PPT#SupportedValues is read as a list of offered values, and
        /// a path ending at the ATB segment is read or written as a single chosen value.
        /// </summary>
        private const string TOPOLOGY_PROVIDER_PATH
                    = "ATVLIFT#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|";

        private const string PATH_TMP_DRIVE =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|";

        private const string PATH_TMP_DRIVE_IDENTIFICATION =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|";

        private const string PATH_TMP_DRIVE_OB1_IDENTIFICATION =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|";

        private const string PATH_TMP_DRIVE_OB2_IDENTIFICATION =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB2_Temp|"
            + "PRM#RsxOB2_Identification|";

        private const string PATH_TMP_DRIVE_EB_IDENTIFICATION =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxEB_Temp|"
            + "PRM#RsxEB_Identification|";

        private const string REFERENCE_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference|"
            + "PPT#SupportedValues";

        private const string REFERENCE_ITEMS_PATH_VHP =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_VHP|"
            + "PPT#SupportedValues";

        private const string REFERENCE_ITEMS_PATH_WATERC =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_WaterC|"
            + "PPT#SupportedValues";

        private const string REFERENCE_ITEMS_PATH_SIZE5A =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_Size5A|"
            + "PPT#SupportedValues";

        private const string REFERENCE_ITEMS_PATH_AFE =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_AFE|"
            + "PPT#SupportedValues";

        /// <summary>
        /// Each firmware family keeps its chosen reference in its own attribute. VHP, AFE, Size5A
        /// and water-cooled versions use the suffixed paths that follow, and any other version uses
        /// this one. InitializeModifyTopology reads and SetUserSelectedValueToModel writes with the
        /// same choice, so the two version tests must stay in step.
        /// </summary>
        private const string REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference";

        private const string REFERENCE_SELECTED_ITEM_PATH_VHP =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_VHP";

        private const string REFERENCE_SELECTED_ITEM_PATH_WATERC =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_WaterC";

        private const string REFERENCE_SELECTED_ITEM_PATH_SIZE5A =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_Size5A";

        private const string REFERENCE_SELECTED_ITEM_PATH_AFE =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Reference_AFE";

        /// <summary>
        /// Written with the chosen reference string whatever the firmware family, on OK and
        /// whenever a linked selected item of the reference combo is notified.
        /// </summary>
        private const string DISPLAYED_REFERENCE_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_DisplayedReference";

        private const string FIRMWARE_VERSION_ITEMS_PATH =
             TOPOLOGY_PROVIDER_PATH
             + "MDL#Topology|"
             + "CFG#Drive_Temp|"
             + "PRM#Drive_Identification|"
             + "ATB#Drive_Version|"
             + "PPT#SupportedValues";

        /// <summary>
        /// The stored firmware version. In Modify mode it preselects the version combo and decides
        /// which reference attribute is read; on OK it receives the chosen version.
        /// </summary>
        private const string FIRMWARE_VERSION_SELECTED_ITEM_PATH =
             TOPOLOGY_PROVIDER_PATH
             + "MDL#Topology|"
             + "CFG#Drive_Temp|"
             + "PRM#Drive_Identification|"
             + "ATB#Drive_Version";

        /// <summary>
        /// Display counterpart of the firmware version attribute, written with the same value on OK
        /// and when a linked version selection is notified.
        /// </summary>
        private const string DISPLAYED_FIRMWARE_VERSION_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#Drive_Temp|"
            + "PRM#Drive_Identification|"
            + "ATB#Drive_Product Version";

        /// <summary>
        /// Supported-values lists of the four option-board groups. BuildLayout reads them in this
        /// order into OB_ListOfgroupDeviceList. All four sit under the slot 1 configuration, yet
        /// they feed the choices of both slots.
        /// </summary>
        private readonly string[] SLOT_OB_GROUPS_ITEMS_PATH = {
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Communication Board|"
            + "PPT#SupportedValues" ,

            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Applicative Board|"
            + "PPT#SupportedValues" ,

            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Basic I/O Board|"
            + "PPT#SupportedValues" ,

            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Extended I/O Board|"
            + "PPT#SupportedValues"
            };

        /// <summary>
        /// One cleaned list per group path. When a slot's choices are rebuilt, a group whose list
        /// contains the other slot's current text is left out, so a group already used in one slot
        /// is not offered in the other.
        /// </summary>
        private List<List<string>> OB_ListOfgroupDeviceList = new List<List<string>>();
        /// <summary>
        /// Boards offered in both slots whatever the other slot holds, always placed before the
        /// group boards.
        /// </summary>
        private List<string> OB_NotClassifiedDeviceList = new List<string>();
        /// <summary>
        /// Boards placed first in the encoder combo each time its linked items are notified.
        /// </summary>
        private List<string> EB_NotClassifiedDeviceList = new List<string>();

        /// <summary>
        /// Linked as the Items source of both slot combos. A notification on it only triggers a
        /// rebuild from the group lists, so its value is not copied into the slots.
        /// </summary>
        private const string SLOT_OB_NAME_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Name|"
            + "PPT#SupportedValues";

        /// <summary>
        /// Selected-item links of slot 1 and slot 2. Slot 2's attribute is also written directly on
        /// OK.
        /// </summary>
        private const string SLOT1_OB_NAME_SELECTED_ITEM_PATH =
           TOPOLOGY_PROVIDER_PATH
           + "MDL#Topology|"
           + "CFG#RsxOB1_Temp|"
           + "PRM#RsxOB1_Identification|"
           + "ATB#RsxOB1_Name";

        private const string SLOT2_OB_NAME_SELECTED_ITEM_PATH =
           TOPOLOGY_PROVIDER_PATH
           + "MDL#Topology|"
           + "CFG#RsxOB2_Temp|"
           + "PRM#RsxOB2_Identification|"
           + "ATB#RsxOB2_Name";

        /// <summary>
        /// Read once in BuildLayout to fill OB_NotClassifiedDeviceList.
        /// </summary>
        private const string SLOT_OB_NOTCLASSIFIED_BOARD_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Not Classified Board|"
            + "PPT#SupportedValues";

        private const string SLOT_OB_COMMUNICATION_BOARD_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Communication Board|"
            + "PPT#SupportedValues";

        private const string SLOT_OB_APPLICATIVE_BOARD_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Applicative Board|"
            + "PPT#SupportedValues";

        private const string SLOT_OB_BASICIO_BOARD_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Basic I/O Board|"
            + "PPT#SupportedValues";

        private const string SLOT_OB_EXTENDEDIO_BOARD_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxOB1_Temp|"
            + "PRM#RsxOB1_Identification|"
            + "ATB#RsxOB1_Extended I/O Board|"
            + "PPT#SupportedValues";

        /// <summary>
        /// Items and selected-item links of the encoder combo.
        /// </summary>
        private const string SLOT_EB_NAME_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxEB_Temp|"
            + "PRM#RsxEB_Identification|"
            + "ATB#RsxEB_Name|"
            + "PPT#SupportedValues";

        private const string SLOT_EB_NAME_SELECTED_ITEM_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxEB_Temp|"
            + "PRM#RsxEB_Identification|"
            + "ATB#RsxEB_Name";

        /// <summary>
        /// Read once in BuildLayout to fill EB_NotClassifiedDeviceList.
        /// </summary>
        private const string SLOT_EB_NOTCLASSIFIED_BOARD_ITEMS_PATH =
            TOPOLOGY_PROVIDER_PATH
            + "MDL#Topology|"
            + "CFG#RsxEB_Temp|"
            + "PRM#RsxEB_Identification|"
            + "ATB#RsxEB_Not Classified Board|"
            + "PPT#SupportedValues";

        /// <summary>
        /// Voltage and power attributes. They are written on OK only when the combo holds a value
        /// other than "All..".
        /// </summary>
        private const string SUPPLY_SELECTED_ITEM_VOLTAGE_PATH =
           TOPOLOGY_PROVIDER_PATH
           + "MDL#Topology|"
           + "CFG#Drive_Temp|"
           + "PRM#Drive_Identification|"
           + "ATB#Drive_Voltage";

        private const string POWER_SELECTED_ITEM_PATH =
        TOPOLOGY_PROVIDER_PATH
        + "MDL#Topology|"
        + "CFG#Drive_Temp|"
        + "PRM#Drive_Identification|"
        + "ATB#Drive_Power";
        #endregion

        /// <summary>
        /// Property names carried in an Identifier. They tell an items link apart from a
        /// selected-item link of the same combo.
        /// </summary>
        private const string IDENTIFIER_COMBO_ITEMS = "Items";
        private const string IDENTIFIER_COMBO_SELECTED_ITEM = "SelectedItem";

        /// <summary>
        /// Parameters manager brick fetched in BuildLayout from the domain id plus _ExtraDataPath.
        /// The device name and OK button state attributes are read from it by relative path.
        /// </summary>
        ParametersManager.Architecture.ParametersManagerBrick envPm;
        /// <summary>
        /// Data-relative path of the XML file handed to ReferenceFilterUtility. It is resolved to
        /// an absolute path and extracted first when the data folder is zipped.
        /// </summary>
        private const string _ReferenceFilterConfigurationFilePath = @"data\TopologyFiles\ReferenceFilterConfiguration.xml";

        private FirmwareReferenceInfoCollection firmWareReferenceInfoMapping;

        /// <summary>
        /// Attribute whose boolean value drives the OK button. It is set false in BuildLayout and
        /// after the Modify-mode restore, set by SetNotifierImages, and set true after an accepted
        /// warning or a device name edit.
        /// </summary>
        IAttribute topologyBtnState;

        private const string VERSION_5_3 = "V5.3IEXX";
        /// <summary>
        /// Firmware version strings that select the family-specific reference attribute. A version
        /// matching none of them uses the plain reference path.
        /// </summary>
        private const string VERSION_VHP = "V2.9IEXX.VHP";
        private const string VERSION_WATER_COOLED = "V3.9IEXX.WC";
        private const string VERSION_SIZE5A = "V3.6IEXX.Size5A";
        private const string VERSION_AFE = "V3.3IEXX.AFE";

        /// <summary>
        /// Created anew on each link. It holds the loaded mapping between firmware versions and
        /// references and answers every filter query made by the combos.
        /// </summary>
        private ReferenceFilterUtility referenceFilterUtility = null;
        /// <summary>
        /// Entry meaning "no filter" in the version, reference, voltage and power combos.
        /// SetFilterForSelectedReference puts it first in its voltage and power lists, and a combo
        /// showing it gets a red arrow and keeps OK disabled.
        /// </summary>
        private const string DEFAULT_ALL = "All..";
        /// <summary>
        /// Voltage and power lists filled by the utility through ref parameters in
        /// PopulateReferenceDependancies, then bound to their combos.
        /// </summary>
        private List<string> voltageList;
        private List<string> powerList;

        /// <summary>
        /// Baseline captured by SetInforamtionForModifyTopology. CheckForPartialFactorySetting
        /// compares a committed selection against the matching field to decide whether to warn.
        /// </summary>
        ReferenceInfo currentReferenceValue;
        string currentSlot1Value = string.Empty;
        string currentSlot2Value = string.Empty;
        string currentEncoderValue = string.Empty;
        string currentPowerValue = string.Empty;
        string currentVoltageValue = string.Empty;
        string currentFirmwareVersionValue = string.Empty;

        /// <summary>
        /// Device name as loaded in Modify mode. A mouse down in the text box enables OK only when
        /// the text differs from it.
        /// </summary>
        string textDeviceName = string.Empty;
        /// <summary>
        /// Result of extracting the configuration file to isolated storage. Element 0 is the path
        /// that gets loaded, and element 1 is what DestroyLayout passes for deletion.
        /// </summary>
        string[] tempFileInformation = new string[2];
        /// <summary>
        /// True once the user has accepted the partial factory warning, which suppresses further
        /// checks. PopulateReferenceDependancies resets it to false, so the next Modify-mode change
        /// asks again.
        /// </summary>
        bool isPartialFactoryMsgShown = false;
        /// <summary>
        /// Re-entrancy guard for UpdateOptionBoardSlotsList, whose own selection changes raise
        /// SelectedIndexChanged.
        /// </summary>
        bool isUpdatingOptionBoardSlots = false;

        /// <summary>
        /// Path of the device name attribute, relative to envPm.
        /// </summary>
        private const string deviceNamePATH = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        /// <summary>
        /// User level value that makes the panel read-only. The comparison is exact and
        /// case-sensitive.
        /// </summary>
        private const string observerUserLevel = "observer";
        /// <summary>
        /// Appended to the domain id and _ExtraDataPath to build the absolute path of the user
        /// level attribute.
        /// </summary>
        private const string USER_LEVEL_ATT_PATH = "|MDL#Environment|CFG#ProjectInformation|PRM#UserInformation|ATB#UserLevel";
        private const string _ExtraDataPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// Path of the OK button state attribute, relative to envPm.
        /// </summary>
        private string topology_btn_Ok_State =
                "MDL#Environment|CFG#ApplicativeStates|PRM#Topology_OK_Button_State|ATB#value";

        private string cFunctionManagerBrickPath = "ATVLIFT#FunctionModule#FunctionModule.DD.UserFunctions";

        /// <summary>
        /// ATVLIFT Topology constructor
        /// </summary>
        public ATVLIFTTopologyPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The slot combos need a List<string> data source from the start, because
            // UpdateOptionBoardSlotList casts DataSource to that type and clears and refills it in
            // place.
            comboBoxSlot1.DataSource = new List<string>();
            comboBoxSlot2.DataSource = new List<string>();
        }

        /// <summary>
        /// Remove duplicate items from OBCLDeviceList
        /// </summary>
        /// <param name="groupDeviceList"></param>
        private void RemoveDuplicateItemsFromOBCLDeviceList(List<string> groupDeviceList)
        {
            // Removes repeats while keeping the first occurrence and the order; for example [A, B,
            // A, C] becomes [A, B, C]. The list is rewritten in place because the caller's list
            // object is the one stored in OB_ListOfgroupDeviceList.
            List<string> tempGroupDeviceList = new List<string>();

            foreach (string item in groupDeviceList)
            {
                if (!tempGroupDeviceList.Contains(item))
                    tempGroupDeviceList.Add(item);
            }

            // The original list is emptied and refilled rather than replaced, so every holder of
            // the reference sees the cleaned contents.
            groupDeviceList.Clear();

            foreach (string item in tempGroupDeviceList)
            {
                groupDeviceList.Add(item);
            }
        }

        /// <summary>
        /// Check user should remain in read-only mode or not
        /// </summary>
        private bool IsUserObserver()
        {
            // Returns false when there is no kernel or no user level attribute, so the panel stays
            // editable in those cases.
            bool isUserObserver = false;
            if (null != kernel)
            {
                // The attribute is reached by an absolute path: the domain id, the extra data
                // model and the user level path.
                string userLevelPath = kernel.DomainId + _ExtraDataPath + USER_LEVEL_ATT_PATH;
                ParametersManager.Valorizations.Attributes.IAttribute attUserLevel =
                             ParametersManager.Valorizations.ElementPath.GetAttribute(userLevelPath, kernel);
                if (null != attUserLevel)
                {
                    // Only an exact match with "observer" makes the user read-only.
                    if (string.Equals(attUserLevel.AsString(), observerUserLevel))
                    {
                        isUserObserver = true;
                    }
                }
            }
            return isUserObserver;
        }

        /// <summary>
        /// Fills the Panel with the layout's parameters(XREF Constructor Equivalent)
        /// </summary>
        public override void BuildLayout(string context)
        {
            // Order matters. The OK state is cleared first, the board lists are read next, the
            // base layout and the links follow, and the Modify-mode restore runs last because it
            // needs the combos already filled.
            string path = kernel.DomainId + _ExtraDataPath;
            envPm = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(path);

            // OK starts disabled until the combos hold real selections or a Modify-mode change is
            // accepted.
            topologyBtnState = (IAttribute)this.envPm.GetElement(topology_btn_Ok_State);
            if(topologyBtnState != null)
            {
                topologyBtnState.ChangeFrom(this, false);
            }

            // Disabling the group box makes every drive input read-only for an observer.
            if (IsUserObserver())
            {
                groupBoxDrive.Enabled = false;
            }

            // The list returned by AsObject is cast to List<string> and edited in place; a value
            // of another type would throw at the cast.
            IAttribute attOBNotClassified = ElementPath.GetExistingAttribute(SLOT_OB_NOTCLASSIFIED_BOARD_ITEMS_PATH, kernel);
            // Cleared so that a second BuildLayout does not append the four groups again.
            this.OB_ListOfgroupDeviceList.Clear();
            this.OB_NotClassifiedDeviceList = (List<string>)attOBNotClassified.AsObject();
            this.OB_NotClassifiedDeviceList.Remove(INVARIANT_EMPTY_ITEM);

            // Each group is cleaned of the placeholder, of repeats and of the two excluded boards,
            // then stored in the order of SLOT_OB_GROUPS_ITEMS_PATH.
            foreach (string groupItemsPath in SLOT_OB_GROUPS_ITEMS_PATH)
            {
                IAttribute attGroupItems = ElementPath.GetExistingAttribute(groupItemsPath, kernel);
                List<string> OBCLDeviceList = (List<string>)attGroupItems.AsObject();
                OBCLDeviceList.Remove(INVARIANT_EMPTY_ITEM);
                RemoveDuplicateItemsFromOBCLDeviceList(OBCLDeviceList);

                if (OBCLDeviceList.Contains(WARTER_SOLUTION_ITEM))
                    OBCLDeviceList.Remove(WARTER_SOLUTION_ITEM);

                if (OBCLDeviceList.Contains(MULTI_PUMP_ITEM))
                    OBCLDeviceList.Remove(MULTI_PUMP_ITEM);

                this.OB_ListOfgroupDeviceList.Add(OBCLDeviceList);
            }

            IAttribute attEBNotClassified = ElementPath.GetExistingAttribute(SLOT_EB_NOTCLASSIFIED_BOARD_ITEMS_PATH, kernel);
            this.EB_NotClassifiedDeviceList = (List<string>)attEBNotClassified.AsObject();
            this.EB_NotClassifiedDeviceList.Remove(INVARIANT_EMPTY_ITEM);

            // The board lists must be ready before linking, because item notifications on the slot
            // combos rebuild them from these lists.
            base.BuildLayout(context);

            // Links the slot and encoder combos and loads the reference configuration, which fills
            // the version, reference, voltage and power combos.
            this.LinkATVLIFTTopologyInterface(true);

            // In Modify mode the stored values are restored: version first, then the reference and
            // its voltage and power. The baseline is taken only after that, so it reflects the
            // restored state, and the device name comes last.
            if (this.currentTopologyMode == TopologyControl.TopologyEditionMode.Modify)
            {
                this.SetFirmwareForModifyTopology();
                this.InitializeModifyTopology();
                this.SetInforamtionForModifyTopology();
                this.UpdateDeviceNameFromAttribute();
            }

            // The version combo is the first input the user is put on.
            comboBoxVersion.Focus();
            comboBoxVersion.Select();
        }

        /// <summary>
        /// Update Device Name from the Parameter Managers
        /// </summary>
        private void UpdateDeviceNameFromAttribute()
        {
            // Copies the stored name into the text box and remembers it, so a mouse down can tell
            // whether the text was changed.
            IAttribute attDeviceName = (IAttribute)this.envPm.GetElement(deviceNamePATH);
            if (null != attDeviceName)
            {
                textBoxDeviceName.Text = attDeviceName.AsString();
                textDeviceName = textBoxDeviceName.Text;
            }
        }

        /// <summary>
        /// Set the Drive Version to be displayed in Modify Topology
        /// </summary>
        private void SetFirmwareForModifyTopology()
        {
            // The stored version is applied only when the version combo offers it; otherwise the
            // default selection from the configuration stays.
            IAttribute firmwareVersionAtt = ElementPath.GetAttribute(FIRMWARE_VERSION_SELECTED_ITEM_PATH, kernel);
            if (null != firmwareVersionAtt && comboBoxVersion.Items.Contains(firmwareVersionAtt.AsObject()))
            {
                comboBoxVersion.SelectedItem = firmwareVersionAtt.AsObject();
                // Reloading the dependencies for that version replaces the reference, voltage and
                // power lists before InitializeModifyTopology looks for the stored reference.
                PopulateReferenceDependancies(comboBoxVersion.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Set the information to be displayed for in Modify Topology
        /// </summary>
        private void SetInforamtionForModifyTopology()
        {
            // Snapshots the current selection of all seven combos as the baseline for the partial
            // factory check. A combo with no selection keeps its previous baseline.
            if (comboBoxReference.SelectedItem != null)
            {
                ReferenceInfo refInfo = comboBoxReference.SelectedItem as ReferenceInfo;
                if (refInfo != null)
                    this.currentReferenceValue = refInfo;
            }

            if (comboBoxSlot1.SelectedItem != null)
            {
                currentSlot1Value = comboBoxSlot1.SelectedItem.ToString();
            }

            if (comboBoxSlot2.SelectedItem != null)
            {
                currentSlot2Value = comboBoxSlot2.SelectedItem.ToString();
            }

            if (comboBoxEncoderSlot.SelectedItem != null)
            {
                this.currentEncoderValue = comboBoxEncoderSlot.SelectedItem.ToString();
            }

            if (cmbPower.SelectedItem != null)
            {
                currentPowerValue = cmbPower.SelectedItem.ToString();
            }

            if (cmbVoltage.SelectedItem != null)
            {
                currentVoltageValue = cmbVoltage.SelectedItem.ToString();
            }

            if (comboBoxVersion.SelectedItem != null)
            {
                currentFirmwareVersionValue = comboBoxVersion.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Load the refence information into the UI controls
        /// </summary>
        private void LoadReferenceInforamtion()
        {
            // Any exception here is only written to debug output, which leaves the combos partly
            // or wholly empty.
            string binaryConfigFilePath;

            try
            {
                binaryConfigFilePath = kernel.GetFullAbsoluteDataPath(null, _ReferenceFilterConfigurationFilePath);

                // When the data folder is zipped, the file is extracted to isolated storage and
                // the extracted path is loaded instead; the result is kept for deletion in
                // DestroyLayout.
                if (null != kernel && kernel.FilesManager.DataFolderZipped)
                {
                    tempFileInformation = kernel.FilesManager.ExtractFileToIsoLatedStorage(binaryConfigFilePath);
                    binaryConfigFilePath = tempFileInformation[0];
                }

                Trace.WriteLine("TOPO LOADING: binaryConfigFilePath: " + binaryConfigFilePath);

                // A missing file is reported as a critical error, and the version, reference,
                // voltage and power combos are not filled.
                if (File.Exists(binaryConfigFilePath))
                {
                    this.referenceFilterUtility.LoadReferenceDependancies(binaryConfigFilePath);

                    // Only when the file yields a mapping are the combos filled and the
                    // information label hidden; otherwise the label stays visible.
                    if (null != this.referenceFilterUtility.FirmWareReferenceInfoMapping)
                    {
                        this.PoplulateFirmwareVersions();
                        this.labelInformation.Visible = false;
                        // The reference, voltage and power lists start out for the default
                        // firmware named in the configuration.
                        this.PopulateReferenceDependancies(this.referenceFilterUtility.FirmWareReferenceInfoMapping.DefaultSelectedFirmWare);
                    }
                }
                else
                {
                    kernel.ServicesManager.NotifyError(ArchitectureLayer.Services.ErrorLevel.CriticalError,
                                                        Resources.REF_CONFIG_FILE_MISSING);
                }
            }
            catch (System.Exception Exception)
            {
                Debug.WriteLine(Exception);
            }
        }

        /// <summary>
        /// Gets the firmware versions from the configuration file && load the firmware version into the firmware combo box
        /// </summary>
        private void PoplulateFirmwareVersions()
        {
            // Asks the utility for the version list. When the list is empty the combo is left as
            // it was.
            List<string> firmwareVersionList = new List<string>();
            this.referenceFilterUtility.PoplulateFirmwareVersions(ref firmwareVersionList);

            if (firmwareVersionList.Count > 0)
            {
                // Clearing DataSource first forces the combo to rebind to the new list object.
                comboBoxVersion.DataSource = null;
                comboBoxVersion.DataSource = firmwareVersionList;

                // The configuration's default version is selected when offered, otherwise the
                // first entry.
                if (comboBoxVersion.Items.Contains(this.referenceFilterUtility.FirmWareReferenceInfoMapping.DefaultSelectedFirmWare))
                {
                    comboBoxVersion.SelectedItem = this.referenceFilterUtility.FirmWareReferenceInfoMapping.DefaultSelectedFirmWare;
                }
                else
                {
                    comboBoxVersion.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Populate reference depandancies(Reference,Voltage,Power) and the firmware version in Firmware combo box
        /// </summary>
        /// <param name="selectedFirmware">selected FirmWare</param>
        private void PopulateReferenceDependancies(string selectedFirmware)
        {
            // The utility fills the reference list and both instance lists through ref. A list
            // left null keeps its combo's previous contents.
            List<ReferenceInfo> refInfoList = null;
            this.referenceFilterUtility.PopulateReferenceDependancies(selectedFirmware, ref refInfoList, ref this.powerList, ref this.voltageList);

            if (refInfoList != null)
            {
                // References bind as ReferenceInfo objects shown by their Reference property, and
                // the first one is selected.
                comboBoxReference.DataSource = refInfoList;
                comboBoxReference.DisplayMember = "Reference";
                comboBoxReference.SelectedIndex = 0;
            }

            // Each non-null list is rebound from null and its first entry selected.
            if (this.powerList != null)
            {
                cmbPower.DataSource = null;
                cmbPower.DataSource = this.powerList;

                if (this.powerList.Count >= 0)
                {
                    cmbPower.SelectedIndex = 0;
                }
            }

            if (this.voltageList != null)
            {
                cmbVoltage.DataSource = null;
                cmbVoltage.DataSource = this.voltageList;

                if (this.voltageList.Count >= 0)
                {
                    cmbVoltage.SelectedIndex = 0;
                }
            }

            // Refreshes the arrows and the OK state for the new selections.
            this.SetNotifierImages();

            // New lists form a new starting point, so the next Modify-mode change asks again
            // before filtering.
            this.isPartialFactoryMsgShown = false;
        }

        /// <summary>
        /// Set the notifier images according to the Combos selected items
        /// </summary>
        private void SetNotifierImages()
        {
            // Goes through the power, voltage, reference and version combos. A selection of
            // "All.." shows a red arrow and disables OK, any other selection shows a green arrow,
            // and a combo with no selection keeps its image and does not block OK. For example,
            // power "All.." with the other three real gives one red arrow and OK disabled.
            bool enableOkBN = true; // Flag to handle Ok button enable and disable Code. If it is FALSE, then Ok button will be in disable state.
            // Power combo
            if (cmbPower.SelectedItem != null)
            {
                if (cmbPower.SelectedItem.ToString() == DEFAULT_ALL)
                {
                    this.picBoxPowerNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
                    enableOkBN = false;
                }
                else
                {
                    this.picBoxPowerNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_green_3d;
                }
            }

            // Voltage combo
            if (cmbVoltage.SelectedItem != null)
            {
                if (cmbVoltage.SelectedItem.ToString() == DEFAULT_ALL)
                {
                    this.picBoxVoltageNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
                    enableOkBN = false;
                }
                else
                {
                    this.picBoxVoltageNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_green_3d;
                }
            }

            // Reference combo
            if (this.comboBoxReference.SelectedItem != null)
            {
                ReferenceInfo refInfo = this.comboBoxReference.SelectedItem as ReferenceInfo;

                if (refInfo.Reference == DEFAULT_ALL)
                {
                    this.picBoxReferenceNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
                    enableOkBN = false;
                }
                else
                {
                    this.picBoxReferenceNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_green_3d;
                }
            }

            // Version combo
            if (this.comboBoxVersion.SelectedItem != null)
            {
                string selectedValue = this.comboBoxVersion.SelectedItem.ToString();

                if (selectedValue == DEFAULT_ALL)
                {
                    this.picBoxFirmwareVersion.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
                    enableOkBN = false;
                }
                else
                {
                    this.picBoxFirmwareVersion.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_green_3d;
                }
            }

            // Disable and Enable 'Ok' Button Code
            this.topologyBtnState.ChangeFrom(this, enableOkBN);
        }

        /// <summary>
        /// Free the layout's resources(XDES Constructor Equivalent)
        /// </summary>
        public override void DestroyLayout()
        {
            // The base layout is torn down first, then the extracted file is deleted, then the
            // combos are unlinked.
            base.DestroyLayout();

            if (null != kernel && kernel.FilesManager.DataFolderZipped)
            {
                // Deletes the isolated storage file named in element 1 when the data folder is
                // zipped.
                if (null != tempFileInformation && tempFileInformation.Length > 0)
                {
                    kernel.FilesManager.DeleteIsolatedStorageFile(tempFileInformation[1]);
                    // Setting the array to null means a second DestroyLayout skips the deletion.
                    tempFileInformation = null;
                }
            }

            // Unregisters the combo links and detaches the selection handler.
            this.LinkATVLIFTTopologyInterface(false);
        }

        /// <summary>
        /// Link ATVLIFT interface to the model(parameters tree) 
        /// </summary>
        /// <param name="linkState">true if models linked, else false</param>
        private void LinkATVLIFTTopologyInterface(bool linkState)
        {
            // Only the two slot combos and the encoder combo are linked here; both slots share the
            // same items path but have their own selected-item paths.
            LinksComboBox(linkState, comboBoxSlot1, SLOT_OB_NAME_ITEMS_PATH, SLOT1_OB_NAME_SELECTED_ITEM_PATH);
            LinksComboBox(linkState, comboBoxSlot2, SLOT_OB_NAME_ITEMS_PATH, SLOT2_OB_NAME_SELECTED_ITEM_PATH);
            LinksComboBox(linkState, comboBoxEncoderSlot, SLOT_EB_NAME_ITEMS_PATH, SLOT_EB_NAME_SELECTED_ITEM_PATH);

            // Each link creates a fresh utility and reloads the configuration. Unlinking leaves
            // the last utility in place.
            if (linkState)
            {
                // Load reference file  information
                this.referenceFilterUtility = new ReferenceFilterUtility();
                this.LoadReferenceInforamtion();
            }
        }

        /// <summary>
        /// Links the indentifiers to the combobox Items and Selected Item 
        /// </summary>
        /// <param name="linkState">Request for linking/unlinking</param>
        /// <param name="comboBox">Control to be linked or unlinked</param>
        /// <param name="itemsToLink">Items to be linked from the property provider, XREF path</param>
        /// <param name="selectedItemToLink">Selected Item to be linked from the property provider, XREF path</param>
        private void LinksComboBox(bool linkState, ComboBox comboBox, string itemsToLink, string selectedItemToLink)
        {
            // Two identifiers per combo, one for its items and one for its selected item. Equal
            // instances are built again on unlink.
            Identifier linksComboItemsIdentifier = new Identifier(comboBox, IDENTIFIER_COMBO_ITEMS);
            Identifier linksComboSelectedItemIdentifier = new Identifier(comboBox, IDENTIFIER_COMBO_SELECTED_ITEM);

            if (linkState)
            {
                // Links on and off attach and detach the same handler. Removal with a new delegate
                // works because delegates compare by target and method.
                comboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboSelectedIndexChanged);

                // An empty items path registers only the selected-item link.
                if (itemsToLink != string.Empty)
                {
                    Linker.RegisterLink(linksComboItemsIdentifier, itemsToLink);
                }

                Linker.RegisterLink(linksComboSelectedItemIdentifier, selectedItemToLink);

                // In Create mode a linked combo with items starts on its first item.
                if (this.EditionMode == TopologyControl.TopologyEditionMode.Create && comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox.SelectedIndexChanged -= new System.EventHandler(this.OnComboSelectedIndexChanged);

                // Unlinking skips the Linker calls when there is no Linker.
                if (null != Linker)
                {
                    Linker.UnRegisterLink(linksComboItemsIdentifier);
                    Linker.UnRegisterLink(linksComboSelectedItemIdentifier);
                }
            }
        }

        /// <summary>
        /// Update the option board slots
        /// </summary>
        private void UpdateOptionBoardSlotsList()
        {
            // Slot 2 is rebuilt first because its contents depend on slot 1's SelectedIndex and
            // Text. Those are read before slot 1's own list is cleared and refilled. Refreshing a
            // list raises SelectedIndexChanged, which must not start another rebuild.
            if (this.isUpdatingOptionBoardSlots)
            {
                return;
            }

            // The flag is raised before either rebuild and lowered after both, so selection
            // changes raised during the rebuild do not start another rebuild.
            this.isUpdatingOptionBoardSlots = true;
            this.UpdateOptionBoardSlotList(this.comboBoxSlot2);
            this.UpdateOptionBoardSlotList(this.comboBoxSlot1);
            this.isUpdatingOptionBoardSlots = false;
        }

        /// <summary>
        /// Update option board slot
        /// </summary>
        /// <param name="comboBox"></param>
        private void UpdateOptionBoardSlotList(ComboBox comboBox)
        {
            // Rebuilds one slot's choices from the shared lists while looking at the other slot's
            // current text.
            ComboBox otherComboBox = comboBox == comboBoxSlot1 ? comboBoxSlot2 : comboBoxSlot1;
            string selectedItem = comboBox.Text;
            List<string> selectedDataSource = (List<string>)comboBox.DataSource;
            // The CurrencyManager is taken for the same list object before it is cleared, because
            // edits to a plain List<string> raise no change notice and need a manual Refresh.
            CurrencyManager cm = (CurrencyManager)comboBox.BindingContext[selectedDataSource];
            // The bound list is emptied and refilled in place, keeping the binding that the
            // constructor set up.
            selectedDataSource.Clear();

            if (this.OB_NotClassifiedDeviceList.Contains(INVARIANT_EMPTY_ITEM))
                this.OB_NotClassifiedDeviceList.Remove(INVARIANT_EMPTY_ITEM);

            // Boards without a group come first and are offered whatever the other slot holds.
            selectedDataSource.AddRange(this.OB_NotClassifiedDeviceList.ToArray());

            // Option board 2 gets no group boards while slot 1 holds its first item
            if (comboBox != this.comboBoxSlot2 || this.comboBoxSlot1.SelectedIndex != 0)
            {
                // Each group is cleaned again before use. A group whose list contains the other
                // slot's text is skipped, so, for example, groups [A, B] and [C] with the other
                // slot on B add only C here.
                foreach (List<string> ListofGroupDeviceList in this.OB_ListOfgroupDeviceList)
                {
                    if (ListofGroupDeviceList.Contains(INVARIANT_EMPTY_ITEM))
                    {
                        ListofGroupDeviceList.Remove(INVARIANT_EMPTY_ITEM);
                    }

                    this.RemoveDuplicateItemsFromOBCLDeviceList(ListofGroupDeviceList);

                    if (ListofGroupDeviceList.Contains(WARTER_SOLUTION_ITEM))
                        ListofGroupDeviceList.Remove(WARTER_SOLUTION_ITEM);

                    if (ListofGroupDeviceList.Contains(MULTI_PUMP_ITEM))
                        ListofGroupDeviceList.Remove(MULTI_PUMP_ITEM);

                    if (!ListofGroupDeviceList.Contains(otherComboBox.Text))
                    {
                        selectedDataSource.AddRange(ListofGroupDeviceList.ToArray());
                    }
                }
            }

            // Update display
            cm.Refresh();
            // The previous text is reselected by value. If it is no longer offered, IndexOf yields
            // -1 and the first item is taken. The combo is put on that position too, as the
            // refresh may have left it with no selection.
            cm.Position = selectedDataSource.IndexOf(selectedItem);
            comboBox.SelectedIndex = cm.Position;
        }

        /// <summary>
        /// Combo box selection change handler
        /// </summary>
        /// <param name="sender">Combon box belongs to the selection change</param>
        /// <param name="e"></param>
        private void OnComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only slot 1, slot 2 and the encoder combo are wired to this handler. The chosen text
            // is pushed to the model before the settings are marked as modified. A combo left
            // with no selection has nothing to push.
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedIndex < 0)
            {
                return;
            }

            // A slot change rebuilds both slots first, so each slot's list excludes the group just
            // chosen in the other.
            if (comboBox == this.comboBoxSlot1 ||
                comboBox == this.comboBoxSlot2)
            {
                this.UpdateOptionBoardSlotsList();
            }

            Identifier identifier = new Identifier(comboBox, IDENTIFIER_COMBO_SELECTED_ITEM);
            // The value sent is the text of the item at the selected index.
            string selectedItem = comboBox.Items[comboBox.SelectedIndex].ToString();

            // Pushes the choice to the model through the selected-item link.
            // OnTopologySettingsModified then locks the version combo outside Create mode.
            Linker.ChangeModelData<string>(identifier, selectedItem);
            this.OnTopologySettingsModified(null, null);
        }

        /// <summary>
        /// Called when a Linked data has changed
        /// </summary>
        /// <param name="objectId">Identifier of the Linked property (Label,...)</param>
        /// <param name="newValue">New value to show</param>
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            // A label link shows the new value as text.
            if (objectId is Label)
            {
                (objectId as Label).Text = newValue.ToString();
            }

            if (objectId is Identifier)
            {
                Identifier identifier = (Identifier)objectId;

                if (identifier.Control is ComboBox)
                {
                    ComboBox comboBox = (ComboBox)identifier.Control;

                    if (identifier.PropertyName == IDENTIFIER_COMBO_ITEMS)
                    {
                        // A slot items notification ignores the notified value and rebuilds both
                        // slots from the lists read in BuildLayout.
                        if (comboBox == this.comboBoxSlot1 || comboBox == this.comboBoxSlot2)
                        {
                            this.UpdateOptionBoardSlotsList();
                            return;
                        }

                        // The notified value must be an IList; its items are copied so the combo
                        // can be cleared and refilled.
                        ArrayList itemList = new ArrayList((IList)newValue);
                        comboBox.Items.Clear();
                        // The encoder combo gets its unclassified boards first, with the
                        // placeholder removed.
                        if (comboBox == this.comboBoxEncoderSlot)
                        {
                            comboBox.Items.AddRange(this.EB_NotClassifiedDeviceList.ToArray());
                            comboBox.Items.Remove(INVARIANT_EMPTY_ITEM);
                        }

                        //Calling function that sets variable name for each item
                        for (int i = 0; i < itemList.Count; ++i)
                        {
                            // Each notified item passes through CustomizeComboItem before it is
                            // added.
                            itemList[i] = CustomizeComboItem(false, comboBox, itemList[i].ToString());
                        }
                        // Add to combo box those items which are not added to combobox
                        foreach (object obj in itemList)
                        {
                            // The placeholder and items already present are skipped, so the boards
                            // placed first are not repeated.
                            if (obj.ToString() != INVARIANT_EMPTY_ITEM &&
                                !comboBox.Items.Contains(obj))
                            {
                                comboBox.Items.Add(obj.ToString());
                            }
                        }
                    }
                    else if (identifier.PropertyName == IDENTIFIER_COMBO_SELECTED_ITEM)
                    {
                        // The notified value, passed through CustomizeComboItem, becomes the
                        // selected item.
                        comboBox.SelectedItem = CustomizeComboItem(false, comboBox, newValue.ToString());

                        // For the reference and version combos the value is also copied to the
                        // matching displayed attribute.
                        if (comboBox == this.comboBoxReference)
                        {
                            IAttribute refferenceAtt = ElementPath.GetAttribute(DISPLAYED_REFERENCE_SELECTED_ITEM_PATH, kernel);
                            if (null != refferenceAtt)
                            {
                                refferenceAtt.ChangeFrom(this, newValue);
                            }
                        }
                        else if (comboBox == this.comboBoxVersion)
                        {
                            IAttribute firmwareVersionAtt = ElementPath.GetAttribute(DISPLAYED_FIRMWARE_VERSION_SELECTED_ITEM_PATH, kernel);
                            if (null != firmwareVersionAtt)
                            {
                                firmwareVersionAtt.ChangeFrom(this, newValue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text to show in the combo box for an item
        /// </summary>
        /// <param name="reset">reset request</param>
        /// <param name="comboBox">combo box owning the item</param>
        /// <param name="item">item</param>
        private string CustomizeComboItem(bool reset, ComboBox comboBox, string item)
        {
            // Returns the item text unchanged; the reset flag and the combo are ignored.
            return item;
        }

        /// <summary>
        /// Topology settings has been modified by the tech-repr
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTopologySettingsModified(object sender, System.EventArgs e)
        {
            // Outside Create mode, any slot or encoder change locks the firmware version combo.
            if (this.currentTopologyMode != TopologyControl.TopologyEditionMode.Create)
            {
                this.comboBoxVersion.Enabled = false;
            }
        }

        /// <summary>
        /// Set the initialize for Modify Topology
        /// </summary>
        private void InitializeModifyTopology()
        {
            // Runs only when the stored firmware attribute exists, and uses the stored version to
            // choose the reference attribute path.
            IAttribute firmWareSelectedItem = ElementPath.GetAttribute(FIRMWARE_VERSION_SELECTED_ITEM_PATH, kernel);
            IAttribute refSelectedItem;
            string refChoosen = string.Empty;
            ReferenceInfo refInfo = null;

            if (null != firmWareSelectedItem)
            {
                // Same family test as in SetUserSelectedValueToModel; any version other than the
                // four named ones uses the plain reference path.
                if (firmWareSelectedItem.AsString() == VERSION_VHP)
                {
                    refSelectedItem = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_VHP, kernel);
                }
                else if (firmWareSelectedItem.AsString() == VERSION_AFE)
                {
                    refSelectedItem = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_AFE, kernel);
                }
                else if (firmWareSelectedItem.AsString() == VERSION_SIZE5A)
                {
                    refSelectedItem = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_SIZE5A, kernel);
                }
                else if (firmWareSelectedItem.AsString() == VERSION_WATER_COOLED)
                {
                    refSelectedItem = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_WATERC, kernel);
                }
                else
                {
                    refSelectedItem = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH, kernel);
                }

                // A missing reference attribute leaves refChoosen empty, so no reference is
                // matched.
                if (null != refSelectedItem)
                {
                    refChoosen = refSelectedItem.AsString();
                }

                // Finds the offered ReferenceInfo whose Reference string equals the stored one;
                // the first match wins.
                foreach(object item in comboBoxReference.Items)
                {
                    ReferenceInfo itemRefInfo = item as ReferenceInfo;
                    if (itemRefInfo.Reference == refChoosen)
                    {
                        refInfo = itemRefInfo;
                        break;
                    }
                }
                
                if (refInfo != null)
                {
                    comboBoxReference.SelectedItem = refInfo;
                    // The filtered lists are [voltages, powers] plus an optional firmware list;
                    // the voltage and power lists each hold "All.." and the reference's own value.
                    List<List<string>> filteredList = SetFilterForSelectedReference(refInfo);

                    this.cmbVoltage.DataSource = null;
                    this.cmbVoltage.DataSource = filteredList[0];
                    // With two entries index 1 is chosen. For example, a reference with voltage V1
                    // gives ["All..", V1], and V1 is selected; the power combo follows the same
                    // rule.
                    if (cmbVoltage.Items.Count > 2)
                    {
                        this.cmbVoltage.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbVoltage.SelectedIndex = 1;
                    }

                    this.cmbPower.DataSource = null;
                    this.cmbPower.DataSource = filteredList[1];
                    if (cmbPower.Items.Count > 2)
                    {
                        this.cmbPower.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbPower.SelectedIndex = 1;
                    }

                    // A third list exists when the version combo shows "All.." or a version the
                    // reference does not support. The version combo is then rebound to it, and
                    // voltage and power are set to index 1 again.
                    if (filteredList.Count > 2)
                    {
                        this.comboBoxVersion.DataSource = null;
                        this.comboBoxVersion.DataSource = filteredList[2];
                        this.cmbVoltage.SelectedIndex = 1;
                        this.cmbPower.SelectedIndex = 1;
                        if (comboBoxVersion.Items.Count > 2)
                        {
                            comboBoxVersion.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBoxVersion.SelectedIndex = 1;
                        }
                    }
                }

                // Arrows are refreshed, but OK is forced off afterwards, so in Modify mode it is
                // enabled only by an accepted change or a device name edit.
                this.SetNotifierImages();
                this.topologyBtnState.ChangeFrom(this, false);
            }
        }

        /// <summary>
        /// Wired to the version combo's SelectedIndexChanged and does nothing; filtering runs only
        /// on committed user selections.
        /// </summary>
        private void comboBoxVersion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void CheckForPartialFactorySetting(ComboBox cmbBox)
        {
            // Picks the baseline by the combo's Name, so renaming a combo in the designer would
            // break this match.
            object currentValue = null;
            ReferenceInfo curSelRefInfo = null;
            bool isFactorySettingModified = false;

            if (cmbBox.Name == "comboBoxReference")
            {
                currentValue = this.currentReferenceValue;
                if (cmbBox.SelectedItem != null)
                {
                    curSelRefInfo = cmbBox.SelectedItem as ReferenceInfo;
                }
            }
            else if (cmbBox.Name == "comboBoxSlot1")
            {
                currentValue = this.currentSlot1Value;
            }
            else if (cmbBox.Name == "comboBoxSlot2")
            {
                currentValue = this.currentSlot2Value;
            }
            else if (cmbBox.Name == "comboBoxEncoderSlot")
            {
                currentValue = this.currentEncoderValue;
            }
            else if (cmbBox.Name == "cmbPower")
            {
                currentValue = this.currentPowerValue;
            }
            else if (cmbBox.Name == "cmbVoltage")
            {
                currentValue = this.currentVoltageValue;
            }
            else if (cmbBox.Name == "comboBoxVersion")
            {
                currentValue = this.currentFirmwareVersionValue;
            }

            // For the reference combo the Reference strings are compared first. Otherwise the text
            // of the selection is compared with the baseline's text, and any difference counts as
            // a modified factory setting.
            if (cmbBox.SelectedItem != null)
            {
                ReferenceInfo currentRefInfo = currentValue as ReferenceInfo;
                if (curSelRefInfo != null && curSelRefInfo.Reference != currentRefInfo.Reference)
                {
                    isFactorySettingModified = true;
                }
                else if (cmbBox.SelectedItem.ToString() != currentValue.ToString())
                {
                    isFactorySettingModified = true;
                }
            }

            // Only a change from the baseline shows the warning.
            if (isFactorySettingModified)
            {
                this.kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(this.cFunctionManagerBrickPath);

                IList<string> messageList = new List<string>();

                // The warning text and its question are joined by a blank line and shown in a
                // modal dialog.
                string messageWithQuestion = Resources.PARTIAL_FACTORY_SETTINGS + "\r\n\r\n" + Resources.PARTIAL_FACTORY_SETTINGS_QES;
                messageList.Add(messageWithQuestion);

                PartialFactorySettingSafetyWarning.ModalResult result = PartialFactorySettingSafetyWarning.ShowModal(this.kernel, messageList);
                // On No, the combo returns to its baseline value and the flag stays false, so the
                // next change asks again.
                if (result == PartialFactorySettingSafetyWarning.ModalResult.No)
                {
                    cmbBox.SelectedItem = currentValue;
                    this.isPartialFactoryMsgShown = false;
                }
                else
                {
                    // On Yes, the current selections become the new baseline, the flag suppresses
                    // further checks and OK is enabled.
                    this.SetInforamtionForModifyTopology();
                    this.isPartialFactoryMsgShown = true;
                    this.topologyBtnState.ChangeFrom(this, true);
                }
            }
        }

        /// <summary>
        /// Modify Topology when user change any option from the combobox
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event args</param>
        void Modify_Topology(object sender, System.EventArgs e)
        {
            // Handles committed selections on the slot and encoder combos; it only checks for a
            // partial factory change and never filters.
            ComboBox cmbBox = sender as System.Windows.Forms.ComboBox;

            // The check runs only in Modify mode and only until the warning has been accepted.
            if (this.currentTopologyMode == TopologyControl.TopologyEditionMode.Modify && !isPartialFactoryMsgShown)
            {
                this.CheckForPartialFactorySetting(cmbBox);
            }
        }

        void Referece_Filter(object sender, System.EventArgs e)
        {
            ComboBox cmbBox = sender as System.Windows.Forms.ComboBox;
            bool isFilterSkipped = false;

            // If the warning was already accepted, the check is skipped and filtering runs. If the
            // check runs and the user accepts, the field turns true and filtering runs. If the
            // user answers No, or nothing differed from the baseline, the field stays false and
            // filtering is skipped. In Modify mode, filters therefore apply only after the partial
            // factory reset has been accepted.
            if (this.currentTopologyMode == TopologyControl.TopologyEditionMode.Modify && !isPartialFactoryMsgShown)
            {
                this.CheckForPartialFactorySetting(cmbBox);
                if (!isPartialFactoryMsgShown)
                {
                    isFilterSkipped = true;
                }
            }

            // The filter step matches the committed combo by Name; after any filter, the arrows
            // and OK state are refreshed.
            if (!isFilterSkipped)
            {
                // A committed version narrows by that version; the slot lists are rebuilt at the
                // end of that filter.
                if (cmbBox.Name == "comboBoxVersion" && cmbBox.SelectedItem != null)
                {
                    string selectedFirmWareVersion = cmbBox.SelectedItem.ToString();
                    this.SetFilterForFirmwareVersion(selectedFirmWareVersion);
                }

                if (cmbBox.Name == "comboBoxReference")
                {
                    ReferenceInfo refInfo = cmbBox.SelectedItem as ReferenceInfo;
                    if (null != refInfo)
                    {
                        this.SetFilterForReference(refInfo);
                    }
                }
                else if (cmbBox.Name == "cmbVoltage")
                {
                    if (cmbBox.SelectedItem != null)
                    {
                        string selectedVoltage = cmbBox.SelectedItem.ToString();

                        // Choosing "All.." for voltage or power resets the lists instead of
                        // filtering.
                        if (selectedVoltage != DEFAULT_ALL)
                            this.SetFilterForVoltage(selectedVoltage);
                        else
                            this.ReInitializeComboBoxs();
                    }
                }
                else if (cmbBox.Name == "cmbPower")
                {
                    if (cmbBox.SelectedItem != null)
                    {
                        string selectedPower = cmbBox.SelectedItem.ToString();

                        if (selectedPower != DEFAULT_ALL)
                            this.SetFilterForPower(selectedPower);
                        else
                            this.ReInitializeComboBoxs();
                    }
                }

                this.SetNotifierImages();
            }
        }

        /// <summary>
        /// To set filter for Reference combo selection.
        /// When its loaded it should load all the Voltage,Power and Firmware combo data.
        /// </summary>
        /// <param name="referenceInfo">RefrenceInfo object</param>
        private void SetFilterForReference(ReferenceInfo referenceInfo)
        {
            // A real reference fixes voltage and power to its own values; "All.." reloads all
            // lists for the current version.
            if (referenceInfo.Reference != DEFAULT_ALL)
            {
                List<List<string>> filteredList = SetFilterForSelectedReference(referenceInfo);

                // Voltage and power lists from SetFilterForSelectedReference hold two entries, so
                // index 1, the reference's own value, is selected.
                this.cmbVoltage.DataSource = null;
                this.cmbVoltage.DataSource = filteredList[0];
                //Set the voltage to second item
                if (cmbVoltage.Items.Count == 2)
                {
                    this.cmbVoltage.SelectedIndex = 1;
                }
                else
                {
                    this.cmbVoltage.SelectedIndex = 0;
                }

                this.cmbPower.DataSource = null;
                this.cmbPower.DataSource = filteredList[1];
                //Set the power to second item
                if (cmbPower.Items.Count == 2)
                {
                    this.cmbPower.SelectedIndex = 1;
                }
                else
                {
                    this.cmbPower.SelectedIndex = 0;
                }

                // The version combo is replaced only when the reference's firmware list was
                // returned as a third list.
                if (filteredList.Count > 2)
                {
                    this.comboBoxVersion.DataSource = null;
                    this.comboBoxVersion.DataSource = filteredList[2];
                    if (comboBoxVersion.Items.Count > 2)
                    {
                        comboBoxVersion.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBoxVersion.SelectedIndex = 1;
                    }
                }
            }
            else
            {
                this.ReInitializeComboBoxs();
            }
        }

        /// <summary>
        /// To set filter for FirmWareVersion combo selection
        /// </summary>
        /// <param name="selectedFirmWareVersion"></param>
        private void SetFilterForFirmwareVersion(string selectedFirmWareVersion)
        {
            // "All.." reloads the version list and then the lists for the newly selected version.
            if (selectedFirmWareVersion == DEFAULT_ALL)
            {
                this.PoplulateFirmwareVersions();
                this.ReInitializeComboBoxs();
            }
            else
            {
                // With no reference chosen yet, the lists are reloaded for the version. With a
                // real reference, they are reloaded only if the mapping says that version does not
                // include it.
                if (comboBoxReference.SelectedItem != null)
                {
                    ReferenceInfo selectedRef = comboBoxReference.SelectedItem as ReferenceInfo;
                    if (selectedRef.Reference == DEFAULT_ALL)
                    {
                        this.PopulateReferenceDependancies(selectedFirmWareVersion);
                    }
                    else
                    {
                        // An entry whose version equals the selection reloads the lists when it
                        // lacks the reference, and the search continues when it has it.
                        foreach (FirmWareReferenceInfo firmWareReferenceInfo in this.referenceFilterUtility.FirmWareReferenceInfoMapping.FirmWareReferenceInfoCollObj)
                        {
                            if (firmWareReferenceInfo.FirmWareVersion == selectedFirmWareVersion)
                            {
                                if (!firmWareReferenceInfo.ReferenceInfoCollection.Contains(selectedRef))
                                {
                                    this.PopulateReferenceDependancies(selectedFirmWareVersion);
                                    break;
                                }
                            }
                            else if (firmWareReferenceInfo.FirmWareVersion.Contains("|") && firmWareReferenceInfo.FirmWareVersion.Contains(selectedFirmWareVersion))
                            {
                                // An entry listing several versions joined by "|" matches when its
                                // text contains the selection. For example, the entry "X|Y"
                                // matches "Y", and the search stops at that entry either way.
                                if (!firmWareReferenceInfo.ReferenceInfoCollection.Contains(selectedRef))
                                {
                                    this.PopulateReferenceDependancies(selectedFirmWareVersion);
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }

                    }
                }
            }

            // Rebuilds the option board slots after a version change.
            this.UpdateOptionBoardSlotsList();
        }

        /// <summary>
        /// To set filter for Power combo selection
        /// </summary>
        /// <param name="selectedPower"></param>
        private void SetFilterForPower(string selectedPower)
        {
            // Filters only when a voltage is chosen; the references are those matching both the
            // chosen power and that voltage.
            if (cmbVoltage.SelectedItem != null)
            {
                string selecteVoltage = cmbVoltage.SelectedItem.ToString();
                List<ReferenceInfo> refInfoList = this.referenceFilterUtility.GetFilteredReferenceForSelectedPower(selectedPower, selecteVoltage);
                List<string> firmWareList = null;

                comboBoxReference.DataSource = null;
                comboBoxReference.DataSource = refInfoList;
                comboBoxReference.DisplayMember = "Reference";
                // Two entries means a single real reference, which is selected, and its own
                // firmwares are fetched. Otherwise the first entry is selected and the firmwares
                // for the whole list are fetched.
                if (comboBoxReference.Items.Count == 2)
                {
                    comboBoxReference.SelectedIndex = 1;
                    if (comboBoxReference.SelectedItem != null)
                    {
                        ReferenceInfo selRef = comboBoxReference.SelectedItem as ReferenceInfo;
                        firmWareList = this.referenceFilterUtility.GetFirmWareListForReference(selRef);
                    }
                }
                else
                {
                    comboBoxReference.SelectedIndex = 0;
                    firmWareList = this.referenceFilterUtility.GetFirmWareListForReference(refInfoList);
                }
                // A real version is replaced only when the new firmware list lacks it; a version
                // of "All.." is always replaced by the new list.
                if (firmWareList != null)
                {
                    if (comboBoxVersion.SelectedItem.ToString() != DEFAULT_ALL)
                    {
                        if (!firmWareList.Contains(comboBoxVersion.SelectedItem.ToString()))
                        {
                            this.comboBoxVersion.DataSource = null;
                            this.comboBoxVersion.DataSource = firmWareList;
                            if (comboBoxVersion.Items.Count == 2)
                            {
                                comboBoxVersion.SelectedIndex = 1;
                            }
                            else
                            {
                                this.comboBoxVersion.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        this.comboBoxVersion.DataSource = null;
                        this.comboBoxVersion.DataSource = firmWareList;
                        if (comboBoxVersion.Items.Count == 2)
                        {
                            comboBoxVersion.SelectedIndex = 1;
                        }
                        else
                        {
                            this.comboBoxVersion.SelectedIndex = 0;
                        }
                    }
                }

                // The voltage combo is switched from binding to plain items, filled with the
                // distinct voltages of the filtered references in list order, and set to index 1
                // when there are two.
                cmbVoltage.DataSource = null;
                cmbVoltage.Items.Clear();
                foreach (ReferenceInfo item in refInfoList)
                {
                    if (!cmbVoltage.Items.Contains(item.Voltage))
                        cmbVoltage.Items.Add(item.Voltage);
                }

                if (cmbVoltage.Items.Count == 2)
                    cmbVoltage.SelectedIndex = 1;
                else
                    cmbVoltage.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// To set filter for Voltage combo selection
        /// </summary>
        /// <param name="selectedVoltage"></param>
        private void SetFilterForVoltage(string selectedVoltage)
        {
            // Mirror of SetFilterForPower with the roles swapped. It needs a chosen power, filters
            // by voltage and power, and refills the power combo with the distinct powers of the
            // result.
            if (cmbPower.SelectedItem != null)
            {
                string seletedPower = cmbPower.SelectedItem.ToString();
                List<ReferenceInfo> refInfoList = this.referenceFilterUtility.GetFilteredReferenceForSelectedVoltage(selectedVoltage, seletedPower);
                List<string> firmWareList = null;

                comboBoxReference.DataSource = null;
                comboBoxReference.DataSource = refInfoList;
                comboBoxReference.DisplayMember = "Reference";
                if (this.comboBoxReference.Items.Count == 2)
                {
                    comboBoxReference.SelectedIndex = 1;
                    if (comboBoxReference.SelectedItem != null)
                    {
                        ReferenceInfo selRef = comboBoxReference.SelectedItem as ReferenceInfo;
                        firmWareList = this.referenceFilterUtility.GetFirmWareListForReference(selRef);
                    }
                }
                else
                {
                    comboBoxReference.SelectedIndex = 0;
                    firmWareList = this.referenceFilterUtility.GetFirmWareListForReference(refInfoList);
                }

                if (firmWareList != null)
                {
                    if (comboBoxVersion.SelectedItem.ToString() != DEFAULT_ALL)
                    {
                        if (!firmWareList.Contains(comboBoxVersion.SelectedItem.ToString()))
                        {
                            this.comboBoxVersion.DataSource = null;
                            this.comboBoxVersion.DataSource = firmWareList;
                            if (comboBoxVersion.Items.Count == 2)
                            {
                                comboBoxVersion.SelectedIndex = 1;
                            }
                            else
                            {
                                this.comboBoxVersion.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        this.comboBoxVersion.DataSource = null;
                        this.comboBoxVersion.DataSource = firmWareList;
                        if (comboBoxVersion.Items.Count == 2)
                        {
                            comboBoxVersion.SelectedIndex = 1;
                        }
                        else
                        {
                            this.comboBoxVersion.SelectedIndex = 0;
                        }
                    }
                }

                cmbPower.DataSource = null;
                cmbPower.Items.Clear();
                foreach (ReferenceInfo item in refInfoList)
                {
                    if (!cmbPower.Items.Contains(item.Power))
                        cmbPower.Items.Add(item.Power);
                }

                if (cmbPower.Items.Count == 2)
                    cmbPower.SelectedIndex = 1;
                else
                    cmbPower.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Empty handler with no effect.
        /// </summary>
        private void comboBoxVersion_SelectionChangeCommitted(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Set the selected user combos selection value to the model
        /// </summary>
        private void SetUserSelectedValueToModel()
        {
            // Firmware, reference and slot 2 are written only when the configuration supplied a
            // mapping. Voltage and power are written in any case unless they show "All..". Slot 1
            // and the encoder reach the model through OnComboSelectedIndexChanged.
            if (null != this.referenceFilterUtility.FirmWareReferenceInfoMapping)
            {
                IAttribute displayedFirmwareVersionAtt = ElementPath.GetAttribute(DISPLAYED_FIRMWARE_VERSION_SELECTED_ITEM_PATH, kernel);
                IAttribute actualfirmwareVersionAtt = ElementPath.GetAttribute(FIRMWARE_VERSION_SELECTED_ITEM_PATH, kernel);
                IAttribute referenceSelectedItemAtt;

                string firmWareVersion = string.Empty;
                if (comboBoxVersion.SelectedItem != null)
                {
                    firmWareVersion = comboBoxVersion.SelectedItem.ToString();
                }

                // The version is written to both the stored and the displayed attribute.
                if (null != actualfirmwareVersionAtt && comboBoxVersion.SelectedItem != null)
                {
                    actualfirmwareVersionAtt.ChangeFrom(this, firmWareVersion);
                }

                if (null != displayedFirmwareVersionAtt && comboBoxVersion.SelectedItem != null)
                {
                    displayedFirmwareVersionAtt.ChangeFrom(this, firmWareVersion);
                }

                ReferenceInfo selctedReference = comboBoxReference.SelectedItem as ReferenceInfo;

                // A reference of "All.." is not written, so the model keeps its previous
                // reference.
                if (selctedReference.Reference != DEFAULT_ALL)
                {
                    IAttribute displayedReferenceSelectedItemAtt = ElementPath.GetAttribute(DISPLAYED_REFERENCE_SELECTED_ITEM_PATH, kernel);
                    if (null != displayedReferenceSelectedItemAtt)
                    {
                        displayedReferenceSelectedItemAtt.ChangeFrom(this, selctedReference.Reference);
                    }

                    // Same family choice as InitializeModifyTopology, so the version saved here
                    // leads back to the same attribute on the next Modify.
                    if (firmWareVersion == VERSION_VHP)
                    {
                        referenceSelectedItemAtt = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_VHP, kernel);
                        if (null != referenceSelectedItemAtt)
                        {
                            referenceSelectedItemAtt.ChangeFrom(this, selctedReference.Reference);
                        }
                    }
                    else if (firmWareVersion == VERSION_AFE)
                    {
                        referenceSelectedItemAtt = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_AFE, kernel);
                        if (null != referenceSelectedItemAtt)
                        {
                            referenceSelectedItemAtt.ChangeFrom(this, selctedReference.Reference);
                        }
                    }
                    else if (firmWareVersion == VERSION_SIZE5A)
                    {
                        referenceSelectedItemAtt = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_SIZE5A, kernel);
                        if (null != referenceSelectedItemAtt)
                        {
                            referenceSelectedItemAtt.ChangeFrom(this, selctedReference.Reference);
                        }
                    }
                    else if (firmWareVersion == VERSION_WATER_COOLED)
                    {
                        referenceSelectedItemAtt = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_WATERC, kernel);
                        if (null != referenceSelectedItemAtt)
                        {
                            referenceSelectedItemAtt.ChangeFrom(this, selctedReference.Reference);
                        }
                    }
                    else
                    {
                        referenceSelectedItemAtt = ElementPath.GetAttribute(REFERENCE_SELECTED_ITEM_PATH, kernel);
                        if (null != referenceSelectedItemAtt)
                        {
                            referenceSelectedItemAtt.ChangeFrom(this, selctedReference.Reference);
                        }
                    }
                }

                // The slot 2 choice is written directly as well as through its link.
                if (comboBoxSlot2.SelectedItem != null)
                {
                    IAttribute optionBoardSlot2NameAtt = ElementPath.GetAttribute(SLOT2_OB_NAME_SELECTED_ITEM_PATH, kernel);
                    if (null != optionBoardSlot2NameAtt)
                    {
                        optionBoardSlot2NameAtt.ChangeFrom(this, comboBoxSlot2.SelectedItem.ToString());
                    }
                }
            }

            // Voltage and power are written only when a real value is chosen; "All.." leaves the
            // stored value untouched.
            if (cmbVoltage.SelectedItem.ToString() != DEFAULT_ALL)
            {
                IAttribute voltageAtt = ElementPath.GetAttribute(SUPPLY_SELECTED_ITEM_VOLTAGE_PATH, kernel);
                if (null != voltageAtt)
                {
                    voltageAtt.ChangeFrom(this, cmbVoltage.SelectedItem.ToString());
                }
            }

            if (cmbPower.SelectedItem.ToString() != DEFAULT_ALL)
            {
                IAttribute powerAtt = ElementPath.GetAttribute(POWER_SELECTED_ITEM_PATH, kernel);
                if (null != powerAtt)
                {
                    powerAtt.ChangeFrom(this, cmbPower.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Reloads the firmware versions and the reference dependancies
        /// </summary>
        private void ReInitializeComboBoxs()
        {
            // Needs a version selection. Outside Modify mode the version list is reloaded first,
            // which may move the selection to the default, and then the lists for the selected
            // version are loaded.
            if(this.comboBoxVersion.SelectedItem != null)
            {
                if (this.currentTopologyMode != TopologyControl.TopologyEditionMode.Modify)
                {
                    this.PoplulateFirmwareVersions();
                }
                this.PopulateReferenceDependancies(this.comboBoxVersion.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// To set filter according to the the selected Reference
        /// The reference selection will decide the Power, Voltage and Firmware version
        /// </summary>
        /// <param name="refInfo"></param>
        private List<List<string>> SetFilterForSelectedReference(ReferenceInfo refInfo)
        {
            // Builds two or three lists for one reference: voltages ["All..", its voltage], powers
            // ["All..", its power], and sometimes its firmwares.
            List<List<string>> returnList = new List<List<string>>();
            List<string> voltageList = new List<string>();
            List<string> powerList = new List<string>();
            List<string> firmWareList = new List<string>();

            if (!voltageList.Contains(DEFAULT_ALL))
            {
                voltageList.Add(DEFAULT_ALL);
            }
            voltageList.Add(refInfo.Voltage);
            returnList.Add(voltageList);

            if (!powerList.Contains(DEFAULT_ALL))
            {
                powerList.Add(DEFAULT_ALL);
            }
            powerList.Add(refInfo.Power);
            returnList.Add(powerList);

            // With the version on "All..", a copy of the reference's firmwares is added. With a
            // real version, the utility's list is added only when it lacks that version, and with
            // no version selected no third list is added.
            if (comboBoxVersion.SelectedItem != null && comboBoxVersion.SelectedItem.ToString() == DEFAULT_ALL)
            {
                List<string> firmwares = this.referenceFilterUtility.GetFirmWareListForReference(refInfo);
                foreach (string item in firmwares)
                {
                    firmWareList.Add(item);
                }

                returnList.Add(firmWareList);
            }
            else if(comboBoxVersion.SelectedItem != null)
            {
                string firmwareVersion = comboBoxVersion.SelectedItem.ToString();
                List<string> firmwares = this.referenceFilterUtility.GetFirmWareListForReference(refInfo);
                if (!firmwares.Contains(firmwareVersion))
                {
                    returnList.Add(firmwares);
                }
            }
            return returnList;
        }

        protected override void ClickingButtonOK()
        {
            // The selections and the device name reach the model before the base class handles OK.
            this.SetUserSelectedValueToModel();
            this.UpdateDeviceName();
            base.ClickingButtonOK();
        }

        private void UpdateDeviceName()
        {
            // Writes the text box content to the device name attribute as a string.
            IAttribute attDeviceName = (IAttribute)this.envPm.GetElement(deviceNamePATH);
            if (null != attDeviceName)
            {
                attDeviceName.ChangeFromString(this, textBoxDeviceName.Text);
            }
        }

        private void textBoxDeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In Modify mode any key press enables OK, even one that leaves the text unchanged.
            if(this.currentTopologyMode == TopologyControl.TopologyEditionMode.Modify)
            {
                this.topologyBtnState.ChangeFrom(this, true);
            }
        }

        private void textBoxDeviceName_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse down enables OK only when the text differs from the name loaded in Modify
            // mode.
            if (this.currentTopologyMode == TopologyControl.TopologyEditionMode.Modify &&
                !this.textDeviceName.Equals(textBoxDeviceName.Text))
            {
                this.topologyBtnState.ChangeFrom(this, true);
            }
        }

        private void psButtonHelp_Click(object sender, System.EventArgs e)
        {
            // Opens help for the panel's Tag, which the designer sets to an empty string.
            this.ShowHelp(this.Tag.ToString());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when disposing managed resources, then defers
            // to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// In InitializeComponent, the version, reference, voltage and power combos raise
        /// Referece_Filter on SelectionChangeCommitted, and the two slot combos and the encoder
        /// combo raise Modify_Topology; programmatic selection changes raise neither.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxDrive;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.ComboBox comboBoxEncoderSlot;
        private System.Windows.Forms.ComboBox comboBoxSlot2;
        private System.Windows.Forms.ComboBox comboBoxSlot1;
        private System.Windows.Forms.ComboBox comboBoxVersion;
        private System.Windows.Forms.Label labelEncoderSlot;
        private System.Windows.Forms.Label labelSlot2;
        private System.Windows.Forms.Label labelSlot1;
        private System.Windows.Forms.Label labelNominalCurrent;
        private System.Windows.Forms.Label labelVoltage;
        private System.Windows.Forms.ComboBox comboBoxReference;
        private System.Windows.Forms.Label labelReference;
        private System.Windows.Forms.PictureBox TopologyPicture;
        private System.Windows.Forms.Label labelInformation;
        private System.Windows.Forms.PictureBox picBoxPowerNotifier;
        private System.Windows.Forms.PictureBox picBoxVoltageNotifier;
        private System.Windows.Forms.ComboBox cmbPower;
        private System.Windows.Forms.ComboBox cmbVoltage;
        private System.Windows.Forms.PictureBox picBoxReferenceNotifier;
        private System.Windows.Forms.PictureBox picBoxFirmwareVersion;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelDeviceName;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATVLIFTTopologyPanel));
            this.groupBoxDrive = new System.Windows.Forms.GroupBox();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.picBoxReferenceNotifier = new System.Windows.Forms.PictureBox();
            this.picBoxFirmwareVersion = new System.Windows.Forms.PictureBox();
            this.picBoxPowerNotifier = new System.Windows.Forms.PictureBox();
            this.picBoxVoltageNotifier = new System.Windows.Forms.PictureBox();
            this.cmbPower = new System.Windows.Forms.ComboBox();
            this.cmbVoltage = new System.Windows.Forms.ComboBox();
            this.TopologyPicture = new System.Windows.Forms.PictureBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.comboBoxEncoderSlot = new System.Windows.Forms.ComboBox();
            this.comboBoxSlot2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSlot1 = new System.Windows.Forms.ComboBox();
            this.comboBoxVersion = new System.Windows.Forms.ComboBox();
            this.labelEncoderSlot = new System.Windows.Forms.Label();
            this.labelSlot2 = new System.Windows.Forms.Label();
            this.labelSlot1 = new System.Windows.Forms.Label();
            this.labelNominalCurrent = new System.Windows.Forms.Label();
            this.labelVoltage = new System.Windows.Forms.Label();
            this.comboBoxReference = new System.Windows.Forms.ComboBox();
            this.labelReference = new System.Windows.Forms.Label();
            this.labelInformation = new System.Windows.Forms.Label();
            this.panelTopologyActions.SuspendLayout();
            this.groupBoxDrive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxReferenceNotifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFirmwareVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPowerNotifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxVoltageNotifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopologyPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTopologyActions
            // 
            resources.ApplyResources(this.panelTopologyActions, "panelTopologyActions");
            // 
            // psButtonHelp
            // 
            this.psButtonHelp.EVTClick.ActionType = default(GUILibraryInterfaces.Common.ActionType);
            this.psButtonHelp.EVTClick.SynchronousServiceId = "";
            resources.ApplyResources(this.psButtonHelp, "psButtonHelp");
            this.psButtonHelp.PSBitmap.AttributeName = "";
            this.psButtonHelp.PSBitmap.AttributeType = "";
            this.psButtonHelp.PSBitmap.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonHelp.PSEnabled.AttributeName = "";
            this.psButtonHelp.PSEnabled.AttributeType = "";
            this.psButtonHelp.PSEnabled.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonHelp.PSLabel.AttributeName = "";
            this.psButtonHelp.PSLabel.AttributeType = "";
            this.psButtonHelp.PSLabel.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonHelp.PSToolTip.AttributeName = "";
            this.psButtonHelp.PSToolTip.AttributeType = "";
            this.psButtonHelp.PSToolTip.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonHelp.PSVisible.AttributeName = "";
            this.psButtonHelp.PSVisible.AttributeType = "";
            this.psButtonHelp.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonHelp.Tag = "";
            this.psButtonHelp.Click += new System.EventHandler(this.psButtonHelp_Click);
            // 
            // psButtonCancel
            // 
            this.psButtonCancel.EVTClick.ActionType = default(GUILibraryInterfaces.Common.ActionType);
            this.psButtonCancel.EVTClick.SynchronousServiceId = "";
            resources.ApplyResources(this.psButtonCancel, "psButtonCancel");
            this.psButtonCancel.PSBitmap.AttributeName = "";
            this.psButtonCancel.PSBitmap.AttributeType = "";
            this.psButtonCancel.PSBitmap.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonCancel.PSEnabled.AttributeName = "";
            this.psButtonCancel.PSEnabled.AttributeType = "";
            this.psButtonCancel.PSEnabled.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonCancel.PSLabel.AttributeName = "";
            this.psButtonCancel.PSLabel.AttributeType = "";
            this.psButtonCancel.PSLabel.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonCancel.PSToolTip.AttributeName = "";
            this.psButtonCancel.PSToolTip.AttributeType = "";
            this.psButtonCancel.PSToolTip.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonCancel.PSVisible.AttributeName = "";
            this.psButtonCancel.PSVisible.AttributeType = "";
            this.psButtonCancel.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            // 
            // psButtonOK
            // 
            this.psButtonOK.EVTClick.ActionType = default(GUILibraryInterfaces.Common.ActionType);
            this.psButtonOK.EVTClick.SynchronousServiceId = "";
            resources.ApplyResources(this.psButtonOK, "psButtonOK");
            this.psButtonOK.PSBitmap.AttributeName = "";
            this.psButtonOK.PSBitmap.AttributeType = "";
            this.psButtonOK.PSBitmap.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonOK.PSEnabled.AttributeName = "";
            this.psButtonOK.PSEnabled.AttributeType = "";
            this.psButtonOK.PSEnabled.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonOK.PSLabel.AttributeName = "";
            this.psButtonOK.PSLabel.AttributeType = "";
            this.psButtonOK.PSLabel.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonOK.PSToolTip.AttributeName = "";
            this.psButtonOK.PSToolTip.AttributeType = "";
            this.psButtonOK.PSToolTip.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.psButtonOK.PSVisible.AttributeName = "";
            this.psButtonOK.PSVisible.AttributeType = "";
            this.psButtonOK.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            // 
            // groupBoxDrive
            // 
            this.groupBoxDrive.Controls.Add(this.textBoxDeviceName);
            this.groupBoxDrive.Controls.Add(this.labelDeviceName);
            this.groupBoxDrive.Controls.Add(this.picBoxReferenceNotifier);
            this.groupBoxDrive.Controls.Add(this.picBoxFirmwareVersion);
            this.groupBoxDrive.Controls.Add(this.picBoxPowerNotifier);
            this.groupBoxDrive.Controls.Add(this.picBoxVoltageNotifier);
            this.groupBoxDrive.Controls.Add(this.cmbPower);
            this.groupBoxDrive.Controls.Add(this.cmbVoltage);
            this.groupBoxDrive.Controls.Add(this.TopologyPicture);
            this.groupBoxDrive.Controls.Add(this.labelVersion);
            this.groupBoxDrive.Controls.Add(this.comboBoxEncoderSlot);
            this.groupBoxDrive.Controls.Add(this.comboBoxSlot2);
            this.groupBoxDrive.Controls.Add(this.comboBoxSlot1);
            this.groupBoxDrive.Controls.Add(this.comboBoxVersion);
            this.groupBoxDrive.Controls.Add(this.labelEncoderSlot);
            this.groupBoxDrive.Controls.Add(this.labelSlot2);
            this.groupBoxDrive.Controls.Add(this.labelSlot1);
            this.groupBoxDrive.Controls.Add(this.labelNominalCurrent);
            this.groupBoxDrive.Controls.Add(this.labelVoltage);
            this.groupBoxDrive.Controls.Add(this.comboBoxReference);
            this.groupBoxDrive.Controls.Add(this.labelReference);
            resources.ApplyResources(this.groupBoxDrive, "groupBoxDrive");
            this.groupBoxDrive.Name = "groupBoxDrive";
            this.groupBoxDrive.TabStop = false;
            // 
            // textBoxDeviceName
            // 
            resources.ApplyResources(this.textBoxDeviceName, "textBoxDeviceName");
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxDeviceName_MouseDown);
            this.textBoxDeviceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDeviceName_KeyPress);
            // 
            // labelDeviceName
            // 
            resources.ApplyResources(this.labelDeviceName, "labelDeviceName");
            this.labelDeviceName.BackColor = System.Drawing.Color.FromArgb(184, 230, 254);
            this.labelDeviceName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDeviceName.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelDeviceName.Name = "labelDeviceName";
            // 
            // picBoxReferenceNotifier
            // 
            this.picBoxReferenceNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
            resources.ApplyResources(this.picBoxReferenceNotifier, "picBoxReferenceNotifier");
            this.picBoxReferenceNotifier.Name = "picBoxReferenceNotifier";
            this.picBoxReferenceNotifier.TabStop = false;
            // 
            // picBoxFirmwareVersion
            // 
            this.picBoxFirmwareVersion.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
            resources.ApplyResources(this.picBoxFirmwareVersion, "picBoxFirmwareVersion");
            this.picBoxFirmwareVersion.Name = "picBoxFirmwareVersion";
            this.picBoxFirmwareVersion.TabStop = false;
            // 
            // picBoxPowerNotifier
            // 
            this.picBoxPowerNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
            resources.ApplyResources(this.picBoxPowerNotifier, "picBoxPowerNotifier");
            this.picBoxPowerNotifier.Name = "picBoxPowerNotifier";
            this.picBoxPowerNotifier.TabStop = false;
            // 
            // picBoxVoltageNotifier
            // 
            this.picBoxVoltageNotifier.Image = global::ATVLIFTTopologyPanel.Properties.Resources.Dropdown_Arrow_red_3d;
            resources.ApplyResources(this.picBoxVoltageNotifier, "picBoxVoltageNotifier");
            this.picBoxVoltageNotifier.Name = "picBoxVoltageNotifier";
            this.picBoxVoltageNotifier.TabStop = false;
            // 
            // cmbPower
            // 
            this.cmbPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPower.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPower, "cmbPower");
            this.cmbPower.Name = "cmbPower";
            this.cmbPower.Tag = "";
            this.cmbPower.SelectionChangeCommitted += new System.EventHandler(this.Referece_Filter);
            // 
            // cmbVoltage
            // 
            this.cmbVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoltage.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVoltage, "cmbVoltage");
            this.cmbVoltage.Name = "cmbVoltage";
            this.cmbVoltage.Tag = "";
            this.cmbVoltage.SelectionChangeCommitted += new System.EventHandler(this.Referece_Filter);
            // 
            // TopologyPicture
            // 
            resources.ApplyResources(this.TopologyPicture, "TopologyPicture");
            this.TopologyPicture.Name = "TopologyPicture";
            this.TopologyPicture.TabStop = false;
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.BackColor = System.Drawing.Color.PaleTurquoise;
            this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVersion.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelVersion.Name = "labelVersion";
            // 
            // comboBoxEncoderSlot
            // 
            this.comboBoxEncoderSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncoderSlot.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEncoderSlot, "comboBoxEncoderSlot");
            this.comboBoxEncoderSlot.Name = "comboBoxEncoderSlot";
            this.comboBoxEncoderSlot.SelectionChangeCommitted += new System.EventHandler(this.Modify_Topology);
            // 
            // comboBoxSlot2
            // 
            this.comboBoxSlot2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlot2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSlot2, "comboBoxSlot2");
            this.comboBoxSlot2.Name = "comboBoxSlot2";
            this.comboBoxSlot2.SelectionChangeCommitted += new System.EventHandler(this.Modify_Topology);
            // 
            // comboBoxSlot1
            // 
            this.comboBoxSlot1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlot1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSlot1, "comboBoxSlot1");
            this.comboBoxSlot1.Name = "comboBoxSlot1";
            this.comboBoxSlot1.SelectionChangeCommitted += new System.EventHandler(this.Modify_Topology);
            // 
            // comboBoxVersion
            // 
            this.comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersion.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVersion, "comboBoxVersion");
            this.comboBoxVersion.Name = "comboBoxVersion";
            this.comboBoxVersion.SelectionChangeCommitted += new System.EventHandler(this.Referece_Filter);
            this.comboBoxVersion.SelectedIndexChanged += new System.EventHandler(this.comboBoxVersion_SelectedIndexChanged);
            // 
            // labelEncoderSlot
            // 
            resources.ApplyResources(this.labelEncoderSlot, "labelEncoderSlot");
            this.labelEncoderSlot.BackColor = System.Drawing.Color.FromArgb(184, 230, 254);
            this.labelEncoderSlot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEncoderSlot.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelEncoderSlot.Name = "labelEncoderSlot";
            // 
            // labelSlot2
            // 
            resources.ApplyResources(this.labelSlot2, "labelSlot2");
            this.labelSlot2.BackColor = System.Drawing.Color.FromArgb(43, 178, 233);
            this.labelSlot2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSlot2.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelSlot2.Name = "labelSlot2";
            // 
            // labelSlot1
            // 
            resources.ApplyResources(this.labelSlot1, "labelSlot1");
            this.labelSlot1.BackColor = System.Drawing.Color.FromArgb(81, 152, 208);
            this.labelSlot1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSlot1.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelSlot1.Name = "labelSlot1";
            // 
            // labelNominalCurrent
            // 
            resources.ApplyResources(this.labelNominalCurrent, "labelNominalCurrent");
            this.labelNominalCurrent.BackColor = System.Drawing.Color.PowderBlue;
            this.labelNominalCurrent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNominalCurrent.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelNominalCurrent.Name = "labelNominalCurrent";
            // 
            // labelVoltage
            // 
            resources.ApplyResources(this.labelVoltage, "labelVoltage");
            this.labelVoltage.BackColor = System.Drawing.Color.LightBlue;
            this.labelVoltage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVoltage.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelVoltage.Name = "labelVoltage";
            // 
            // comboBoxReference
            // 
            this.comboBoxReference.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReference.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxReference, "comboBoxReference");
            this.comboBoxReference.MinimumSize = new System.Drawing.Size(120, 0);
            this.comboBoxReference.Name = "comboBoxReference";
            this.comboBoxReference.SelectionChangeCommitted += new System.EventHandler(this.Referece_Filter);
            // 
            // labelReference
            // 
            resources.ApplyResources(this.labelReference, "labelReference");
            this.labelReference.BackColor = System.Drawing.Color.LightSkyBlue;
            this.labelReference.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelReference.MinimumSize = new System.Drawing.Size(120, 20);
            this.labelReference.Name = "labelReference";
            // 
            // labelInformation
            // 
            resources.ApplyResources(this.labelInformation, "labelInformation");
            this.labelInformation.Name = "labelInformation";
            // 
            // ATVLIFTTopologyPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDrive);
            this.Controls.Add(this.labelInformation);
            this.Name = "ATVLIFTTopologyPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.Tag = "";
            this.Controls.SetChildIndex(this.labelInformation, 0);
            this.Controls.SetChildIndex(this.groupBoxDrive, 0);
            this.Controls.SetChildIndex(this.panelTopologyActions, 0);
            this.panelTopologyActions.ResumeLayout(false);
            this.groupBoxDrive.ResumeLayout(false);
            this.groupBoxDrive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxReferenceNotifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFirmwareVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPowerNotifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxVoltageNotifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopologyPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
