using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using log4net;
using PrinoVex.Licensing;

namespace PrinoVex.Gadgets
{
    #region Enums

    /// <summary>
    /// The buttons an alert offers.
    /// </summary>
    public enum Choice
    {
        OK,
        YESNO
    }

    /// <summary>
    /// The icon an alert shows.
    /// </summary>
    public enum IconType
    {
        INFORMATION,
        ERROR,
        QUESTION
    }

    #endregion

    #region Class Util
    /// <summary>
    /// Helpers shared by the forms: alerts, the licence check, the CSV export and the About box.
    /// </summary>
    public static class Util
    {
        #region Data Members

        internal static ILog m_objLogFile = LogManager.GetLogger("Gadgets");

        #endregion

        #region ShowAlert
        /// <summary>
        /// Shows a modal message box captioned with the brand and title.
        /// </summary>
        public static DialogResult ShowAlert(string p_strBrand, string p_strTitle, string p_strMessage, Choice p_enmChoice, IconType p_enmIconType)
        {
            MessageBoxIcon enmIcon = MessageBoxIcon.Information;
            if (p_enmIconType == IconType.ERROR)
            {
                enmIcon = MessageBoxIcon.Error;
            }
            else if (p_enmIconType == IconType.QUESTION)
            {
                enmIcon = MessageBoxIcon.Question;
            }
            return MessageBox.Show(p_strMessage, p_strBrand + " - " + p_strTitle, GetButtons(p_enmChoice), enmIcon);
        }

        /// <summary>
        /// Shows a modal message box captioned with the title.
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_enmChoice)
        {
            return MessageBox.Show(p_strMessage, p_strTitle, GetButtons(p_enmChoice));
        }

        private static MessageBoxButtons GetButtons(Choice p_enmChoice)
        {
            return p_enmChoice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
        }

        #endregion

        #region IsFullVersion
        /// <summary>
        /// Asks the maker's licence service whether this copy is registered.
        /// </summary>
        public static bool IsFullVersion()
        {
            try
            {
                return LicenceService.IsRegistered(ConfigurationManager.Title, ConfigurationManager.AppVersion);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : Util, Fun : IsFullVersion");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
                return false;
            }
        }

        #endregion

        #region CreateCSVFile
        /// <summary>
        /// Writes the table as CSV, with a first line of the column names when asked for.
        /// </summary>
        public static void CreateCSVFile(DataTable p_objDtTbl, string p_strFileName, bool p_blIncludeHeaders)
        {
            using (StreamWriter objWriter = new StreamWriter(p_strFileName, false))
            {
                if (p_blIncludeHeaders)
                {
                    object[] objHeaders = new object[p_objDtTbl.Columns.Count];
                    for (int i = 0; i < objHeaders.Length; i++)
                    {
                        objHeaders[i] = p_objDtTbl.Columns[i].ColumnName;
                    }
                    WriteCSVLine(objWriter, objHeaders);
                }

                foreach (DataRow objRow in p_objDtTbl.Rows)
                {
                    WriteCSVLine(objWriter, objRow.ItemArray);
                }
            }
        }

        /// <summary>
        /// Writes one line; a value holding a comma, a quote or a line break is quoted, its quotes
        /// doubled.
        /// </summary>
        private static void WriteCSVLine(StreamWriter p_objWriter, object[] p_objValues)
        {
            string[] strValues = new string[p_objValues.Length];
            for (int i = 0; i < p_objValues.Length; i++)
            {
                strValues[i] = Convert.ToString(p_objValues[i]);
                if (strValues[i].IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                {
                    strValues[i] = "\"" + strValues[i].Replace("\"", "\"\"") + "\"";
                }
            }
            p_objWriter.WriteLine(string.Join(",", strValues));
        }

        #endregion

        #region ShowAboutUs
        /// <summary>
        /// Shows the modal About box.
        /// </summary>
        public static void ShowAboutUs(string p_strCompany, string p_strTitle, string p_strVersion, string p_strSite)
        {
            MessageBox.Show(p_strTitle + Environment.NewLine + "Version " + p_strVersion + Environment.NewLine
                + p_strCompany + Environment.NewLine + p_strSite, "About " + p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
    #endregion
}
