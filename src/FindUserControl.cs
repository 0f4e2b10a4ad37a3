using System;
using System.Windows.Forms;
using log4net;
using TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI
{
    #region Class FindUserControl
    /// <summary>
    /// Asks for the optional credentials and the drives to search.
    /// </summary>
    public class FindUserControl : UserControl
    {
        #region Data Members

        internal static ILog m_objLogFile = LogManager.GetLogger("OST Finder");

        internal string m_strUserName = string.Empty;
        internal string m_strPassword = string.Empty;
        internal string m_strDrive = string.Empty;
        /// <summary>
        /// True matches the "All drives" radio checked in InitializeComponent, so the fields agree
        /// before OK is first clicked.
        /// </summary>
        internal bool m_blAllDrive = true;

        #endregion

        #region Delegates and Events

        public delegate void OnOkBtnClick(FindUserControl p_objFindUsrCntrl);
        public delegate void OnCancelClick();

        public event OnOkBtnClick OkBtnClickEvt;
        public event OnCancelClick CancelBtnClickEvt;

        #endregion

        #region Controls

        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.RadioButton radioButton_AllDrives;
        private System.Windows.Forms.RadioButton radioButton_Drive;
        private System.Windows.Forms.ComboBox comboBox_Drives;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

        #endregion

        #region Constructor
        /// <summary>
        /// Lists this machine's drives for the one-drive choice.
        /// </summary>
        public FindUserControl()
        {
            InitializeComponent();
            try
            {
                // Passes this machine's name with empty credentials to list local drives. A
                // failure is logged and leaves the list empty; it does not stop the control from
                // being built.
                foreach (string strDrive in new FileFinder().GetDriveListOnRemoteMachine(Environment.MachineName, string.Empty, string.Empty))
                {
                    comboBox_Drives.Items.Add(strDrive);
                }
                // Only select when there are items, because index 0 on an empty list throws.
                if (comboBox_Drives.Items.Count > 0)
                {
                    comboBox_Drives.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FindUserControl, Fun : FindUserControl");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }
        #endregion

        #region button_OK_Click
        /// <summary>
        /// Fills the fields and raises OkBtnClickEvt.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            m_strUserName = textBox_UserName.Text.Trim();
            // The password is kept exactly as typed, because trimming could change it.
            m_strPassword = textBox_Password.Text;
            m_blAllDrive = radioButton_AllDrives.Checked;
            // Convert.ToString(null) gives an empty string. One-drive mode with nothing selected
            // therefore also yields an empty drive, so read m_blAllDrive rather than testing
            // m_strDrive for emptiness.
            m_strDrive = m_blAllDrive ? string.Empty : Convert.ToString(comboBox_Drives.SelectedItem);

            // With no subscriber the event is null, and OK then only fills the fields.
            if (OkBtnClickEvt != null)
            {
                OkBtnClickEvt(this);
            }
        }

        #endregion

        #region button_Cancel_Click
        /// <summary>
        /// Raises CancelBtnClickEvt.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            if (CancelBtnClickEvt != null)
            {
                CancelBtnClickEvt();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_UserName = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.radioButton_AllDrives = new System.Windows.Forms.RadioButton();
            this.radioButton_Drive = new System.Windows.Forms.RadioButton();
            this.comboBox_Drives = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_UserName
            // 
            this.label_UserName.Location = new System.Drawing.Point(15, 18);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(100, 20);
            this.label_UserName.Text = "User name :";
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Location = new System.Drawing.Point(120, 15);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(220, 20);
            this.textBox_UserName.TabIndex = 0;
            // 
            // label_Password
            // 
            this.label_Password.Location = new System.Drawing.Point(15, 50);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(100, 20);
            this.label_Password.Text = "Password :";
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(120, 47);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(220, 20);
            this.textBox_Password.TabIndex = 1;
            // 
            // radioButton_AllDrives
            // 
            this.radioButton_AllDrives.Checked = true;
            this.radioButton_AllDrives.Location = new System.Drawing.Point(15, 85);
            this.radioButton_AllDrives.Name = "radioButton_AllDrives";
            this.radioButton_AllDrives.Size = new System.Drawing.Size(200, 24);
            this.radioButton_AllDrives.TabIndex = 2;
            this.radioButton_AllDrives.Text = "All drives";
            // 
            // radioButton_Drive
            // 
            this.radioButton_Drive.Location = new System.Drawing.Point(15, 115);
            this.radioButton_Drive.Name = "radioButton_Drive";
            this.radioButton_Drive.Size = new System.Drawing.Size(100, 24);
            this.radioButton_Drive.TabIndex = 3;
            this.radioButton_Drive.Text = "Drive :";
            // 
            // comboBox_Drives
            // 
            this.comboBox_Drives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Drives.Location = new System.Drawing.Point(120, 116);
            this.comboBox_Drives.Name = "comboBox_Drives";
            this.comboBox_Drives.Size = new System.Drawing.Size(220, 21);
            this.comboBox_Drives.TabIndex = 4;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(180, 165);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(265, 165);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // FindUserControl
            // 
            this.Controls.Add(this.label_UserName);
            this.Controls.Add(this.textBox_UserName);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.radioButton_AllDrives);
            this.Controls.Add(this.radioButton_Drive);
            this.Controls.Add(this.comboBox_Drives);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Name = "FindUserControl";
            this.Size = new System.Drawing.Size(360, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
    #endregion
}
