using ArchitectureLayer.Architecture;
using ATVLIFTTopologyExample;
using GUIDeviceLibrary.TopologyPanel;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ATVLIFTTopologyPanel.Tests
{
    /// <summary>
    /// Opens the panel as the example does, on the host model, and drives it as a user would.
    /// </summary>
    public sealed class PanelDriver : IDisposable
    {
        /// <summary>
        /// Opens the panel on the host model, with the data folder of the tests.
        /// </summary>
        public PanelDriver(TopologyControl.TopologyEditionMode mode)
            : this(mode, HostModel.CreateKernel(AppDomain.CurrentDomain.BaseDirectory))
        {
        }

        /// <summary>
        /// Opens the panel on a kernel the test prepared.
        /// </summary>
        public PanelDriver(TopologyControl.TopologyEditionMode mode, Kernel kernel)
        {
            this.Kernel = kernel;
            this.Form = Program.Open(kernel, mode);
            this.Form.Show();
            Application.DoEvents();
        }

        public Kernel Kernel { get; private set; }

        public Form Form { get; private set; }

        public int WarningsAnswered { get; private set; }

        public bool OkEnabled
        {
            get { return this.Control("psButtonOK").Enabled; }
        }

        public Control Control(string name)
        {
            return this.Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The texts a combo shows in its list.
        /// </summary>
        public string[] Items(string comboName)
        {
            ComboBox combo = (ComboBox)this.Control(comboName);
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }

        /// <summary>
        /// The text of a combo's selected item.
        /// </summary>
        public string Selected(string comboName)
        {
            ComboBox combo = (ComboBox)this.Control(comboName);
            return combo.GetItemText(combo.SelectedItem);
        }

        /// <summary>
        /// Picks the item showing text, as a user's choice does: the selection changes, then
        /// SelectionChangeCommitted is raised.
        /// </summary>
        public void Pick(string comboName, string text)
        {
            ComboBox combo = (ComboBox)this.Control(comboName);
            combo.SelectedIndex = combo.FindStringExact(text);
            this.Raise(comboName, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>
        /// Raises a control's event through its protected On... method, as Windows Forms does
        /// for user input.
        /// </summary>
        public void Raise(string controlName, string onEventMethod, EventArgs e)
        {
            Control control = this.Control(controlName);
            control.GetType().GetMethod(onEventMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// "red" or "green": the colour of a notifier marker.
        /// </summary>
        public string Marker(string pictureBoxName)
        {
            Color pixel = ((Bitmap)((PictureBox)this.Control(pictureBoxName)).Image).GetPixel(0, 0);
            return pixel.R > pixel.G ? "red" : "green";
        }

        /// <summary>
        /// The value of a topology model attribute, by the path below the topology brick.
        /// </summary>
        public string Model(string elementPath)
        {
            return ElementPath.GetAttribute(HostModel.TopologyBrickPath + "|" + elementPath, this.Kernel).AsString();
        }

        /// <summary>
        /// The value of an environment model attribute, by the path below the environment brick.
        /// </summary>
        public string Environment(string elementPath)
        {
            return ElementPath.GetAttribute(HostModel.EnvironmentBrickPath + "|" + elementPath, this.Kernel).AsString();
        }

        /// <summary>
        /// Answers every partial factory settings warning that opens with the named button
        /// ("buttonYes" or "buttonNo"), from a timer, as a user's click does.
        /// </summary>
        public void AnswerWarnings(string buttonName)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.OfType<PartialFactorySettingSafetyWarning>().ToList())
                {
                    this.WarningsAnswered++;
                    ((Button)form.Controls.Find(buttonName, true).Single()).PerformClick();
                }
            };
            timer.Start();
            this.Form.Disposed += delegate { timer.Dispose(); };
        }

        /// <summary>
        /// Closes the form, which destroys the panel's layout.
        /// </summary>
        public void Dispose()
        {
            this.Form.Close();
            this.Form.Dispose();
        }
    }
}
