using System;

namespace TORTEZA.PrinoVex.Recovery.SysFileFinder.FileFinderEngine
{
    #region Class FileFoundEventArgs
    /// <summary>
    /// A mail store that FileFinder found.
    /// </summary>
    public class FileFoundEventArgs : EventArgs
    {
        public string MachineName { get; private set; }
        public string FileName { get; private set; }
        public string FilePath { get; private set; }
        public long FileSize { get; private set; }

        /// <summary>
        /// The properties are set only here, so a raised instance never changes afterwards.
        /// </summary>
        public FileFoundEventArgs(string p_strMachineName, string p_strFileName, string p_strFilePath, long p_lngFileSize)
        {
            MachineName = p_strMachineName;
            FileName = p_strFileName;
            FilePath = p_strFilePath;
            FileSize = p_lngFileSize;
        }
    }
    #endregion
}
