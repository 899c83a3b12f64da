using ArchitectureLayer.Architecture;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ATVLIFTTopologyPanel
{
    /// <summary>
    /// Modal dialog that shows the partial factory settings warning and asks Yes or No.
    /// </summary>
    public class PartialFactorySettingSafetyWarning : Form
    {
        /// <summary>
        /// The user's answer.
        /// </summary>
        public enum ModalResult
        {
            Yes,
            No
        }

        /// <summary>
        /// Builds the dialog: the messages above a Yes and a No button.
        /// </summary>
        private PartialFactorySettingSafetyWarning(IList<string> messages)
        {
            Label labelMessage = new Label();
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.Padding = new Padding(10);
            labelMessage.Text = string.Join("\r\n\r\n", messages);

            Button buttonNo = new Button();
            buttonNo.Name = "buttonNo";
            buttonNo.Text = "No";
            buttonNo.DialogResult = DialogResult.No;
            Button buttonYes = new Button();
            buttonYes.Name = "buttonYes";
            buttonYes.Text = "Yes";
            buttonYes.DialogResult = DialogResult.Yes;

            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Height = 35;
            panelButtons.Controls.Add(buttonNo);
            panelButtons.Controls.Add(buttonYes);

            this.Controls.Add(labelMessage);
            this.Controls.Add(panelButtons);
            this.Text = "Partial factory settings";
            this.ClientSize = new Size(420, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.CancelButton = buttonNo;
        }

        /// <summary>
        /// Shows the messages modally; closing the dialog answers No.
        /// </summary>
        public static ModalResult ShowModal(Kernel kernel, IList<string> messages)
        {
            using (PartialFactorySettingSafetyWarning warning = new PartialFactorySettingSafetyWarning(messages))
            {
                return warning.ShowDialog() == DialogResult.Yes ? ModalResult.Yes : ModalResult.No;
            }
        }
    }
}
