namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI
{
    partial class FrmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Header = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripBtn_Find = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_CSV = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Support = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Help = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_AboutUs = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Buy = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.panel_TreeView_DataGridView = new System.Windows.Forms.Panel();
            this.dataGridView_FileResult = new System.Windows.Forms.DataGridView();
            this.SelectFile = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MachineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.treeView_HostNames = new System.Windows.Forms.TreeView();
            this.panel_Status = new System.Windows.Forms.Panel();
            this.pictureBox_process = new System.Windows.Forms.PictureBox();
            this.label_Searching = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Header.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel_TreeView_DataGridView.SuspendLayout();
            this.panel_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FileResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_process)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_Header, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_TreeView_DataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_Status, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 561);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_Header
            // 
            this.panel_Header.Controls.Add(this.label3);
            this.panel_Header.Controls.Add(this.toolStrip);
            this.panel_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Header.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Header.Name = "panel_Header";
            this.panel_Header.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.label3.Text = "Check the machines to search, then click Find.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtn_Find,
            this.toolStripSeparator1,
            this.toolStripBtn_Stop,
            this.toolStripSeparator2,
            this.toolStripBtn_Copy,
            this.toolStripSeparator3,
            this.toolStripBtn_CSV,
            this.toolStripSeparator4,
            this.toolStripBtn_Support,
            this.toolStripSeparator5,
            this.toolStripBtn_Help,
            this.toolStripSeparator6,
            this.toolStripBtn_AboutUs,
            this.toolStripSeparator7,
            this.toolStripBtn_Buy,
            this.toolStripSeparator8,
            this.toolStripBtn_Exit,
            this.toolStripSeparator9});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.TabIndex = 0;
            // 
            // toolStripBtn_Find
            // 
            this.toolStripBtn_Find.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Find.Name = "toolStripBtn_Find";
            this.toolStripBtn_Find.Text = "Find";
            this.toolStripBtn_Find.Click += new System.EventHandler(this.toolStripBtn_Find_Click);
            // 
            // toolStripBtn_Stop
            // 
            this.toolStripBtn_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Stop.Enabled = false;
            this.toolStripBtn_Stop.Name = "toolStripBtn_Stop";
            this.toolStripBtn_Stop.Text = "Stop";
            this.toolStripBtn_Stop.Click += new System.EventHandler(this.toolStripBtn_Stop_Click);
            // 
            // toolStripBtn_Copy
            // 
            this.toolStripBtn_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Copy.Name = "toolStripBtn_Copy";
            this.toolStripBtn_Copy.Text = "Copy";
            this.toolStripBtn_Copy.Click += new System.EventHandler(this.toolStripBtn_Copy_Click);
            // 
            // toolStripBtn_CSV
            // 
            this.toolStripBtn_CSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_CSV.Name = "toolStripBtn_CSV";
            this.toolStripBtn_CSV.Text = "Save as CSV";
            this.toolStripBtn_CSV.Click += new System.EventHandler(this.toolStripBtn_CSV_Click);
            // 
            // toolStripBtn_Support
            // 
            this.toolStripBtn_Support.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Support.Name = "toolStripBtn_Support";
            this.toolStripBtn_Support.Text = "Support";
            this.toolStripBtn_Support.Click += new System.EventHandler(this.toolStripBtn_Support_Click);
            // 
            // toolStripBtn_Help
            // 
            this.toolStripBtn_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Help.Name = "toolStripBtn_Help";
            this.toolStripBtn_Help.Text = "Help";
            this.toolStripBtn_Help.Click += new System.EventHandler(this.toolStripBtn_Help_Click);
            // 
            // toolStripBtn_AboutUs
            // 
            this.toolStripBtn_AboutUs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_AboutUs.Name = "toolStripBtn_AboutUs";
            this.toolStripBtn_AboutUs.Text = "About Us";
            this.toolStripBtn_AboutUs.Click += new System.EventHandler(this.toolStripBtn_AboutUs_Click);
            // 
            // toolStripBtn_Buy
            // 
            this.toolStripBtn_Buy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Buy.Name = "toolStripBtn_Buy";
            this.toolStripBtn_Buy.Text = "Buy Now";
            this.toolStripBtn_Buy.Click += new System.EventHandler(this.toolStripBtn_Buy_Click);
            // 
            // toolStripBtn_Exit
            // 
            this.toolStripBtn_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Exit.Name = "toolStripBtn_Exit";
            this.toolStripBtn_Exit.Text = "Exit";
            this.toolStripBtn_Exit.Click += new System.EventHandler(this.toolStripBtn_Exit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // panel_TreeView_DataGridView
            // 
            this.panel_TreeView_DataGridView.Controls.Add(this.dataGridView_FileResult);
            this.panel_TreeView_DataGridView.Controls.Add(this.splitter1);
            this.panel_TreeView_DataGridView.Controls.Add(this.treeView_HostNames);
            this.panel_TreeView_DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TreeView_DataGridView.Name = "panel_TreeView_DataGridView";
            this.panel_TreeView_DataGridView.TabIndex = 1;
            // 
            // dataGridView_FileResult
            // 
            this.dataGridView_FileResult.AllowUserToAddRows = false;
            this.dataGridView_FileResult.AllowUserToDeleteRows = false;
            this.dataGridView_FileResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_FileResult.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_FileResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_FileResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFile,
            this.MachineName,
            this.FileName,
            this.FilePath,
            this.FileSize});
            this.dataGridView_FileResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_FileResult.MultiSelect = false;
            this.dataGridView_FileResult.Name = "dataGridView_FileResult";
            this.dataGridView_FileResult.ReadOnly = true;
            this.dataGridView_FileResult.RowHeadersVisible = false;
            this.dataGridView_FileResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_FileResult.TabIndex = 2;
            this.dataGridView_FileResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_FileResult_CellClick);
            // 
            // SelectFile
            // 
            // The empty header keeps this column out of the CSV export.
            this.SelectFile.FillWeight = 10F;
            this.SelectFile.HeaderText = "";
            this.SelectFile.Name = "SelectFile";
            this.SelectFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MachineName
            // 
            this.MachineName.FillWeight = 25F;
            this.MachineName.HeaderText = "Machine Name";
            this.MachineName.Name = "MachineName";
            this.MachineName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileName
            // 
            this.FileName.FillWeight = 25F;
            this.FileName.HeaderText = "File Name";
            this.FileName.Name = "FileName";
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FilePath
            // 
            this.FilePath.FillWeight = 60F;
            this.FilePath.HeaderText = "File Path";
            this.FilePath.Name = "FilePath";
            this.FilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileSize
            // 
            this.FileSize.FillWeight = 20F;
            this.FileSize.HeaderText = "File Size (bytes)";
            this.FileSize.Name = "FileSize";
            this.FileSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // splitter1
            // 
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // treeView_HostNames
            // 
            this.treeView_HostNames.CheckBoxes = true;
            this.treeView_HostNames.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView_HostNames.ImageIndex = 0;
            this.treeView_HostNames.ImageList = this.imageList1;
            this.treeView_HostNames.Name = "treeView_HostNames";
            this.treeView_HostNames.SelectedImageIndex = 0;
            this.treeView_HostNames.Size = new System.Drawing.Size(220, 475);
            this.treeView_HostNames.TabIndex = 0;
            this.treeView_HostNames.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_HostNames_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The images 0 to 4 (domain, checked, searching, searched, machine) are blank placeholders.
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // panel_Status
            // 
            this.panel_Status.Controls.Add(this.label_Searching);
            this.panel_Status.Controls.Add(this.label1);
            this.panel_Status.Controls.Add(this.label2);
            this.panel_Status.Controls.Add(this.pictureBox_process);
            this.panel_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Status.Name = "panel_Status";
            this.panel_Status.TabIndex = 2;
            // 
            // pictureBox_process
            // 
            this.pictureBox_process.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_process.Name = "pictureBox_process";
            this.pictureBox_process.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_process.TabStop = false;
            this.pictureBox_process.Visible = false;
            // 
            // label_Searching
            // 
            this.label_Searching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Searching.Name = "label_Searching";
            this.label_Searching.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Searching.Visible = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 24);
            this.label1.Text = "Files found :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Right;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_Header.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_TreeView_DataGridView.ResumeLayout(false);
            this.panel_Status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_FileResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_process)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
