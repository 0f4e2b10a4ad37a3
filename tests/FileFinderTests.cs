using System;
using System.Collections;
using System.Collections.Generic;
using TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine;
using Xunit;

namespace MailStoreFinder.Tests
{
    public class FileFinderTests : IDisposable
    {
        public void Dispose()
        {
            Stores.DeleteAll();
        }

        [Fact]
        public void NetworkSearchReadsTheShareAndGivesTheMachinesOwnPaths()
        {
            // With MONO_IOMAP=all, \\tmp\C$\ is the folder /tmp/C$: the share of a machine "tmp".
            string strName = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Stores.Create(Stores.NewFolder("/tmp/C$"))));
            FileFinder objFinder = new FileFinder();
            List<string> lstFound = new List<string>();
            objFinder.FileFound += (s, e) =>
            {
                // Keeps only this test's store, since /tmp/C$ may hold stores of other tests.
                if (e.FilePath.Contains(strName))
                {
                    lstFound.Add(e.MachineName + " " + e.FileName + " " + e.FilePath + " " + e.FileSize);
                }
            };

            ArrayList ArrLstDrives = objFinder.GetDriveListOnRemoteMachine("tmp", "", "");
            // The share gives a single drive, C:\.
            Assert.Equal(new ArrayList { @"C:\" }, ArrLstDrives);
            // The network search reads through the share but reports paths as the machine itself
            // sees them, from C:\.
            objFinder.Search(FileFinder.MachineType.Network, "tmp", "", "", "MSF", ArrLstDrives);

            lstFound.Sort();
            // Sorted, because the order in which files are found is not fixed. Inbox is 7 bytes
            // and Sent is 14.
            Assert.Equal(new[]
            {
                @"tmp Inbox C:\" + strName + @"\Local Folders\Inbox 7",
                @"tmp Sent C:\" + strName + @"\Mail\pop\Sent 14"
            }, lstFound);
        }

        [Fact]
        public void StopSearchEndsARunningSearch()
        {
            string strRoot = Stores.Create(Stores.NewFolder());
            FileFinder objFinder = new FileFinder();
            int intFound = 0;
            objFinder.FileFound += (s, e) =>
            {
                intFound++;
                // StopSearch is called from inside the FileFound handler, so the second store file
                // is never reported.
                objFinder.StopSearch();
            };

            objFinder.Search(FileFinder.MachineType.Local, "PC", "", "", "MSF", new ArrayList { strRoot });

            Assert.Equal(1, intFound);
        }
    }
}
