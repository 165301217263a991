/*
 * Defines how a component receives the domain page element it will later compose.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public interface IElementData
    {
        void SetElementData(BasePageElement pageElement);
    }
}
