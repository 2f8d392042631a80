using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmHutbayCom
    {
        internal Button btnSettings;
        internal TextBox txtTargets;
        private Label lblCount;
        private DataGridView gridResults;
        private ListBox lstLogs;

        private void InitializeComponent()
        {
            this.btnSettings = new Button();
            this.txtTargets = new TextBox();
            this.lblCount = new Label();
            this.gridResults = new DataGridView();
            this.lstLogs = new ListBox();
            this.btnSettings.Dock = DockStyle.Top;
            this.btnSettings.Text = "Settings";
            this.btnSettings.Click += this.btnSettings_Click;
            this.txtTargets.Dock = DockStyle.Top;
            this.txtTargets.Multiline = true;
            this.txtTargets.ScrollBars = ScrollBars.Vertical;
            this.txtTargets.Height = 100;
            this.lblCount.Dock = DockStyle.Top;
            this.gridResults.Dock = DockStyle.Fill;
            this.lstLogs.Dock = DockStyle.Bottom;
            this.lstLogs.Height = 150;
            this.Controls.Add(this.gridResults);
            this.Controls.Add(this.lstLogs);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.txtTargets);
            this.Controls.Add(this.btnSettings);
        }
    }
}
