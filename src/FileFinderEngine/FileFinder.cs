using System;
using System.Collections;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using log4net;
using PrinoVex.Gadgets;

namespace TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine
{
    #region Class FileFinder
    /// <summary>
    /// Finds the machines of the current domain, their drives, and the mail stores on them: each
    /// extensionless store beside its summary file.
    /// </summary>
    public class FileFinder
    {
        #region Types

        public enum MachineType
        {
            Local,
            Network
        }

        public delegate void OnFileFound(object sender, FileFoundEventArgs e);

        public event OnFileFound FileFound;

        #endregion

        #region Data Members

        internal static ILog m_objLogFile = LogManager.GetLogger("FileFinder");

        /// <summary>
        /// Set by StopSearch; the walk ends at the next folder or file.
        /// </summary>
        private volatile bool m_blStopSearch;

        #endregion

        #region GetCurrentDomainName
        /// <summary>
        /// The domain this computer belongs to; empty when it belongs to none or the lookup fails.
        /// </summary>
        public string GetCurrentDomainName()
        {
            try
            {
                return Domain.GetComputerDomain().Name;
            }
            catch (Exception ex)
            {
                m_objLogFile.Debug(" No domain : " + ex.Message);
                return string.Empty;
            }
        }

        #endregion

        #region GetHostNamesInCurrentDomain
        /// <summary>
        /// The computer names that the current domain's directory lists.
        /// </summary>
        public ArrayList GetHostNamesInCurrentDomain()
        {
            ArrayList ArrLstHostNames = new ArrayList();

            using (DirectoryEntry objEntry = new DirectoryEntry("LDAP://" + GetCurrentDomainName()))
            using (DirectorySearcher objSearcher = new DirectorySearcher(objEntry, "(objectCategory=computer)", new string[] { "name" }))
            {
                objSearcher.PageSize = 1000;
                using (SearchResultCollection objResults = objSearcher.FindAll())
                {
                    foreach (SearchResult objResult in objResults)
                    {
                        ArrLstHostNames.Add(objResult.Properties["name"][0].ToString());
                    }
                }
            }
            return ArrLstHostNames;
        }

        #endregion

        #region GetDriveListOnRemoteMachine
        /// <summary>
        /// This machine's fixed drives, or each drive of another machine whose administrative share
        /// opens with the given credentials, as "X:\".
        /// </summary>
        public ArrayList GetDriveListOnRemoteMachine(string p_strMachine, string p_strUserName, string p_strPassword)
        {
            ArrayList ArrLstDrives = new ArrayList();
            try
            {
                if (string.Equals(p_strMachine, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (DriveInfo objDrive in DriveInfo.GetDrives())
                    {
                        if (objDrive.DriveType == DriveType.Fixed)
                        {
                            ArrLstDrives.Add(objDrive.Name);
                        }
                    }
                }
                else
                {
                    using (new Impersonator(p_strUserName, GetCurrentDomainName(), p_strPassword))
                    {
                        for (char chDrive = 'A'; chDrive <= 'Z'; chDrive++)
                        {
                            if (Directory.Exists(@"\\" + p_strMachine + @"\" + chDrive + "$"))
                            {
                                ArrLstDrives.Add(chDrive + @":\");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FileFinder, Fun : GetDriveListOnRemoteMachine");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
            return ArrLstDrives;
        }

        #endregion

        #region Search
        /// <summary>
        /// Walks each drive and raises FileFound for each "name.fileType" with the store "name"
        /// beside it. A network drive is read through the machine's administrative share, and its
        /// stores are given in the machine's own form, X:\folder\name.
        /// </summary>
        public void Search(MachineType p_enmMachineType, string p_strMachine, string p_strUserName, string p_strPassword,
            string p_strFileType, ArrayList p_ArrLstDrives)
        {
            m_blStopSearch = false;
            try
            {
                if (p_enmMachineType == MachineType.Local)
                {
                    foreach (string strDrive in p_ArrLstDrives)
                    {
                        SearchFolder(p_strMachine, strDrive, strDrive, Path.DirectorySeparatorChar, p_strFileType);
                    }
                }
                else
                {
                    using (new Impersonator(p_strUserName, GetCurrentDomainName(), p_strPassword))
                    {
                        foreach (string strDrive in p_ArrLstDrives)
                        {
                            SearchFolder(p_strMachine, @"\\" + p_strMachine + @"\" + strDrive[0] + @"$\", strDrive, '\\', p_strFileType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : FileFinder, Fun : Search");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Searches one folder and those below it, skipping folders it cannot read and following
        /// no links. Both folder names end with the separator.
        /// </summary>
        private void SearchFolder(string p_strMachine, string p_strFolder, string p_strShownFolder, char p_chSeparator, string p_strFileType)
        {
            FileInfo[] arrFiles;
            DirectoryInfo[] arrFolders;
            try
            {
                DirectoryInfo objFolder = new DirectoryInfo(p_strFolder);
                arrFiles = objFolder.GetFiles();
                arrFolders = objFolder.GetDirectories();
            }
            catch (Exception ex)
            {
                m_objLogFile.Debug(" Cannot read " + p_strFolder + " : " + ex.Message);
                return;
            }

            foreach (FileInfo objFile in arrFiles)
            {
                if (m_blStopSearch)
                {
                    return;
                }
                if (string.Equals(objFile.Extension, "." + p_strFileType, StringComparison.OrdinalIgnoreCase))
                {
                    string strStoreName = Path.GetFileNameWithoutExtension(objFile.Name);
                    FileInfo objStore = new FileInfo(p_strFolder + strStoreName);
                    if (objStore.Exists && FileFound != null)
                    {
                        FileFound(this, new FileFoundEventArgs(p_strMachine, strStoreName, p_strShownFolder + strStoreName, objStore.Length));
                    }
                }
            }

            foreach (DirectoryInfo objSubFolder in arrFolders)
            {
                if (m_blStopSearch)
                {
                    return;
                }
                if ((objSubFolder.Attributes & FileAttributes.ReparsePoint) == 0)
                {
                    SearchFolder(p_strMachine, p_strFolder + objSubFolder.Name + p_chSeparator,
                        p_strShownFolder + objSubFolder.Name + p_chSeparator, p_chSeparator, p_strFileType);
                }
            }
        }

        #endregion

        #region StopSearch
        /// <summary>
        /// Ends a running Search early.
        /// </summary>
        public void StopSearch()
        {
            m_blStopSearch = true;
        }

        #endregion
    }
    #endregion
}
