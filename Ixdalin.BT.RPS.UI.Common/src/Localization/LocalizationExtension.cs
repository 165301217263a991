/*
 * A one-way Binding to the shared LocalizationSource indexer: name "Save" becomes path "[Save]",
 * which reads this["Save"].
 */
using System.Windows.Data;

namespace Ixdalin.BT.RPS.UI.Common.Localization
{
    public class LocalizationExtension : Binding
    {
        public LocalizationExtension(string name): base("[" + name + "]")
        {
            Mode = BindingMode.OneWay;
            Source = LocalizationSource.Instance;
        }
    }
}
