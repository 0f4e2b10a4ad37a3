using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine;
using TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI;
using Xunit;

namespace MailStoreFinder.Tests
{
    public class CsvTests : IDisposable
    {
        public void Dispose()
        {
            Stores.DeleteAll();
        }

        [Fact]
        public void CsvSavesTheResultsWithoutTheCheckColumn()
        {
            string strFile = Stores.NewFolder() + "list.csv";
            Ui.Run(() =>
            {
                using (FrmMain objForm = Ui.MainForm(
                    new FileFoundEventArgs("PC1", "Inbox", @"C:\Mail\Local Folders\Inbox", 7),
                    new FileFoundEventArgs("PC2", "Sent", @"D:\Mail,Old\Sent", 1234)))
                using (Ui.Answerer objAnswerer = new Ui.Answerer((f, text) =>
                {
                    // A non-null text is an alert. A null text is the save dialog.
                    if (text != null)
                    {
                        Ui.Click(f, "OK");
                        return;
                    }
                    // The save dialog: the file name is typed and Save clicked.
                    object objDialog = Ui.Field<object>(f, "owner");
                    Ui.Field<ComboBox>(objDialog, "fileNameComboBox").Text = strFile;
                    Ui.Field<Button>(objDialog, "openSaveButton").PerformClick();
                }))
                {
                    Ui.Field<ToolStripButton>(objForm, "toolStripBtn_CSV").PerformClick();
                    Assert.Equal(new[] { Messages.SAVE_AS_CSV_SUCCESSFULL }, objAnswerer.Alerts);
                }
            });
            // The check column is left out, the header comes from the column headers, and a path
            // with a comma is quoted.
            Assert.Equal("Machine Name,File Name,File Path,File Size (bytes)" + Environment.NewLine
                + @"PC1,Inbox,C:\Mail\Local Folders\Inbox,7" + Environment.NewLine
                + @"PC2,Sent,""D:\Mail,Old\Sent"",1234" + Environment.NewLine, File.ReadAllText(strFile));
        }

        [Fact]
        public void CreateCSVFileQuotesCommasQuotesAndLineBreaks()
        {
            DataTable objTable = new DataTable();
            objTable.Columns.Add("A");
            objTable.Columns.Add("B");
            objTable.Rows.Add("plain", "a,b");
            objTable.Rows.Add("say \"hi\"", "one\ntwo");
            string strFile = Stores.NewFolder() + "table.csv";

            // With false as the third argument, no header line is written.
            Util.CreateCSVFile(objTable, strFile, false);

            // Embedded quotes are doubled, and the line break stays inside the quoted field.
            Assert.Equal("plain,\"a,b\"" + Environment.NewLine + "\"say \"\"hi\"\"\",\"one\ntwo\"" + Environment.NewLine,
                File.ReadAllText(strFile));
        }
    }
}
