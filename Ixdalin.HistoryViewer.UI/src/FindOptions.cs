namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// Implement find options.
    /// </summary>
    public sealed class FindOptions
    {
        #region Find options
        /// <summary>
        /// Define define option to match upper and lower case.
        /// </summary>
        public static string MatchCase { get { return "MatchCase"; } }

        /// <summary>
        /// Define to match whole word.
        /// </summary>
        public static string MatchWholeWord { get { return "MatchWholeWord"; } }

        /// <summary>
        /// Define to search up.
        /// </summary>
        public static string SearchUp { get { return "SearchUp"; } }

        /// <summary>
        /// Define to search hidden columns.
        /// </summary>
        public static string SearchHiddenColumns { get { return "SearchHiddenColumns"; } }

        /// <summary>
        /// Define to continue with next row.
        /// </summary>
        public static string ContinueWithNextRow { get { return "ContinueWithNextRow"; } }
        #endregion
    }
}
