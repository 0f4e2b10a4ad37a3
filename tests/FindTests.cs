using System;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI;
using Xunit;

namespace MailStoreFinder.Tests
{
    public class FindTests : IDisposable
    {
        public void Dispose()
        {
            Stores.DeleteAll();
        }

        /// <summary>
        /// Answers the Find dialog: Cancel, or OK with the given folder as the one drive (all
        /// drives when it is null); and each alert with its only or its Yes button, the question to
        /// stop only once the condition holds, when one is given.
        /// </summary>
        private static Ui.Answerer Answer(Func<string> p_objDrive, Func<bool> p_objStopNow = null)
        {
            return new Ui.Answerer((objForm, strText) =>
            {
                if (strText != null)
                {
                    // Any other alert gets OK at once. The stop question is answered only when the
                    // condition allows it.
                    bool blStop = strText.StartsWith(Messages.STOP_SEARCH);
                    if (!blStop || p_objStopNow == null || p_objStopNow())
                    {
                        Ui.Click(objForm, blStop ? "Yes" : "OK");
                    }
                    return;
                }
                FrmFind objFind = objForm as FrmFind;
                if (objFind == null)
                {
                    return;
                }
                string strDrive = p_objDrive();
                // An empty string means Cancel. Null means OK with all drives.
                if (strDrive == string.Empty)
                {
                    Ui.Click(objFind, "Cancel");
                    return;
                }
                if (strDrive != null)
                {
                    Ui.Find<RadioButton>(objFind, r => r.Text == "Drive :").Checked = true;
                    ComboBox objDrives = Ui.Find<ComboBox>(objFind, c => true);
                    // Adds the folder as a drive entry and selects it.
                    objDrives.SelectedIndex = objDrives.Items.Add(strDrive);
                }
                Ui.Click(objFind, "OK");
            });
        }

        [Fact]
        public void FindListsEachStoreOfTheChosenDrive()
        {
            string strRoot = Stores.Create(Stores.NewFolder());
            Ui.Run(() =>
            {
                using (FrmMain objForm = Ui.MainForm())
                {
                    TreeView objTree = Ui.Field<TreeView>(objForm, "treeView_HostNames");
                    ToolStripButton objFind = Ui.Field<ToolStripButton>(objForm, "toolStripBtn_Find");
                    DataGridView objGrid = Ui.Field<DataGridView>(objForm, "dataGridView_FileResult");
                    string strDrive = string.Empty;
                    using (Ui.Answerer objAnswerer = Answer(() => strDrive))
                    {
                        // No machine is checked yet, so this click only gives SELECT_MACHINE.
                        objFind.PerformClick();

                        // A machine that does not answer is reported, and the search goes on.
                        objTree.Nodes.Add("unreachable.invalid", "unreachable.invalid", 4).Checked = true;
                        objTree.Nodes[Environment.MachineName].Checked = true;
                        // The dialog is cancelled here, so no worker is made and Stop stays
                        // disabled.
                        objFind.PerformClick();
                        Assert.False(Ui.Field<ToolStripButton>(objForm, "toolStripBtn_Stop").Enabled);
                        Assert.Null(Ui.Field<object>(objForm, "m_objBckGrndWorker"));

                        strDrive = strRoot;
                        objFind.PerformClick();
                        // Wait for all three alerts and for Find to be enabled again, which marks
                        // the end of the background search.
                        Ui.WaitFor(() => objAnswerer.Alerts.Count == 3 && objFind.Enabled);

                        Assert.Equal(new[]
                        {
                            Messages.SELECT_MACHINE,
                            "unreachable.invalid " + Messages.MACHINE_NOT_ACCESSIBLE,
                            Messages.SEARCH_COMPLETE + Environment.NewLine + "Number of files found : 2"
                        }, objAnswerer.Alerts);
                    }
                    Assert.Equal(2, objGrid.Rows.Count);
                    string strMachine = Environment.MachineName.ToUpper();
                    // The machine name is shown in upper case. Cells 1 to 4 are machine, file
                    // name, path and size.
                    Assert.Contains(objGrid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == strMachine
                        && (string)r.Cells[2].Value == "Inbox" && (string)r.Cells[3].Value == strRoot + "Local Folders/Inbox"
                        && (long)r.Cells[4].Value == 7);
                    Assert.Contains(objGrid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[3].Value == strRoot + "Mail/pop/Sent");
                    // label2 shows the number of files found.
                    Assert.Equal("2", Ui.Field<Label>(objForm, "label2").Text);
                    Assert.Equal("Search finished", Ui.Field<Label>(objForm, "label_Searching").Text);
                }
            });
        }

        [Fact]
        public void StopEndsTheSearch()
        {
            Ui.Run(() =>
            {
                using (FrmMain objForm = Ui.MainForm())
                {
                    Ui.Field<TreeView>(objForm, "treeView_HostNames").Nodes[0].Checked = true;
                    ToolStripButton objFind = Ui.Field<ToolStripButton>(objForm, "toolStripBtn_Find");
                    ToolStripButton objStop = Ui.Field<ToolStripButton>(objForm, "toolStripBtn_Stop");
                    bool blLate = false;
                    using (Ui.Answerer objAnswerer = Answer(() => null,
                        () => !blLate || Ui.Field<object>(objForm, "m_objBckGrndWorker") == null))
                    {
                        objFind.PerformClick();
                        objStop.PerformClick();
                        Ui.WaitFor(() => objFind.Enabled);

                        Assert.Equal(new[] { Messages.STOP_SEARCH }, objAnswerer.Alerts);
                        Assert.Equal("Search stopped", Ui.Field<Label>(objForm, "label_Searching").Text);

                        // Yes given only after the search has ended leaves the next Find working.
                        blLate = true;
                        objFind.PerformClick();
                        objStop.PerformClick();
                        // Alert 1 is the still-open stop question, so the finished-search alert is
                        // alert 2.
                        Assert.StartsWith(Messages.SEARCH_COMPLETE, objAnswerer.Alerts[2]);
                        blLate = false;
                        objFind.PerformClick();
                        // A new worker exists, so the late Yes did not block the next search.
                        Assert.NotNull(Ui.Field<object>(objForm, "m_objBckGrndWorker"));
                        objStop.PerformClick();
                        Ui.WaitFor(() => objFind.Enabled);
                    }
                    Assert.Equal("Search stopped", Ui.Field<Label>(objForm, "label_Searching").Text);
                }
            });
        }
    }
}
