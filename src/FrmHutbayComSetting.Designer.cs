using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmHutbayComSetting
    {
        private PropertyGrid propertyGrid;

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.SelectedObject = this.Settings;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.propertyGrid);
            this.Text = "Settings";
        }
    }
}
