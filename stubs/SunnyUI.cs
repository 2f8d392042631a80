// Stand-in for SunnyUI's UIEditForm (the SunnyUI package is not served here): a Form with an OK and a Cancel button.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        public UIEditForm()
        {
            Padding = new Padding(0, 0, 0, 40);
            foreach (var result in new[] { DialogResult.OK, DialogResult.Cancel })
            {
                Controls.Add(new Button { Text = result.ToString(), DialogResult = result, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Left = ClientSize.Width - 170 + Controls.Count * 85, Top = ClientSize.Height - 32 });
            }
        }
    }
}
