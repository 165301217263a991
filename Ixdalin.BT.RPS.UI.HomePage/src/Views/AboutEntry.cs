namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    /// <summary>
    /// One section of the About tab: a header and its text; IsExpandable picks the accordion style
    /// (see AboutEntryStyleSelector).
    /// </summary>
    public class AboutEntry
    {
        public string Header { get; set; }

        public string Text { get; set; }

        public bool IsExpandable { get; set; }
    }
}
