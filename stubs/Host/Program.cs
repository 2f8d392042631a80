// Stand-in for the Obsalin host program: loads the plug-in with an account, shows its form and makes the host's calls.
using System;
using System.Windows.Forms;

namespace Obsalin
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            IPlugin2 plugin = new AppPlugin(new Account { Id = 1, Code = "hutbay", Name = "Hutbay.com" }, null);
            var form = plugin.PluginForm();
            form.Text = plugin.Name();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (var call in new (string, Action)[] { ("Start", () => plugin.Start()), ("Stop", plugin.Stop), ("Reset count", plugin.ResetCount) })
            {
                var button = new Button { Text = call.Item1, AutoSize = true };
                button.Click += (sender, e) => call.Item2();
                buttons.Controls.Add(button);
            }
            form.Controls.Add(buttons);
            Application.Run(form);
        }
    }
}
