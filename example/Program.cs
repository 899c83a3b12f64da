using ArchitectureLayer.Architecture;
using GUIDeviceLibrary.TopologyPanel;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ATVLIFTTopologyExample
{
    /// <summary>
    /// The start: does the host's part for the topology panel and no more.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments: [Create|Modify] [user level]. Prints the model's topology and device name
        /// when the form closes.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Kernel kernel = HostModel.CreateKernel(AppDomain.CurrentDomain.BaseDirectory);
            if (args.Length > 1)
            {
                ElementPath.GetAttribute(HostModel.EnvironmentBrickPath + "|" + HostModel.UserLevel, kernel).ChangeFromString(null, args[1]);
            }

            bool modify = args.Length > 0 && args[0] == "Modify";
            Application.Run(Open(kernel, modify ? TopologyControl.TopologyEditionMode.Modify : TopologyControl.TopologyEditionMode.Create));

            foreach (KeyValuePair<string, IAttribute> attribute in kernel.ElementsProvider.GetElement<ParametersManagerBrick>(HostModel.TopologyBrickPath))
            {
                if (!(attribute.Value.AsObject() is IList))
                {
                    Console.WriteLine(attribute.Key.Substring(attribute.Key.LastIndexOf('#') + 1) + " = " + attribute.Value.AsString());
                }
            }

            Console.WriteLine("DeviceName = " + ElementPath.GetAttribute(HostModel.EnvironmentBrickPath + "|" + HostModel.DeviceName, kernel).AsString());
        }

        /// <summary>
        /// Creates the panel in a form, hands it the kernel and the mode, builds its layout, and
        /// destroys the layout when the form closes.
        /// </summary>
        public static Form Open(Kernel kernel, TopologyControl.TopologyEditionMode mode)
        {
            ATVLIFTTopologyPanel.ATVLIFTTopologyPanel panel = new ATVLIFTTopologyPanel.ATVLIFTTopologyPanel();
            panel.Kernel = kernel;
            panel.EditionMode = mode;
            panel.Tag = "ATVLIFT topology";
            Form form = new Form();
            form.Text = "ATVLIFT topology - " + mode;
            form.ClientSize = panel.Size;
            form.Controls.Add(panel);
            panel.BuildLayout(string.Empty);
            form.FormClosed += delegate { panel.DestroyLayout(); };
            return form;
        }
    }
}
