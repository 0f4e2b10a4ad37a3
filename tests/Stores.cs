using System;
using System.Collections.Generic;
using System.IO;

namespace MailStoreFinder.Tests
{
    /// <summary>
    /// Temporary folders, and the mail stores the tests search and copy.
    /// </summary>
    internal static class Stores
    {
        private static readonly List<string> s_lstFolders = new List<string>();

        /// <summary>
        /// A new empty folder in the parent (the temporary folder by default), its path ending
        /// with the separator.
        /// </summary>
        internal static string NewFolder(string p_strParent = null)
        {
            string strFolder = Path.Combine(p_strParent ?? Path.GetTempPath(), "stores-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            s_lstFolders.Add(strFolder);
            return strFolder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Two mail stores, a summary file without its store and another file, in the folder.
        /// </summary>
        internal static string Create(string p_strRoot)
        {
            Directory.CreateDirectory(Path.Combine(p_strRoot, "Local Folders"));
            Directory.CreateDirectory(Path.Combine(p_strRoot, "Mail", "pop"));
            File.WriteAllText(Path.Combine(p_strRoot, "Local Folders", "Inbox"), "From a\n");
            File.WriteAllText(Path.Combine(p_strRoot, "Local Folders", "Inbox.msf"), "");
            File.WriteAllText(Path.Combine(p_strRoot, "Mail", "pop", "Sent"), "From b\nFrom c\n");
            File.WriteAllText(Path.Combine(p_strRoot, "Mail", "pop", "Sent.MSF"), "");
            File.WriteAllText(Path.Combine(p_strRoot, "Mail", "pop", "Trash.msf"), "");
            File.WriteAllText(Path.Combine(p_strRoot, "Mail", "pop", "notes.txt"), "x");
            return p_strRoot;
        }

        /// <summary>
        /// Deletes the folders made since the last call.
        /// </summary>
        internal static void DeleteAll()
        {
            foreach (string strFolder in s_lstFolders)
            {
                Directory.Delete(strFolder, true);
            }
            s_lstFolders.Clear();
        }
    }
}
