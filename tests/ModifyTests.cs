/*
 * Runs the panel in Modify mode on the kernel from HostModel.CreateKernel. In this mode some
 * changes open a partial factory settings warning, which PanelDriver.AnswerWarnings answers from a
 * timer and counts. The tests check that No puts back the previous value in both the combo and the
 * model, and that after Yes a later change asks nothing more. They also check that input in the
 * device name box enables OK, and that help writes a topic line to the console. The last test
 * checks that disposing the panel deletes its extracted configuration file and stops model changes
 * from reaching the combos.
 */
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static GUIDeviceLibrary.TopologyPanel.TopologyControl.TopologyEditionMode;

namespace ATVLIFTTopologyPanel.Tests
{
    /// <summary>
    /// Modify mode with its partial factory settings warning, help, and close.
    /// </summary>
    public class ModifyTests
    {
        /// <summary>
        /// Modify opens with the stored values selected and the firmware combo disabled. OK stays
        /// off because nothing has changed yet.
        /// </summary>
        [Fact]
        public void ModifyShowsTheStoredTopologyWithOkDisabled()
        {
            using (PanelDriver panel = new PanelDriver(Modify))
            {
                Assert.Equal("V3.3IEXX.AFE", panel.Selected("comboBoxVersion"));
                Assert.False(panel.Control("comboBoxVersion").Enabled);
                Assert.Equal("ATVLIFT1100N4AFE", panel.Selected("comboBoxReference"));
                Assert.Equal("400V", panel.Selected("cmbVoltage"));
                Assert.Equal("11kW", panel.Selected("cmbPower"));
                Assert.Equal("CANopen", panel.Selected("comboBoxSlot1"));
                Assert.Equal("Logic I/O", panel.Selected("comboBoxSlot2"));
                Assert.Equal("Resolver", panel.Selected("comboBoxEncoderSlot"));
                Assert.Equal("Lift drive 1", panel.Control("textBoxDeviceName").Text);
                Assert.Equal("green", panel.Marker("picBoxReferenceNotifier"));
                Assert.False(panel.OkEnabled);
            }
        }

        /// <summary>
        /// Answering No rolls back both a reference change and a slot change, and each change costs
        /// one warning. The reference combo returns to its old item and the voltage list stays as
        /// that reference left it. The model keeps CANopen for slot 1.
        /// </summary>
        [Fact]
        public void NoToTheWarningPutsTheOldValueBack()
        {
            using (PanelDriver panel = new PanelDriver(Modify))
            {
                // The timer must be running before the pick, because the warning opens inside
                // Pick, and the timer clicks any open warning every 50 ms.
                panel.AnswerWarnings("buttonNo");
                panel.Pick("comboBoxReference", "ATVLIFT1100Y6AFE");
                Assert.Equal(1, panel.WarningsAnswered);
                Assert.Equal("ATVLIFT1100N4AFE", panel.Selected("comboBoxReference"));
                Assert.Equal(new[] { "All..", "400V" }, panel.Items("cmbVoltage"));

                panel.Pick("comboBoxSlot1", "Profibus DP");
                Assert.Equal(2, panel.WarningsAnswered);
                Assert.Equal("CANopen", panel.Selected("comboBoxSlot1"));
                Assert.Equal("CANopen", panel.Model(HostModel.OB1 + "Name"));
                Assert.False(panel.OkEnabled);
            }
        }

        /// <summary>
        /// After Yes, the new reference stays, filters voltage to 690V and enables OK. The encoder
        /// change that follows reaches the model without a second warning, so the count stays at
        /// one.
        /// </summary>
        [Fact]
        public void YesToTheWarningKeepsTheValueFiltersAndAsksNoMore()
        {
            using (PanelDriver panel = new PanelDriver(Modify))
            {
                panel.AnswerWarnings("buttonYes");
                panel.Pick("comboBoxReference", "ATVLIFT1100Y6AFE");
                Assert.Equal(1, panel.WarningsAnswered);
                Assert.Equal("ATVLIFT1100Y6AFE", panel.Selected("comboBoxReference"));
                Assert.Equal("690V", panel.Selected("cmbVoltage"));
                Assert.True(panel.OkEnabled);

                panel.Pick("comboBoxEncoderSlot", "SinCos Encoder");
                Assert.Equal(1, panel.WarningsAnswered);
                Assert.Equal("SinCos Encoder", panel.Model(HostModel.EB + "Name"));
            }
        }

        [Fact]
        public void FirmwareChangeBeforeAnyLinkedChangeAsksTheWarning()
        {
            // A drive that offers no option boards: no linked selection changes, so the firmware
            // stays open in Modify mode.
            Kernel kernel = HostModel.CreateKernel(AppDomain.CurrentDomain.BaseDirectory);
            // The as-cast skips attributes that are not string lists, so only list-valued
            // attributes of the topology brick are emptied, leaving no board choices to link.
            foreach (IAttribute attribute in kernel.ElementsProvider.GetElement<ParametersManagerBrick>(HostModel.TopologyBrickPath).Values)
            {
                (attribute.AsObject() as List<string>)?.Clear();
            }

            using (PanelDriver panel = new PanelDriver(Modify, kernel))
            {
                // With the firmware combo enabled, the firmware change is what raises the single
                // warning. The new firmware then narrows the references to one entry and turns the
                // reference marker red.
                Assert.True(panel.Control("comboBoxVersion").Enabled);
                panel.AnswerWarnings("buttonYes");
                panel.Pick("comboBoxVersion", "V3.6IEXX.Size5A");
                Assert.Equal(1, panel.WarningsAnswered);
                Assert.Equal("V3.6IEXX.Size5A", panel.Selected("comboBoxVersion"));
                Assert.Equal(new[] { "All..", "ATVLIFT550N4S5A" }, panel.Items("comboBoxReference"));
                Assert.Equal("red", panel.Marker("picBoxReferenceNotifier"));
            }
        }

        /// <summary>
        /// In the first panel, a mouse down with the stored name leaves OK off, and a mouse down
        /// after the text has changed turns it on. In the second, fresh panel, a key press alone
        /// turns it on.
        /// </summary>
        [Fact]
        public void DeviceNameInputEnablesOk()
        {
            using (PanelDriver panel = new PanelDriver(Modify))
            {
                // Raise calls the control's protected OnMouseDown by reflection, then pumps
                // pending messages.
                panel.Raise("textBoxDeviceName", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.False(panel.OkEnabled);
                panel.Control("textBoxDeviceName").Text = "Lift drive 2";
                panel.Raise("textBoxDeviceName", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(panel.OkEnabled);
            }

            using (PanelDriver panel = new PanelDriver(Modify))
            {
                panel.Raise("textBoxDeviceName", "OnKeyPress", new KeyPressEventArgs('x'));
                Assert.True(panel.OkEnabled);
            }
        }

        [Fact]
        public void HelpHandsThePanelTopicToTheHost()
        {
            // Console output is redirected to catch the help line, and is restored in finally so
            // that a failing assertion cannot leave later tests writing into this buffer.
            TextWriter standardOutput = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                using (PanelDriver panel = new PanelDriver(Create))
                {
                    ((Button)panel.Control("psButtonHelp")).PerformClick();
                }
            }
            finally
            {
                Console.SetOut(standardOutput);
            }

            Assert.Contains("Help: ATVLIFT topology", output.ToString());
        }

        /// <summary>
        /// With the data folder zipped, the panel reads its binary configuration from a file under
        /// the temp path. The test takes that path from the trace and checks that the file exists
        /// while the panel is open. It then checks that Dispose deletes the file and cuts the link
        /// from the model to the encoder combo.
        /// </summary>
        [Fact]
        public void CloseDeletesTheExtractedConfigurationAndUnlinksTheCombos()
        {
            StringWriter trace = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(trace);
            // The listener is attached only while the panel is constructed, so the trace holds
            // just the lines written during opening.
            Trace.Listeners.Add(listener);
            Kernel kernel = HostModel.CreateKernel(AppDomain.CurrentDomain.BaseDirectory);
            kernel.FilesManager.DataFolderZipped = true;
            PanelDriver panel = new PanelDriver(Create, kernel);
            Trace.Listeners.Remove(listener);
            // Index 1 is the text after the first "binaryConfigFilePath: " marker, and Trim
            // removes only surrounding whitespace, so the path must be the last traced text.
            // Without the marker, the indexing throws.
            string readPath = trace.ToString().Split(new[] { "binaryConfigFilePath: " }, StringSplitOptions.None)[1].Trim();
            Assert.StartsWith(Path.GetTempPath(), readPath);
            Assert.True(File.Exists(readPath));
            Assert.Equal(7, panel.Items("comboBoxVersion").Length);

            IAttribute encoderName = ElementPath.GetAttribute(HostModel.TopologyBrickPath + "|" + HostModel.EB + "Name", kernel);
            ComboBox encoder = (ComboBox)panel.Control("comboBoxEncoderSlot");
            // While the panel is open, a model change shows up in the combo's text.
            encoderName.ChangeFrom(null, "Resolver");
            Assert.Equal("Resolver", encoder.Text);

            panel.Dispose();
            Assert.False(File.Exists(readPath));
            // After Dispose, the same kind of change leaves the combo showing Resolver.
            encoderName.ChangeFrom(null, "SinCos Encoder");
            Assert.Equal("Resolver", encoder.Text);
        }
    }
}
