/*
 * Covers the two option board slots, the encoder slot and the OK button in Create mode. Picks in
 * the slot combos reach the topology model at once, and each slot's list depends on what the other
 * slot holds. Clicking OK writes the firmware, reference, voltage, power, second slot and device
 * name into the model. Values are read back through PanelDriver.Model and Environment, which
 * resolve paths below the topology and environment bricks.
 */
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using System.Windows.Forms;
using Xunit;
using static GUIDeviceLibrary.TopologyPanel.TopologyControl.TopologyEditionMode;

namespace ATVLIFTTopologyPanel.Tests
{
    /// <summary>
    /// The option board slots, and what OK writes to the model.
    /// </summary>
    public class OptionBoardTests
    {
        /// <summary>
        /// With CANopen in slot 1, slot 2 offers neither CANopen, Profibus DP nor Ethernet/IP. With
        /// Logic I/O in slot 2, slot 1 leaves out Logic I/O and keeps its CANopen selection.
        /// </summary>
        [Fact]
        public void BoardChoicesFollowTheRulesAndReachTheModel()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("comboBoxSlot1", "CANopen");
                Assert.Equal("CANopen", panel.Model(HostModel.OB1 + "Name"));
                Assert.Equal(new[] { "None", "Lift Controller Card", "Logic I/O", "Extended I/O", "Relay Output" }, panel.Items("comboBoxSlot2"));

                panel.Pick("comboBoxSlot2", "Logic I/O");
                Assert.Equal("Logic I/O", panel.Model(HostModel.OB2 + "Name"));
                Assert.Equal(new[] { "None", "CANopen", "Profibus DP", "Ethernet/IP", "Lift Controller Card", "Extended I/O", "Relay Output" }, panel.Items("comboBoxSlot1"));
                Assert.Equal("CANopen", panel.Selected("comboBoxSlot1"));

                panel.Pick("comboBoxEncoderSlot", "SinCos Encoder");
                Assert.Equal("SinCos Encoder", panel.Model(HostModel.EB + "Name"));
            }
        }

        /// <summary>
        /// Putting slot 1 back to None cuts slot 2 down to None, both in the combo and in the
        /// model, and slot 1 gets all eight entries back.
        /// </summary>
        [Fact]
        public void SlotTwoLosesGroupBoardsWhenSlotOneIsOnItsFirstItem()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("comboBoxSlot1", "Profibus DP");
                panel.Pick("comboBoxSlot2", "Relay Output");
                panel.Pick("comboBoxSlot1", "None");
                Assert.Equal(new[] { "None" }, panel.Items("comboBoxSlot2"));
                Assert.Equal("None", panel.Selected("comboBoxSlot2"));
                Assert.Equal("None", panel.Model(HostModel.OB2 + "Name"));
                Assert.Equal(8, panel.Items("comboBoxSlot1").Length);

                // A model write that bypasses the panel, with a board that slot 2 no longer lists,
                // leaves the combo with no selection (index -1), while the model keeps the written
                // value.
                ElementPath.GetAttribute(HostModel.TopologyBrickPath + "|" + HostModel.OB2 + "Name", panel.Kernel).ChangeFrom(null, "Relay Output");
                Assert.Equal(-1, ((ComboBox)panel.Control("comboBoxSlot2")).SelectedIndex);
                Assert.Equal("Relay Output", panel.Model(HostModel.OB2 + "Name"));
            }
        }

        /// <summary>
        /// OK copies the firmware into both Version and Product Version and the reference into both
        /// Reference and DisplayedReference. The device name goes to the environment brick rather
        /// than the topology brick.
        /// </summary>
        [Fact]
        public void OkWritesTheChoiceToTheModel()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("cmbVoltage", "230V");
                panel.Pick("cmbPower", "1.5kW");
                panel.Pick("comboBoxSlot1", "CANopen");
                panel.Pick("comboBoxSlot2", "Extended I/O");
                panel.Control("textBoxDeviceName").Text = "Lift A";
                ((Button)panel.Control("psButtonOK")).PerformClick();

                // Clicking OK also sets the form's DialogResult to OK.
                Assert.Equal(DialogResult.OK, panel.Form.DialogResult);
                Assert.Equal("V5.3IEXX", panel.Model(HostModel.Drive + "Version"));
                Assert.Equal("V5.3IEXX", panel.Model(HostModel.Drive + "Product Version"));
                Assert.Equal("ATVLIFT150M2", panel.Model(HostModel.Drive + "Reference"));
                Assert.Equal("ATVLIFT150M2", panel.Model(HostModel.Drive + "DisplayedReference"));
                Assert.Equal("230V", panel.Model(HostModel.Drive + "Voltage"));
                Assert.Equal("1.5kW", panel.Model(HostModel.Drive + "Power"));
                Assert.Equal("Extended I/O", panel.Model(HostModel.OB2 + "Name"));
                Assert.Equal("Lift A", panel.Environment(HostModel.DeviceName));
            }
        }

        /// <summary>
        /// For firmware V3.9IEXX.WC, the reference goes to Reference_WaterC, Reference is written
        /// as an empty string, and DisplayedReference still holds the reference.
        /// </summary>
        [Fact]
        public void OkWritesTheReferenceOfASpecialFirmwareToItsOwnAttribute()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("cmbVoltage", "400V");
                panel.Pick("cmbPower", "7.5kW");
                ((Button)panel.Control("psButtonOK")).PerformClick();

                Assert.Equal("V3.9IEXX.WC", panel.Model(HostModel.Drive + "Version"));
                Assert.Equal("ATVLIFT750N4WC", panel.Model(HostModel.Drive + "Reference_WaterC"));
                Assert.Equal(string.Empty, panel.Model(HostModel.Drive + "Reference"));
                Assert.Equal("ATVLIFT750N4WC", panel.Model(HostModel.Drive + "DisplayedReference"));
            }
        }
    }
}
