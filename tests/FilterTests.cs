/*
 * Checks how the firmware, reference, voltage and power combos of the panel narrow one another in
 * Create mode. Each test opens a fresh panel through PanelDriver, picks items as a user would, and
 * compares list contents, selections, marker colours and whether OK is enabled. Picking a value
 * limits the other lists to entries that fit it. When only one reference is left, voltage, power
 * and firmware take that reference's values. The tests expect an enabled OK only when every choice
 * is resolved, and a disabled OK while any of them is still at "All..".
 */
using Xunit;
using static GUIDeviceLibrary.TopologyPanel.TopologyControl.TopologyEditionMode;

namespace ATVLIFTTopologyPanel.Tests
{
    /// <summary>
    /// Firmware, reference, voltage and power narrow each other; markers and OK follow.
    /// </summary>
    public class FilterTests
    {
        /// <summary>
        /// Picking 230V leaves two references and two powers, and only the voltage marker turns
        /// green. Adding 1.5kW leaves ATVLIFT150M2 as the only reference, so voltage and firmware
        /// collapse to its values and all four markers turn green. This is the first state in the
        /// test where OK is enabled.
        /// </summary>
        [Fact]
        public void VoltageThenPowerNarrowToOneReferenceAndEnableOk()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("cmbVoltage", "230V");
                // "All.." stays first in every filter list, so a list with one real choice has two
                // items.
                Assert.Equal(new[] { "All..", "ATVLIFT075M2", "ATVLIFT150M2" }, panel.Items("comboBoxReference"));
                Assert.Equal(new[] { "All..", "0.75kW", "1.5kW" }, panel.Items("cmbPower"));
                // Marker reads only the top-left pixel of the image and reports "red" when its red
                // channel exceeds its green channel.
                Assert.Equal("green", panel.Marker("picBoxVoltageNotifier"));
                Assert.False(panel.OkEnabled);

                // No firmware is ever picked in this test: V5.3IEXX at the end is chosen by the
                // panel from the resolved reference.
                panel.Pick("cmbPower", "1.5kW");
                Assert.Equal(new[] { "All..", "ATVLIFT150M2" }, panel.Items("comboBoxReference"));
                Assert.Equal("ATVLIFT150M2", panel.Selected("comboBoxReference"));
                Assert.Equal(new[] { "All..", "230V" }, panel.Items("cmbVoltage"));
                Assert.Equal("230V", panel.Selected("cmbVoltage"));
                Assert.Equal("V5.3IEXX", panel.Selected("comboBoxVersion"));
                foreach (string marker in new[] { "picBoxFirmwareVersion", "picBoxReferenceNotifier", "picBoxVoltageNotifier", "picBoxPowerNotifier" })
                {
                    Assert.Equal("green", panel.Marker(marker));
                }

                Assert.True(panel.OkEnabled);
            }
        }

        /// <summary>
        /// Two separate panels show that the firmware follows the reference. Reaching
        /// ATVLIFT1100N4AFE through 400V and 11kW selects V3.3IEXX.AFE. Picking ATVLIFT750N4WC
        /// directly under 400V selects V3.9IEXX.WC and fills in voltage and power, enabling OK.
        /// </summary>
        [Fact]
        public void ReferenceOrVoltageOfAnotherFirmwareRebindsTheFirmware()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("cmbVoltage", "400V");
                // The expected order is not numeric, because 11kW comes before 7.5kW, so this
                // assertion also fixes the list order.
                Assert.Equal(new[] { "All..", "0.75kW", "1.5kW", "2.2kW", "5.5kW", "11kW", "7.5kW" }, panel.Items("cmbPower"));
                panel.Pick("cmbPower", "11kW");
                Assert.Equal("ATVLIFT1100N4AFE", panel.Selected("comboBoxReference"));
                Assert.Equal(new[] { "All..", "V3.3IEXX.AFE" }, panel.Items("comboBoxVersion"));
                Assert.Equal("V3.3IEXX.AFE", panel.Selected("comboBoxVersion"));
            }

            // A new panel, so the second path starts with no filters applied.
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("cmbVoltage", "400V");
                panel.Pick("comboBoxReference", "ATVLIFT750N4WC");
                Assert.Equal(new[] { "All..", "400V" }, panel.Items("cmbVoltage"));
                Assert.Equal("400V", panel.Selected("cmbVoltage"));
                Assert.Equal(new[] { "All..", "7.5kW" }, panel.Items("cmbPower"));
                Assert.Equal("7.5kW", panel.Selected("cmbPower"));
                Assert.Equal(new[] { "All..", "V3.9IEXX.WC" }, panel.Items("comboBoxVersion"));
                Assert.Equal("V3.9IEXX.WC", panel.Selected("comboBoxVersion"));
                Assert.True(panel.OkEnabled);
            }
        }

        /// <summary>
        /// Switching between firmwares that both keep ATVLIFT220N4 leaves the reference, power and
        /// OK as they were. Switching to V3.3IEXX.AFE, which does not offer that reference,
        /// rebuilds the reference, voltage and power lists from the new firmware. The reference
        /// drops back to "All.." with a red marker, and OK is disabled.
        /// </summary>
        [Fact]
        public void FirmwareChangeKeepsASupportedReferenceAndRebuildsForAnother()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                // Picking a reference first makes the panel choose the firmware, here V5.3IEXX.
                panel.Pick("comboBoxReference", "ATVLIFT220N4");
                Assert.Equal("V5.3IEXX", panel.Selected("comboBoxVersion"));

                panel.Pick("comboBoxVersion", "V2.9IEXX.VHP");
                Assert.Equal("ATVLIFT220N4", panel.Selected("comboBoxReference"));
                panel.Pick("comboBoxVersion", "V5.2IEXX");
                Assert.Equal("ATVLIFT220N4", panel.Selected("comboBoxReference"));
                Assert.Equal("2.2kW", panel.Selected("cmbPower"));
                Assert.True(panel.OkEnabled);

                panel.Pick("comboBoxVersion", "V3.3IEXX.AFE");
                Assert.Equal(new[] { "All..", "ATVLIFT1100N4AFE", "ATVLIFT1100Y6AFE" }, panel.Items("comboBoxReference"));
                Assert.Equal(new[] { "All..", "400V", "690V" }, panel.Items("cmbVoltage"));
                Assert.Equal(new[] { "All..", "11kW" }, panel.Items("cmbPower"));
                Assert.Equal("All..", panel.Selected("comboBoxReference"));
                Assert.Equal("red", panel.Marker("picBoxReferenceNotifier"));
                Assert.False(panel.OkEnabled);
            }
        }

        /// <summary>
        /// Choosing "All.." in each of the four combos in turn (power, voltage, reference,
        /// firmware) undoes the filtering that the previous pick applied.
        /// </summary>
        [Fact]
        public void AllResetsTheLists()
        {
            using (PanelDriver panel = new PanelDriver(Create))
            {
                panel.Pick("cmbVoltage", "400V");
                panel.Pick("cmbPower", "11kW");
                panel.Pick("cmbPower", "All..");
                // Seven firmware items and six reference items, each count including "All..", are
                // the expected reset counts. The firmware goes back to V5.3IEXX rather than
                // "All..", while voltage is cleared and its marker turns red.
                Assert.Equal(7, panel.Items("comboBoxVersion").Length);
                Assert.Equal("V5.3IEXX", panel.Selected("comboBoxVersion"));
                Assert.Equal(6, panel.Items("comboBoxReference").Length);
                Assert.Equal("All..", panel.Selected("cmbVoltage"));
                Assert.Equal("red", panel.Marker("picBoxVoltageNotifier"));

                panel.Pick("cmbVoltage", "230V");
                panel.Pick("cmbVoltage", "All..");
                // Only three powers are expected here, fewer than the six offered under 400V
                // earlier in this test.
                Assert.Equal(new[] { "All..", "0.75kW", "1.5kW", "2.2kW" }, panel.Items("cmbPower"));

                panel.Pick("comboBoxReference", "ATVLIFT150N4");
                panel.Pick("comboBoxReference", "All..");
                Assert.Equal("All..", panel.Selected("cmbPower"));
                Assert.Equal(new[] { "All..", "230V", "400V" }, panel.Items("cmbVoltage"));

                // Resetting the firmware gives the same seven and six counts as resetting power
                // did, and OK stays disabled.
                panel.Pick("comboBoxVersion", "V3.3IEXX.AFE");
                panel.Pick("comboBoxVersion", "All..");
                Assert.Equal(7, panel.Items("comboBoxVersion").Length);
                Assert.Equal("V5.3IEXX", panel.Selected("comboBoxVersion"));
                Assert.Equal(6, panel.Items("comboBoxReference").Length);
                Assert.False(panel.OkEnabled);
            }
        }
    }
}
