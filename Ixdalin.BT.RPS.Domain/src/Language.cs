namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// A user interface language: Id is the culture's LCID, CodeName its two-letter ISO name.
    /// </summary>
    public class Language
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string EnglishName { get; set; }

        public string CodeName { get; set; }

        public int Order { get; set; }
    }
}
