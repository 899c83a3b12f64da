// Stand-in for the host framework's GUI library: the base topology panel, its buttons and the
// designer models they carry. The real host program is another company's and is not part of
// this project; the help viewer is stood in for by printing the topic.
using ArchitectureLayer.Architecture;
using ArchitectureLayer.EventsProvider;
using GUILibraryInterfaces.Common;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Windows.Forms;

namespace GUILibraryInterfaces.Common
{
    /// <summary>
    /// Kind of action of a designer event.
    /// </summary>
    public enum ActionType
    {
    }

    /// <summary>
    /// Designer binding of a control property to a model attribute.
    /// </summary>
    public class PropertyModel
    {
        /// <summary>
        /// Operation applied to the bound value.
        /// </summary>
        public enum OperationValue
        {
        }

        public string AttributeName { get; set; }

        public string AttributeType { get; set; }

        public OperationValue Operation { get; set; }
    }

    /// <summary>
    /// Designer binding of a control event to a host service.
    /// </summary>
    public class EventModel
    {
        public ActionType ActionType { get; set; }

        public string SynchronousServiceId { get; set; }
    }
}

namespace DD.FM.Architecture
{
    /// <summary>
    /// Stand-in for the host's user functions brick.
    /// </summary>
    public class FunctionsManagerBrick
    {
    }
}

namespace GUIDeviceLibrary.TopologyPanel
{
    /// <summary>
    /// Holds the edition modes of a topology screen.
    /// </summary>
    public class TopologyControl
    {
        /// <summary>
        /// Create a new device, or modify the topology of an existing one.
        /// </summary>
        public enum TopologyEditionMode
        {
            Create,
            Modify
        }
    }

    /// <summary>
    /// Button of the host's action panel.
    /// </summary>
    public class PSButton : Button
    {
        public EventModel EVTClick { get; } = new EventModel();

        public PropertyModel PSBitmap { get; } = new PropertyModel();

        public PropertyModel PSEnabled { get; } = new PropertyModel();

        public PropertyModel PSLabel { get; } = new PropertyModel();

        public PropertyModel PSToolTip { get; } = new PropertyModel();

        public PropertyModel PSVisible { get; } = new PropertyModel();
    }

    /// <summary>
    /// Stand-in for the host's base topology panel: the kernel and edition mode the host hands in,
    /// the linker, and the action panel with OK, Cancel and Help. OK follows the OK button state
    /// attribute of the environment model.
    /// </summary>
    public class TopologyPanel : UserControl
    {
        private const string OK_BUTTON_STATE_PATH =
            "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel|"
            + "MDL#Environment|CFG#ApplicativeStates|PRM#Topology_OK_Button_State|ATB#value";

        protected Kernel kernel;
        protected TopologyControl.TopologyEditionMode currentTopologyMode;
        protected Panel panelTopologyActions = new Panel();
        protected PSButton psButtonOK = new PSButton();
        protected PSButton psButtonCancel = new PSButton();
        protected PSButton psButtonHelp = new PSButton();
        private IAttribute okButtonState;

        /// <summary>
        /// Creates the action panel with its three buttons.
        /// </summary>
        public TopologyPanel()
        {
            this.psButtonOK.Name = "psButtonOK";
            this.psButtonCancel.Name = "psButtonCancel";
            this.psButtonHelp.Name = "psButtonHelp";
            this.psButtonOK.Click += delegate { this.ClickingButtonOK(); };
            this.psButtonCancel.Click += delegate { this.CloseForm(DialogResult.Cancel); };
            this.panelTopologyActions.Controls.AddRange(new Control[] { this.psButtonOK, this.psButtonCancel, this.psButtonHelp });
            this.Controls.Add(this.panelTopologyActions);
        }

        public PropertyModel PSBackColor { get; } = new PropertyModel();

        public PropertyModel PSVisible { get; } = new PropertyModel();

        public PropertyModel PSWidgetIdentifer { get; } = new PropertyModel();

        /// <summary>
        /// The kernel, handed in by the host before BuildLayout.
        /// </summary>
        public Kernel Kernel
        {
            get
            {
                return this.kernel;
            }
            set
            {
                this.kernel = value;
            }
        }

        /// <summary>
        /// The edition mode, handed in by the host before BuildLayout.
        /// </summary>
        public TopologyControl.TopologyEditionMode EditionMode
        {
            get
            {
                return this.currentTopologyMode;
            }
            set
            {
                this.currentTopologyMode = value;
            }
        }

        public Linker Linker { get; private set; }

        /// <summary>
        /// Creates the linker and makes OK follow its state attribute.
        /// </summary>
        public virtual void BuildLayout(string context)
        {
            this.Linker = new Linker(this, this.kernel);
            this.okButtonState = ElementPath.GetAttribute(this.kernel.DomainId + OK_BUTTON_STATE_PATH, this.kernel);
            if (this.okButtonState != null)
            {
                this.okButtonState.Changed += this.FollowOkButtonState;
                this.FollowOkButtonState(this.okButtonState, this);
            }
        }

        /// <summary>
        /// Stops following the OK state.
        /// </summary>
        public virtual void DestroyLayout()
        {
            if (this.okButtonState != null)
            {
                this.okButtonState.Changed -= this.FollowOkButtonState;
            }
        }

        /// <summary>
        /// Called by the linker with the value of a linked attribute.
        /// </summary>
        public virtual void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
        }

        /// <summary>
        /// Closes the form holding the panel with OK.
        /// </summary>
        protected virtual void ClickingButtonOK()
        {
            this.CloseForm(DialogResult.OK);
        }

        /// <summary>
        /// Stand-in for the host's help viewer: prints the topic.
        /// </summary>
        protected void ShowHelp(string topic)
        {
            Console.WriteLine("Help: " + topic);
        }

        private void FollowOkButtonState(IAttribute attribute, object sender)
        {
            this.psButtonOK.Enabled = Convert.ToBoolean(attribute.AsObject());
        }

        private void CloseForm(DialogResult result)
        {
            Form form = this.FindForm();
            if (form != null)
            {
                form.DialogResult = result;
                form.Close();
            }
        }
    }
}
