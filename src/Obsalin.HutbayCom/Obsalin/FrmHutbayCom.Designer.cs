using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmHutbayCom
    {
        internal TextBox txtTargets;
        private Label lblCount;
        private DataGridView gridResults;
        private ListBox lstLogs;

        private void InitializeComponent()
        {
            this.txtTargets = new TextBox();
            this.lblCount = new Label();
            this.gridResults = new DataGridView();
            this.lstLogs = new ListBox();
            this.txtTargets.Dock = DockStyle.Top;
            this.txtTargets.Multiline = true;
            this.txtTargets.ScrollBars = ScrollBars.Vertical;
            this.txtTargets.Height = 100;
            this.lblCount.Dock = DockStyle.Top;
            this.lblCount.Height = 24;
            this.gridResults.Dock = DockStyle.Fill;
            this.gridResults.ReadOnly = true;
            this.gridResults.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.lstLogs.Dock = DockStyle.Bottom;
            this.lstLogs.Height = 150;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gridResults);
            this.Controls.Add(this.lstLogs);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.txtTargets);
            this.Text = "Hutbay.com";
        }
    }
}
