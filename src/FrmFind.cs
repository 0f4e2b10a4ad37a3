using System.Windows.Forms;
using PrinoVex.Gadgets;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI
{
    #region Class FrmFind
    /// <summary>
    /// The Find dialog; FrmMain docks a FindUserControl into panel_Main.
    /// </summary>
    public class FrmFind : Form
    {
        internal System.Windows.Forms.Panel panel_Main;

        public FrmFind()
        {
            InitializeComponent();
            // Run ReadConfigFile before building this form. Otherwise Title is null and the
            // caption reads " - Find".
            this.Text = ConfigurationManager.Title + " - Find";
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel_Main = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Name = "panel_Main";
            // 
            // FrmFind
            // 
            this.ClientSize = new System.Drawing.Size(360, 220);
            this.Controls.Add(this.panel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
