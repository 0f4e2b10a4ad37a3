using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine;
using TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI;
using Xunit;

namespace MailStoreFinder.Tests
{
    /// <summary>
    /// Dispose removes every store the tests made, so no test sees another's folders.
    /// </summary>
    public class CopyTests : System.IDisposable
    {
        public void Dispose()
        {
            Stores.DeleteAll();
        }

        /// <summary>
        /// Sets the current cell in column 2 before raising OnCellClick, as a real click would.
        /// Column 0 holds the check state.
        /// </summary>
        private static void ClickRow(FrmMain p_objForm, int p_intRow)
        {
            DataGridView objGrid = Ui.Field<DataGridView>(p_objForm, "dataGridView_FileResult");
            objGrid.CurrentCell = objGrid.Rows[p_intRow].Cells[2];
            Ui.Call(objGrid, "OnCellClick", new DataGridViewCellEventArgs(2, p_intRow));
        }

        [Fact]
        public void ClickTogglesTheRowInTheCopySet()
        {
            Ui.Run(() =>
            {
                using (FrmMain objForm = Ui.MainForm(
                    new FileFoundEventArgs("PC1", "Inbox", @"C:\Mail\Local Folders\Inbox", 7),
                    new FileFoundEventArgs("PC2", "Sent", @"D:\Mail\Sent", 9)))
                {
                    DataGridView objGrid = Ui.Field<DataGridView>(objForm, "dataGridView_FileResult");
                    Hashtable objToCopy = Ui.Field<Hashtable>(objForm, "m_HshTblFilesToCopy");

                    ClickRow(objForm, 1);
                    Assert.Equal(true, objGrid.Rows[1].Cells[0].Value);
                    Assert.Equal(false, objGrid.Rows[0].Cells[0].Value);
                    // The key is the row index. The value is "\\" + machine + "\" + path, with the
                    // drive colon kept: PC2 and D:\Mail\Sent give \\PC2\D:\Mail\Sent.
                    Assert.Equal(@"\\PC2\D:\Mail\Sent", objToCopy[1]);
                    Assert.Single(objToCopy);

                    ClickRow(objForm, 1);
                    Assert.Equal(false, objGrid.Rows[1].Cells[0].Value);
                    Assert.Empty(objToCopy);

                    // A click on a column header, which the grid reports with row -1, leaves the
                    // current row as it is.
                    Ui.Call(objForm, "dataGridView_FileResult_CellClick", objGrid, new DataGridViewCellEventArgs(2, -1));
                    Assert.Equal(false, objGrid.Rows[1].Cells[0].Value);
                    Assert.Empty(objToCopy);
                }
            });
        }

        [Fact]
        public void DemoRefusesToCopy()
        {
            Ui.Run(() =>
            {
                using (FrmMain objForm = Ui.MainForm(new FileFoundEventArgs("PC1", "Inbox", @"C:\Mail\Inbox", 7)))
                using (Ui.Answerer objAnswerer = new Ui.Answerer((f, text) => Ui.Click(f, "OK")))
                {
                    ClickRow(objForm, 0);
                    Ui.Field<ToolStripButton>(objForm, "toolStripBtn_Copy").PerformClick();

                    Assert.Equal(new[] { Messages.PURCHASE_FULL_VERSION }, objAnswerer.Alerts);
                    // The demo alert comes before any worker is made, so the field stays null.
                    Assert.Null(Ui.Field<BackgroundWorker>(objForm, "m_objBckGrndWorker"));
                }
            });
        }

        [Fact]
        public void WorkerCopiesEachStoreFromTheShareAndSkipsAMissingOne()
        {
            // With MONO_IOMAP=all, \\tmp\C$\ is the folder /tmp/C$: the share of a machine "tmp".
            string strName = Path.GetFileName(Path.GetDirectoryName(Stores.Create(Stores.NewFolder("/tmp/C$"))));
            // A second profile whose store has the same folder and name.
            string strOther = Path.GetFileName(Path.GetDirectoryName(Stores.Create(Stores.NewFolder("/tmp/C$"))));
            // Gives the second Inbox other content, so the two copies with the same relative path
            // can be told apart.
            File.WriteAllText("/tmp/C$/" + strOther + "/Local Folders/Inbox", "From z\n");
            string strTarget = Stores.NewFolder();

            Ui.Run(() =>
            {
                using (FrmMain objForm = Ui.MainForm(
                    new FileFoundEventArgs("tmp", "Inbox", @"C:\" + strName + @"\Local Folders\Inbox", 7),
                    new FileFoundEventArgs("tmp", "Gone", @"C:\" + strName + @"\Local Folders\Gone", 7),
                    new FileFoundEventArgs("tmp", "Inbox", @"C:\" + strOther + @"\Local Folders\Inbox", 7)))
                {
                    ClickRow(objForm, 0);
                    // Row 1 names a file that does not exist, so one of the three copies must
                    // fail.
                    ClickRow(objForm, 1);
                    ClickRow(objForm, 2);

                    // The code behind the licence check, as toolStripBtn_Copy_Click hands it the folder.
                    Ui.Call(objForm, "m_objBckGrndWorker_Copy", null, new DoWorkEventArgs(strTarget.TrimEnd('/')));

                    // Two of the three checked rows are copied, because the missing store is
                    // skipped.
                    Assert.Equal(2, Ui.Field<int>(objForm, "m_intFileCopiedCnt"));
                }
            });
            // Each copy goes under target + machine + drive letter without its colon + path, so C:
            // becomes the folder C.
            Assert.Equal("From a\n", File.ReadAllText(strTarget + "tmp/C/" + strName + "/Local Folders/Inbox"));
            Assert.Equal("From z\n", File.ReadAllText(strTarget + "tmp/C/" + strOther + "/Local Folders/Inbox"));
            Assert.False(File.Exists(strTarget + "tmp/C/" + strName + "/Local Folders/Gone"));
        }
    }
}
