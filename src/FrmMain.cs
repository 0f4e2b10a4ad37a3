using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using log4net;
using System.Drawing;
using PrinoVex.Gadgets;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Data;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI
{
    #region Class FrmMain
    public partial class FrmMain : Form
    {
        #region Data Members

        internal static ILog m_objLogFile = LogManager.GetLogger("OST Finder");

        /// <summary>
        /// Host names checked in the tree, each held at most once, in the order they were checked.
        /// FindOst searches them in this order.
        /// </summary>
        internal ArrayList m_ArrLstSelectedHosts;


        internal string m_strUserName;
        internal string m_strPassword;
        internal string m_strDomain;
        internal string m_strDrive;
        internal bool m_blAllDrives;

        private FileFinder m_objFileFinder;
        private ArrayList m_ArrLstHostNames;

        private TreeNode m_objDomainNode;

        private FrmFind m_objFind;

        private BackgroundWorker m_objBckGrndWorker;

        private int m_intFileCnt;
        private int m_intFileCopiedCnt;
        /// <summary>
        /// Set by the Stop button and cleared only when a background run completes.
        /// </summary>
        private bool m_blStopFlg = false;
        /// <summary>
        /// True only from the start of a search until it completes. It tells the shared completion
        /// handler and the status label whether the run was a search or a copy.
        /// </summary>
        private bool m_blFindFlg;

        /// <summary>
        /// Row index in the result grid mapped to the UNC source path of the checked file.
        /// </summary>
        private Hashtable m_HshTblFilesToCopy;

        /// <summary>
        /// The host searched last. UpdateStatusLabel uses it to mark that host as done when the
        /// next one starts.
        /// </summary>
        private string m_strPreMachine;

        /// <summary>
        /// Set when GetDomainHostNames has ended. PopulateTreeView waits for it before it builds the
        /// domain node.
        /// </summary>
        private ManualResetEvent m_objHostNamesRead = new ManualResetEvent(false);
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Find;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Copy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Support;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Help;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Exit;
        private System.Windows.Forms.Panel panel_Header;
        private System.Windows.Forms.Panel panel_TreeView_DataGridView;
        private System.Windows.Forms.DataGridView dataGridView_FileResult;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TreeView treeView_HostNames;
        private System.Windows.Forms.Panel panel_Status;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox_process;
        private System.Windows.Forms.Label label_Searching;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripBtn_CSV;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Buy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.ToolStripButton toolStripBtn_AboutUs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;

        #endregion

        #region Delegates

        /// <summary>
        /// These delegates let the worker thread run UI updates through Invoke.
        /// </summary>
        private delegate void UpdateStatus(string p_objSrchStr);
        private delegate void UpdateGridView(object sender, FileFoundEventArgs e);
        private delegate void MachineNotAccessible(string p_strMachine);
        #endregion

        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public FrmMain()
        {
            m_strUserName = string.Empty;
            m_strPassword = string.Empty;
            m_strDomain = string.Empty;
            m_strDrive = string.Empty;
            m_blAllDrives = true;

            InitializeComponent();

            log4net.Config.XmlConfigurator.Configure();

            m_objFileFinder = new FileFinder();
            m_objFileFinder.FileFound += new FileFinder.OnFileFound(m_objFileFinder_FileFound);


            m_ArrLstHostNames = new System.Collections.ArrayList();
            m_ArrLstSelectedHosts = new System.Collections.ArrayList();
            m_HshTblFilesToCopy = new Hashtable();

            // Without a network or without a domain, the host list holds only the local machine.
            // PopulateTreeView depends on that single entry.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                m_strDomain = m_objFileFinder.GetCurrentDomainName();

                if (!string.IsNullOrEmpty(m_strDomain))
                {
                    System.Threading.ThreadPool.SetMaxThreads(1, 1);
                    // The domain host list is filled on a thread-pool thread, so the domain lookup
                    // does not run on the UI thread. It runs beside the splash, and PopulateTreeView
                    // waits for it to end.
                    System.Threading.ThreadPool.QueueUserWorkItem(
     new WaitCallback(GetDomainHostNames));

                }
                else
                {
                    m_ArrLstHostNames.Add(Environment.MachineName);
                }
            }
            else
            {
                m_objLogFile.Debug(" Network is not available");
                m_ArrLstHostNames.Add(Environment.MachineName);
            }


            doSplash();

            PopulateTreeView();


        }
        #endregion

        #region doSplash

        private void doSplash()
        {
            try
            {
                Splash objSplash = new Splash();
                objSplash.Show(); objSplash.Opacity = 1.00;
                {
                    objSplash.Update();
                    // Blocks the UI thread for two seconds while the splash is shown. The
                    // constructor calls this before PopulateTreeView, so the tree is built after
                    // the wait.
                    System.Threading.Thread.Sleep(2000);
                }
                objSplash.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }
        }

        #endregion

        #region GetDomainHostNames

        /// <summary>
        /// Returns the list of host's in the domain.
        /// </summary>
        private void GetDomainHostNames(Object param)
        {
            try
            {
                m_ArrLstHostNames = m_objFileFinder.GetHostNamesInCurrentDomain();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : GetDomainHostNames");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.Message);
                // As without a domain, the local machine can still be searched.
                m_ArrLstHostNames.Add(Environment.MachineName);
            }
            finally
            {
                m_objHostNamesRead.Set();
            }
        }

        #endregion

        #region PopulateTreeView
        /// <summary>
        /// Populates treeview.
        /// </summary>
        private void PopulateTreeView()
        {
            try
            {
                if (!string.IsNullOrEmpty(m_strDomain))
                {

                    // The upper-cased domain name is the text that treeView_HostNames_AfterCheck
                    // uses to recognise the root node.
                    m_objDomainNode = new TreeNode(m_strDomain.ToUpper());
                    m_objDomainNode.ImageIndex = 0;

                    m_objHostNamesRead.WaitOne();
                    foreach (string strHostName in m_ArrLstHostNames)
                    {
                        m_objDomainNode.Nodes.Add(strHostName, strHostName, 4);
                    }
                    treeView_HostNames.Nodes.Add(m_objDomainNode);

                    m_objDomainNode.ExpandAll();

                }
                else
                {
                    // Without a domain, the constructor always puts exactly the local machine name
                    // at index 0.
                    treeView_HostNames.Nodes.Add(m_ArrLstHostNames[0].ToString(), m_ArrLstHostNames[0].ToString(), 4);
                }
                treeView_HostNames.Sort();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : PopulateTreeView");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.Message);
            }
        }

        #endregion

        #region treeView_HostNames_AfterCheck
        /// <summary>
        /// checkes the machine's name and updates the list. 
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> TreeViewnevtarams </param>
        private void treeView_HostNames_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(m_strDomain))
                {
                    // The root node is recognised by its text, which PopulateTreeView sets to the
                    // upper-cased domain name.
                    if (e.Node.Text == treeView_HostNames.Nodes[0].Text)
                    {
                        if (e.Node.Checked)
                        {
                            // Setting Checked in code raises AfterCheck for each child. Those
                            // nested calls add every host to m_ArrLstSelectedHosts, so this loop
                            // only has to set the check mark and image.
                            foreach (TreeNode node in treeView_HostNames.Nodes[0].Nodes)
                            {
                                node.Checked = true;
                                node.ImageIndex = 1;
                            }
                        }
                        else if (!e.Node.Checked)
                        {
                            foreach (TreeNode node in treeView_HostNames.Nodes[0].Nodes)
                            {
                                node.Checked = false;
                                node.ImageIndex = 4;
                                // Removes the host here as well, so the list is cleared even
                                // though each child's own AfterCheck also removes it.
                                m_ArrLstSelectedHosts.Remove(node.Text);
                            }
                        }
                    }
                    else
                    {
                        if (e.Node.Checked)
                        {
                            e.Node.ImageIndex = 1;
                            // The Contains guard keeps each host in the selection list at most
                            // once, so FindOst searches each host only once per run.
                            if (!m_ArrLstSelectedHosts.Contains(e.Node.Text))
                            {
                                m_ArrLstSelectedHosts.Add(e.Node.Text);
                            }
                        }
                        else if (!e.Node.Checked)
                        {
                            e.Node.ImageIndex = 4;
                            m_ArrLstSelectedHosts.Remove(e.Node.Text);
                        }
                    }
                }
                else
                {
                    if (e.Node.Checked)
                    {
                        if (!m_ArrLstSelectedHosts.Contains(e.Node.Text))
                        {
                            m_ArrLstSelectedHosts.Add(e.Node.Text);
                        }
                    }
                    else
                    {
                        m_ArrLstSelectedHosts.Remove(e.Node.Text);
                    }
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : treeView_HostNames_AfterCheck");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);

            }
        }


        #endregion

        #region toolStripBtn_Find_Click
        /// <summary>
        /// Starts the search operation.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArgs </param>
        private void toolStripBtn_Find_Click(object sender, EventArgs e)
        {
            try
            {
                // CSV export stays off from here until the search completes, and the completion
                // handler enables it again.
                toolStripBtn_CSV.Enabled = false;

                if (m_ArrLstSelectedHosts.Count == 0)
                {
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title, Messages.SELECT_MACHINE, Choice.OK, IconType.INFORMATION);
                    return;
                }

               
                FindUserControl f_objFndUsrCntrl = new FindUserControl();
                f_objFndUsrCntrl.OkBtnClickEvt += new FindUserControl.OnOkBtnClick(f_objFndUsrCntrl_OkBtnClickEvt);
                f_objFndUsrCntrl.CancelBtnClickEvt += new FindUserControl.OnCancelClick(f_objFndUsrCntrl_CancelBtnClickEvt);
                f_objFndUsrCntrl.Dock = DockStyle.Fill;

                if (m_objFind == null)
                {
                    m_objFind = new FrmFind();
                }
                m_objFind.panel_Main.Controls.Add(f_objFndUsrCntrl);
                m_objFind.ShowDialog();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Find_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region f_objFndUsrCntrl_OkBtnClickEvt
        /// <summary>
        /// Starts the background worker thread for Search operation.
        /// </summary>
        /// <param name="p_objFindUsrCntrl"> FindUserControl </param>
        private void f_objFndUsrCntrl_OkBtnClickEvt(FindUserControl p_objFindUsrCntrl)
        {
            try
            {
                m_strUserName = p_objFindUsrCntrl.m_strUserName;
                m_strPassword = p_objFindUsrCntrl.m_strPassword;
                m_strDrive = p_objFindUsrCntrl.m_strDrive;
                m_blAllDrives = p_objFindUsrCntrl.m_blAllDrive;

                m_objFind.Close();
                m_objFind.Dispose();
                m_objFind = null;

                // A stop request stays set until the completion handler resets it. While it is
                // set, no new search starts.
                if (m_blStopFlg)
                {
                    return;
                }
                if (m_objBckGrndWorker == null)
                {
                    m_objBckGrndWorker = new BackgroundWorker();
                }

                m_objBckGrndWorker.WorkerSupportsCancellation = true;
                m_objBckGrndWorker.DoWork += new DoWorkEventHandler(FindOst);
                m_objBckGrndWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(f_objBckGrndWorker_RunWorkerCompleted);

                m_objBckGrndWorker.RunWorkerAsync();

                if (m_blStopFlg)
                {
                    return;
                }
                m_blFindFlg = true;
                pictureBox_process.Visible = true;
                label_Searching.Visible = true;
                label1.Visible = true;
                label2.Visible = true;
                label2.Text = "0";

                toolStripBtn_Stop.Enabled = true;
                toolStripBtn_Find.Enabled = false;
                toolStripBtn_Copy.Enabled = false;
                toolStripBtn_AboutUs.Enabled = false;
                toolStripBtn_Buy.Enabled = false;
                toolStripBtn_CSV.Enabled = false;
                toolStripBtn_Exit.Enabled = false;
                toolStripBtn_Help.Enabled = false;
                toolStripBtn_Support.Enabled = false;

                // The selection table is cleared together with the grid rows, so no key can point
                // at a row from an earlier result.
                m_HshTblFilesToCopy.Clear();

                dataGridView_FileResult.Rows.Clear();

                treeView_HostNames.Enabled = false;


            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : f_objFndUsrCntrl_OkBtnClickEvt");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);

            }
        }

        #endregion

        #region f_objFndUsrCntrl_CancelBtnClickEvt
        /// <summary>
        /// Cancels find operation.
        /// </summary>
        private void f_objFndUsrCntrl_CancelBtnClickEvt()
        {
            try
            {
                m_objFind.Close();
                m_objFind.Dispose();
                m_objFind = null;

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : f_objFndUsrCntrl_CancelBtnClickEvt");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);

            }
        }

        #endregion

        #region FindOst
        /// <summary>
        /// Searches for the mail store files in the network and local machines.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> DoWorkEventArgs </param>
        private void FindOst(object sender, DoWorkEventArgs e)
        {
            string strMcNam = string.Empty;
            UpdateStatus f_objUpdateStatus = new UpdateStatus(UpdateStatusLabel);

            ArrayList ArrLstDrives = new ArrayList();
            int timeout = 10;
            PingReply reply = null;
            string strStatus = null;

            // The count is reset on the worker thread and increased only on the UI thread in
            // m_objFileFinder_FileFound. The completion handler reads it after the worker has
            // finished.
            m_intFileCnt = 0;
            try
            {
                // With a single chosen drive, the same one-entry list is used for every host. With
                // all drives, the list is replaced per host by the drives found on that machine.
                if (!m_blAllDrives)
                {
                    ArrLstDrives.Add(m_strDrive);
                }

                foreach (string strHost in m_ArrLstSelectedHosts)
                {
                    strMcNam = strHost;

                    // The stop flag is checked before each host and after each Search, so stopping
                    // takes effect between hosts or after FileFinder.StopSearch ends the current
                    // search.
                    if (m_blStopFlg)
                    {
                        return;
                    }
                    // Invoke is synchronous, so the worker waits here until the tree and label are
                    // updated on the UI thread.
                    this.Invoke(f_objUpdateStatus, strMcNam);

                    try
                    {
                        using (Ping pingSender = new Ping())
                        {
                            // The ping timeout is in milliseconds, so a host that does not answer
                            // within 10 ms counts as not accessible and is skipped.
                            reply = pingSender.Send(strMcNam, timeout);
                        }
                        strStatus = reply.Status.ToString();
                    }
                    catch (Exception)
                    {
                        m_objLogFile.Debug(" Machine is either off or not accesible :" + strMcNam);
                        MachineNotAccessible f_objMachineNotAccessible = new MachineNotAccessible(DisplayMsgMcNtAcc);
                        this.Invoke(f_objMachineNotAccessible, strMcNam);
                        continue;
                    }
                    if (strStatus.ToUpper() != "SUCCESS")
                    {
                        MachineNotAccessible f_objMachineNotAccessible = new MachineNotAccessible(DisplayMsgMcNtAcc);
                        this.Invoke(f_objMachineNotAccessible, strMcNam);
                    }
                    else
                    {
                        if (m_blAllDrives)
                        {
                            ArrLstDrives.Clear();

                            if (m_blStopFlg)
                            {
                                return;
                            }
                            ArrLstDrives = m_objFileFinder.GetDriveListOnRemoteMachine(strMcNam.ToUpper(), m_strUserName, m_strPassword);

                        }

                        try
                        {
                            // The host is searched as Local when its name matches this machine's
                            // name, ignoring case, and as Network otherwise.
                            if (Environment.MachineName.ToUpper() == strHost.ToUpper())
                            {
                                m_objFileFinder.Search(FileFinder.MachineType.Local, strMcNam.ToUpper(), m_strUserName, m_strPassword, "MSF", ArrLstDrives);

                                if (m_blStopFlg)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                m_objFileFinder.Search(FileFinder.MachineType.Network, strMcNam.ToUpper(), m_strUserName, m_strPassword, "MSF", ArrLstDrives);

                                if (m_blStopFlg)
                                {
                                    return;
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error(" Class : FrmMain, Fun : f_objFndUsrCntrl_OkBtnClickEvt");
                            m_objLogFile.Error(" " + ex.Message);
                            m_objLogFile.Error(" " + ex.StackTrace);
                        }
                    }


                }
                // Reports the last host a second time. UpdateStatusLabel then moves that host from
                // the in-progress image to the finished image, because the current and previous
                // names are the same.
                this.Invoke(f_objUpdateStatus, strMcNam);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : FindOst");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region DisplayMsgMcNtAcc
        /// <summary>
        /// Displays the message box if machine is not accessible.
        /// </summary>
        /// <param name="p_strMachine"> string </param>
        private void DisplayMsgMcNtAcc(string p_strMachine)
        {
            try
            {
                Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title, p_strMachine
                + " " + Messages.MACHINE_NOT_ACCESSIBLE, Choice.OK, IconType.ERROR);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain , Fun : DisplayMsgMcNtAcc");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region f_objBckGrndWorker_RunWorkerCompleted
        /// <summary>
        /// Performs actions when search operation is completed
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> RunWorkerCompletedEventArgs </param>
        private void f_objBckGrndWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                pictureBox_process.Visible = false;
                toolStripBtn_Stop.Enabled = false;
                toolStripBtn_Find.Enabled = true;
                // Copy and CSV are enabled even when nothing was found. Copy then stops at its
                // empty-selection check.
                toolStripBtn_Copy.Enabled = true;
                toolStripBtn_CSV.Enabled = true;
                toolStripBtn_AboutUs.Enabled = true;
                toolStripBtn_Buy.Enabled = true;
                toolStripBtn_Exit.Enabled = true;
                toolStripBtn_Help.Enabled = true;
                toolStripBtn_Support.Enabled = true;
                treeView_HostNames.Enabled = true;
                dataGridView_FileResult.Enabled = true;

                // One completion handler serves both search and copy. m_blFindFlg is set only when
                // a search starts, so false here means a copy finished. The stop flag is reset
                // here, so the next Find or Copy can start.
                if (m_blStopFlg)
                {
                    m_blStopFlg = false;
                    if (m_blFindFlg)
                    {
                        label_Searching.Text = "Search stopped";
                    }
                    else
                    {
                        label_Searching.Text = "Copy stopped";
                    }
                }
                else if (m_blFindFlg)
                {
                    label_Searching.Text = "Search finished";
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title, Messages.SEARCH_COMPLETE + Environment.NewLine + "Number of files found : " + m_intFileCnt, Choice.OK, IconType.INFORMATION);
                }
                else
                {
                    label_Searching.Text = "Copy finished";
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title, Messages.COPY_COMPLETE + Environment.NewLine + "Number of files copied :" + m_intFileCopiedCnt, Choice.OK, IconType.INFORMATION);
                }

                m_blFindFlg = false;
                // The worker is dropped after each run, so the next Find or Copy creates a new one
                // with a single set of handlers.
                m_objBckGrndWorker.Dispose();
                m_objBckGrndWorker = null;

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : f_objBckGrndWorker_RunWorkerCompleted");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region m_objFileFinder_FileFound
        /// <summary>
        /// Handles File found event. Add the record to gridview control.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> FileFoundEventargs </param>
        private void m_objFileFinder_FileFound(object sender, FileFoundEventArgs e)
        {
            try
            {
                // File names that contain a dot return here before any marshalling, so they never
                // reach the grid or the file count.
                if (e.FileName.Contains("."))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(ex.Message);
                m_objLogFile.Error(ex.StackTrace);
            }
            

            if (dataGridView_FileResult.InvokeRequired)
            {
               
                try{
                    UpdateGridView f_objUpdateGridView = new UpdateGridView(m_objFileFinder_FileFound);
                    this.Invoke(f_objUpdateGridView, new object[] { sender, e });
                 }
                    catch (Exception ex)
                {
                    m_objLogFile.Error(ex.Message);
                    m_objLogFile.Error(ex.StackTrace);
                }
            }
            try
            {
                // When the event comes in on a background thread, the Invoke above has already
                // added the row on the UI thread. This return stops the original call from adding
                // it a second time. A call that is already on the UI thread is not a background
                // thread and goes on.
                if (Thread.CurrentThread.IsBackground)
                        return;
                label_Searching.Text = "Searching " + e.MachineName;

                dataGridView_FileResult.Refresh();

                DataGridViewRow ObjDgvRow = new DataGridViewRow();

                ObjDgvRow.CreateCells(dataGridView_FileResult);
                // The cell order is checkbox, machine, file name, path, size. CellClick reads
                // Cells[1] and Cells[3], and the CSV export skips Cells[0], so all of them depend
                // on this order.
                ObjDgvRow.Cells[0].Value = false;
                ObjDgvRow.Cells[1].Value = e.MachineName;
                ObjDgvRow.Cells[2].Value = e.FileName;
                ObjDgvRow.Cells[3].Value = e.FilePath;
                ObjDgvRow.Cells[4].Value = e.FileSize;
                if (dataGridView_FileResult.Rows.Contains(ObjDgvRow))
                {
                    return;
                }

                dataGridView_FileResult.Rows.Add(ObjDgvRow);
                m_intFileCnt++;
                label2.Text = m_intFileCnt.ToString();

            }

            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : m_objFileFinder_FileFound");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region toolStripBtn_Stop_Click
        /// <summary>
        /// Stops background operation.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArg's </param>
        private void toolStripBtn_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_blFindFlg)
                {
                    if (DialogResult.No == Util.ShowAlert(ConfigurationManager.Brand,
                        ConfigurationManager.Title, Messages.STOP_SEARCH, Choice.YESNO,
                        IconType.QUESTION))
                    {
                        return;
                    }
                }
                else if (DialogResult.No == Util.ShowAlert(ConfigurationManager.Brand,
                        ConfigurationManager.Title, Messages.STOP_COPY, Choice.YESNO,
                        IconType.QUESTION))
                {
                    return;
                }

                // The run may have completed while the question was open. Its completion handler
                // has then dropped the worker, and a flag set now would never be reset.
                if (m_objBckGrndWorker == null)
                {
                    return;
                }

                // For a copy, only this flag is set. The copy loop reads it before each file, so
                // the file already being copied finishes first.
                m_blStopFlg = true;
                label_Searching.Text = "Stopping...";
                toolStripBtn_Stop.Enabled = false;

                // A search also gets StopSearch, so the search running inside FileFinder ends
                // without waiting for FindOst's next flag check.
                if (m_blFindFlg)
                {
                    m_objFileFinder.StopSearch();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Stop_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region UpdateStatusLabel
        /// <summary>
        /// sets label and picturebox.
        /// </summary>
        /// <param name="p_strStatus"> string </param>
        private void UpdateStatusLabel(string p_strStatus)
        {
            try
            {

                if (m_blFindFlg)
                {
                    if (!string.IsNullOrEmpty(m_strPreMachine))
                    {
                        // Host nodes are found by key. PopulateTreeView adds each host with its name
                        // as the key, under the domain node or, without a domain, at the top.
                        treeView_HostNames.Nodes.Find(p_strStatus, true)[0].ImageIndex = 2;
                        treeView_HostNames.Nodes.Find(m_strPreMachine, true)[0].ImageIndex = 3;
                        // Remembers the host now being searched, so the next call can mark it as
                        // done.
                        m_strPreMachine = p_strStatus;
                        label_Searching.Text = "Searching " + p_strStatus;

                    }
                    else
                    {
                        treeView_HostNames.Nodes.Find(p_strStatus, true)[0].ImageIndex = 2;
                        m_strPreMachine = p_strStatus;
                    }
                }
                else
                {
                    label_Searching.Text = "Copying " + p_strStatus;

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : UpdateStatusLabel");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region toolStripBtn_Copy_Click
        /// <summary>
        /// Copy's the checked files to a speccified location.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArg's </param>
        private void toolStripBtn_Copy_Click(object sender, EventArgs e)
        {
            try
            {

                // The demo edition is refused before the selection is checked, so it never reaches
                // the folder dialog.
                if (!Util.IsFullVersion())
                {
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title, Messages.PURCHASE_FULL_VERSION,
                         Choice.OK, IconType.INFORMATION);
                    return;
                }

                // Count is zero when no row has been clicked since the last search, because the
                // table is cleared when a search starts.
                if (m_HshTblFilesToCopy.Count == 0)
                {
                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title, Messages.SELECT_FILES_TO_COPY,
                         Choice.OK, IconType.INFORMATION);
                    return;
                }

                FolderBrowserDialog objFldBrwsr = new FolderBrowserDialog();

                if (objFldBrwsr.ShowDialog() == DialogResult.OK)
                {
                    string strPath = objFldBrwsr.SelectedPath;

                    if (m_objBckGrndWorker != null)
                    {
                        if (m_objBckGrndWorker.CancellationPending)
                            m_objBckGrndWorker.CancelAsync();
                        m_objBckGrndWorker.Dispose();
                        m_objBckGrndWorker = null;
                    }

                    m_objBckGrndWorker = new BackgroundWorker();

                    m_objBckGrndWorker.DoWork += new DoWorkEventHandler(m_objBckGrndWorker_Copy);
                    m_objBckGrndWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(f_objBckGrndWorker_RunWorkerCompleted);

                    m_objBckGrndWorker.WorkerSupportsCancellation = true;
                    m_objBckGrndWorker.RunWorkerAsync(strPath);

                    label_Searching.Text = "Copying";
                    toolStripBtn_Find.Enabled = false;
                    toolStripBtn_Stop.Enabled = true;
                    toolStripBtn_Copy.Enabled = false;
                    toolStripBtn_AboutUs.Enabled = false;
                    toolStripBtn_Buy.Enabled = false;
                    toolStripBtn_CSV.Enabled = false;
                    toolStripBtn_Exit.Enabled = false;
                    toolStripBtn_Help.Enabled = false;
                    toolStripBtn_Support.Enabled = false;
                    pictureBox_process.Visible = true;
                    treeView_HostNames.Enabled = false;
                    dataGridView_FileResult.Enabled = false;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Copy_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region m_objBckGrndWorker_Copy

        /// <summary>
        /// Background worker thread to copy the selected files.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArg's </param>
        private void m_objBckGrndWorker_Copy(object sender, DoWorkEventArgs e)
        {
            m_intFileCopiedCnt = 0;

            string strPath = string.Empty;
            string strFilenam = string.Empty;
            string strMcName = string.Empty;
            string strTemp = string.Empty;

            UpdateStatus f_objUpdateStatus = new UpdateStatus(UpdateStatusLabel);
            try
            {
                // The whole copy loop runs under the credentials from the last Find dialog and the
                // current domain. Before any search, all three are empty strings.
                using (Impersonator objImpersonator = new Impersonator(m_strUserName, m_strDomain, m_strPassword))
                {
                    foreach (string srcFileName in m_HshTblFilesToCopy.Values)
                    {

                        // A failure on one file is logged and the loop goes on, so
                        // m_intFileCopiedCnt counts only files copied successfully.
                        try
                        {
                            if (m_blStopFlg)
                            {
                                return;
                            }

                            // Each value is a UNC-style path built in
                            // dataGridView_FileResult_CellClick. Only the part from the last
                            // backslash goes to the status label, so the label shows "Copying
                            // \Inbox" for "\\PC1\C:\Mail\Local Folders\Inbox".
                            this.Invoke(f_objUpdateStatus, srcFileName.Substring(srcFileName.LastIndexOf('\\')));


                            strFilenam = srcFileName;

                            // Remove the last part: TestFile.txt

                            strPath = strFilenam.Remove(strFilenam.LastIndexOf('\\'));

                            // Now get the machine name and the folder path, without the drive colon,
                            // and append them to the destination path.

                            strMcName = strPath.Substring(1).Replace(":", "");

                            // The destination folder is the chosen folder plus the source's machine
                            // and folder. For example "D:\Backup" + "\PC1\C\Mail\Local Folders" gives
                            // "D:\Backup\PC1\C\Mail\Local Folders", so stores of the same name from
                            // different machines or profiles do not land on the same target.
                            strTemp = e.Argument.ToString() + strMcName;

                            if (!System.IO.Directory.Exists(strTemp))
                            {
                                System.IO.Directory.CreateDirectory(strTemp);
                            }

                            // Appends the file name with its leading backslash, for example
                            // "D:\Backup\PC1\C\Mail\Local Folders" + "\Inbox".
                            strTemp += strFilenam.Substring(strFilenam.LastIndexOf("\\"));
                            // The drive colon becomes '$' only in the source path, giving the
                            // administrative share form. For example "\\PC1\C:\Mail\Local
                            // Folders\Inbox" becomes "\\PC1\C$\Mail\Local Folders\Inbox". The
                            // destination in strTemp was built before this from the unchanged
                            // path, so it keeps its own drive letter.
                            strFilenam = strFilenam.Replace(':', '$');

                            // Copy the file to the destination and
                            // overwrite the destination file if it already exists.
                            System.IO.File.Copy(strFilenam, strTemp, true);

                            m_intFileCopiedCnt++;
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Fatal(" Could not copy " + strFilenam);
                            m_objLogFile.Fatal(" " + ex.Message);
                            m_objLogFile.Fatal(" " + ex.StackTrace);
                        }
                        
                     }

                 }
            }

            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Copy_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region dataGridView_FileResult_CellClick
        /// <summary>
        /// creates hastable to copy files.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArg's </param>
        private void dataGridView_FileResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks are ignored while a search is filling the grid.
                if (m_blFindFlg)
                {
                    return;
                }

                // Selection is keyed by row index, so it stays valid only while the grid rows are
                // not reordered or removed. A new search clears both the grid and this table
                // together. A click on a column header has no row and toggles nothing.
                int intRow = e.RowIndex;
                if (intRow < 0)
                {
                    return;
                }

                if (m_HshTblFilesToCopy.Contains(intRow))
                {
                    dataGridView_FileResult.Rows[intRow].Cells[0].Value = false;
                    m_HshTblFilesToCopy.Remove(intRow);
                }
                else
                {
                    dataGridView_FileResult.Rows[intRow].Cells[0].Value = true;
                    // The key is the grid row index and the value is "\\" + machine + "\" + path
                    // column. For example "PC1" and "C:\Mail\Inbox" give "\\PC1\C:\Mail\Inbox",
                    // which the copy worker later rewrites to the share form. Clicking any cell in
                    // a row toggles that row in or out of the copy set.
                    m_HshTblFilesToCopy.Add(intRow, @"\\" + dataGridView_FileResult.Rows[intRow].Cells[1].Value.ToString()
                        + @"\" + dataGridView_FileResult.Rows[intRow].Cells[3].Value);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : dataGridView_FileResult_CellClick");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }


        }

        #endregion

        #region toolStripBtn_Support_Click
        /// <summary>
        /// Opens online tech support form.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArgs </param>
        private void toolStripBtn_Support_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("IEXPLORE.EXE", ConfigurationManager.OnlineSupportSite);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Support_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region toolStripBtn_Exit_Click
        /// <summary>
        /// Closes the application
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArgs </param>
        private void toolStripBtn_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Exit_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region toolStripBtn_Help_Click
        /// <summary>
        /// Opens help file.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArgs </param>
        private void toolStripBtn_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is looked up next to the executable, not in the current working
                // directory.
                string strHelpFileName = Path.Combine(Application.StartupPath, ConfigurationManager.HelpFile);

                System.Diagnostics.Process.Start(strHelpFileName);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Help_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }


        }

        #endregion

        #region FrmMain_Load
        /// <summary>
        /// Sets the window title and the grid header font.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArgs </param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
               //display as demo version/full version
                if (!Util.IsFullVersion())
                {
                    // The title shows the edition, and the Buy button and its separator are hidden
                    // only in the full edition.
                    this.Text = ConfigurationManager.Title + " " + ConfigurationManager.AppVersion + " (Demo version)";
                }
                else
                    {
                        this.Text = ConfigurationManager.Title + " " + ConfigurationManager.AppVersion + " (Full version)";
                        toolStripBtn_Buy.Visible = false;
                        toolStripSeparator8.Visible = false;
                    }

                //to display the value in bold
                dataGridView_FileResult.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Bold);

                
                
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : FrmMain_Load");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }

        }

        #endregion

        #region toolStripBtn_CSV_Click
        /// <summary>
        /// Saves the result list as a csv file.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArg's </param>
        private void toolStripBtn_CSV_Click(object sender, EventArgs e)
        {
           
            label_Searching.Text = "Saving csv file";

            DataTable objDtTbl = null;

            string strCsvFileNam = string.Empty;

            try
            {
                SaveFileDialog Save = new SaveFileDialog();
               
                Save.AddExtension = true;
                Save.DefaultExt = "CSV";
                Save.Filter = "CSV Files|*.csv";
                Save.RestoreDirectory = true;
                Save.Title = "Save";
                if (Save.ShowDialog() == DialogResult.OK)
                {
                    pictureBox_process.Visible = true;
                    strCsvFileNam = Save.FileName;

                    //convert Datagridview rows to DataTable
                    objDtTbl = new DataTable();

                    //The below blocks convert DataGridView HeaderText to DataTable Columns
                    foreach (DataGridViewColumn item in dataGridView_FileResult.Columns)
                    {
                        //1st column checkbox column is kept as empty.
                        if (item.HeaderText != "")
                        {
                            objDtTbl.Columns.Add(item.HeaderText);
                        }
                       
                    }

                    //To get data from dataGridView to dataTable in cs file
                    int i;
                    // Exactly one column, the checkbox, is left out, so this array has one slot
                    // per DataTable column. That holds only while the checkbox column is the only
                    // one with an empty header.
                    object[] objDataRows = new object[dataGridView_FileResult.Columns.Count - 1];

                    foreach (DataGridViewRow item in dataGridView_FileResult.Rows)
                    {
                        for (i = 0; i < item.Cells.Count - 1; i++)
                            {
                               // Cells are shifted down by one to drop the checkbox value. The
                               // same array is reused for each row, which works because
                               // DataTable.Rows.Add copies the values into the new row.
                               objDataRows[i] = item.Cells[i + 1].Value;
                            }
                            objDtTbl.Rows.Add(objDataRows);
                        }

                    // The CSV gets one column per visible header except the checkbox, and one row
                    // per grid row.
                    Util.CreateCSVFile(objDtTbl, strCsvFileNam, true);

                    label_Searching.Text = "Saving csv file";
                    pictureBox_process.Visible = false;

                    Util.ShowAlert(ConfigurationManager.Brand, ConfigurationManager.Title,
                            Messages.SAVE_AS_CSV_SUCCESSFULL, Choice.OK, IconType.INFORMATION);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_CSV_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion

        #region FrmMain_FormClosing

        /// <summary>
        /// to show mesage when user trys to close the application
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> FormClosingEventsArgs </param>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The confirmation is asked on every close, including from the Exit button.
                // Answering No keeps the form open.
                if (DialogResult.No == Util.ShowAlert(ConfigurationManager.Title,
                  Messages.CLOSE_CONFIRM, Choice.YESNO))
                {
                    e.Cancel = true;
                  return;
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_CSV_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }

        }

        #endregion

        #region toolStripBtn_Buy_Click
        /// <summary>
        /// Buy the full version.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArgs </param>
        void toolStripBtn_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("IEXPLORE.EXE", ConfigurationManager.BuyOnlineSite);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FrmMain, Fun : toolStripBtn_Support_Click");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }
        #endregion

        #region toolStripBtn_AboutUs_Click
        /// <summary>
        /// Opens AboutUs window.
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> EventArgs </param>
        void toolStripBtn_AboutUs_Click(object sender, EventArgs e)
        {
            try
            {
                Util.ShowAboutUs(ConfigurationManager.CompanyName, ConfigurationManager.Title, ConfigurationManager.AppVersion, ConfigurationManager.OnlineSupportSite);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(ex.Message);
                m_objLogFile.Error(ex.StackTrace);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
