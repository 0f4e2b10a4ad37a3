using System;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI;
using Xunit;

namespace MailStoreFinder.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsDemoTitleAndThisMachine()
        {
            Ui.Run(() =>
            {
                using (FrmMain objForm = Ui.MainForm())
                {
                    // Lets the queued start-up messages run before the checks.
                    Application.DoEvents();

                    // The title carries the demo suffix, and the Buy button is visible.
                    Assert.Equal("Mail Store Finder 1.0 (Demo version)", objForm.Text);
                    Assert.True(Ui.Field<ToolStripButton>(objForm, "toolStripBtn_Buy").Visible);
                    TreeView objTree = Ui.Field<TreeView>(objForm, "treeView_HostNames");
                    Assert.Single(objTree.Nodes);
                    // The tree starts with a single node, the local machine.
                    Assert.Equal(Environment.MachineName, objTree.Nodes[0].Text);
                }
            });
        }

        [Fact]
        public void ExitAsksAndOnlyYesCloses()
        {
            Ui.Run(() =>
            {
                // Not in a using block, because the Yes answer closes and disposes the form.
                FrmMain objForm = Ui.MainForm();
                ToolStripButton objExit = Ui.Field<ToolStripButton>(objForm, "toolStripBtn_Exit");
                string strAnswer = "No";
                using (Ui.Answerer objAnswerer = new Ui.Answerer((f, text) => Ui.Click(f, strAnswer)))
                {
                    objExit.PerformClick();
                    // No leaves the form open and shown.
                    Assert.False(objForm.IsDisposed);
                    Assert.True(objForm.Visible);

                    strAnswer = "Yes";
                    objExit.PerformClick();
                    Assert.True(objForm.IsDisposed);
                    // Each Exit click asks once.
                    Assert.Equal(new[] { Messages.CLOSE_CONFIRM, Messages.CLOSE_CONFIRM }, objAnswerer.Alerts);
                }
            });
        }
    }
}
