using System.Drawing;
using System.Windows.Forms;
using PrinoVex.Gadgets;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI
{
    #region Class Splash
    /// <summary>
    /// The window shown while the program starts.
    /// </summary>
    public class Splash : Form
    {
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label_Brand;

        public Splash()
        {
            InitializeComponent();
            // The title label shows the title and the version joined by one space.
            label_Title.Text = ConfigurationManager.Title + " " + ConfigurationManager.AppVersion;
            label_Brand.Text = ConfigurationManager.Brand;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The brand label takes the bottom 40 pixels and the title fills the rest of the 400 by
        /// 200 window.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Title = new System.Windows.Forms.Label();
            this.label_Brand = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Title.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label_Title.Name = "label_Title";
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Brand
            // 
            this.label_Brand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Brand.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label_Brand.Name = "label_Brand";
            this.label_Brand.Size = new System.Drawing.Size(400, 40);
            this.label_Brand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Splash
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_Brand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
