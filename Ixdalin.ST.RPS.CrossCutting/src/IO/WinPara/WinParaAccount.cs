namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    using System.Linq;
    using Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain;
    using Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Grammar;

    /// <summary>
    /// A parsed WinPara configuration; its version is the "version" entry of the file's
    /// description block (DateiBeschreibung).
    /// </summary>
    public class WinParaAccount
    {
        public WinParaAccount(WinParaDocument document)
        {
            Document = document;
        }

        public WinParaDocument Document { get; }

        public string Version =>
            Document.Items.FirstOrDefault(item => item.Name == WinParaElements.Starter)
                ?[WinParaElements.Version]?[WinParaElements.Version]?.GetValue<string>()?.Trim();
    }
}
