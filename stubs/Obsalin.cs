// Stand-ins for the Obsalin host program's own types, which the host hands to its plug-ins.
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, object frmMenu, Form pluginForm)
        {
            Text = account.Name;
            Size = new System.Drawing.Size(800, 600);
            pluginForm.TopLevel = false;
            pluginForm.FormBorderStyle = FormBorderStyle.None;
            pluginForm.Dock = DockStyle.Fill;
            Controls.Add(pluginForm);
            pluginForm.Show();
        }
    }
}
