// Stand-in for SunnyUI's UIEditForm (the SunnyUI package is not served here): a Form with an OK and a Cancel button.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        public UIEditForm()
        {
            Padding = new Padding(0, 0, 0, 40);
            AcceptButton = AddButton("OK", DialogResult.OK, 170);
            CancelButton = AddButton("Cancel", DialogResult.Cancel, 85);
        }

        private Button AddButton(string text, DialogResult result, int right)
        {
            var button = new Button { Text = text, DialogResult = result, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            button.Location = new System.Drawing.Point(ClientSize.Width - right, ClientSize.Height - 32);
            Controls.Add(button);
            return button;
        }
    }
}
