namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI
{
    #region Class Messages
    /// <summary>
    /// The texts of the alerts.
    /// </summary>
    internal static class Messages
    {
        internal const string ANOTHER_APP_RUNNING_INFO = "Another copy of the application is already running.";
        internal const string SELECT_MACHINE = "Please check at least one machine to search.";
        /// <summary>
        /// Starts in lower case because it is shown after the machine name and a space, as in
        /// "unreachable.invalid is either switched off or not accessible."
        /// </summary>
        internal const string MACHINE_NOT_ACCESSIBLE = "is either switched off or not accessible.";
        /// <summary>
        /// The finished-search alert adds a line break and the count after this text, so tests
        /// match it with StartsWith.
        /// </summary>
        internal const string SEARCH_COMPLETE = "Search completed.";
        internal const string COPY_COMPLETE = "Copy completed.";
        internal const string STOP_SEARCH = "Do you want to stop the search?";
        internal const string STOP_COPY = "Do you want to stop copying?";
        internal const string PURCHASE_FULL_VERSION = "Copying files is available in the full version only. Please purchase the full version.";
        internal const string SELECT_FILES_TO_COPY = "Please select the files to copy.";
        internal const string SAVE_AS_CSV_SUCCESSFULL = "The list has been saved as a CSV file.";
        internal const string CLOSE_CONFIRM = "Do you want to close the application?";
    }
    #endregion
}
