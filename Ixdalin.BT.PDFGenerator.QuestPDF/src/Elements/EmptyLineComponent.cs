/*
 * Renders an element as one empty text block and keeps no element data; SetElementData only
 * rejects a null element.
 */
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Elements
{
    public class EmptyLineComponent : IComponent,IElementData
    {
        public void Compose(IContainer container)
        {
            container.Text("");
        }

        public void SetElementData(BasePageElement pageElement)
        {
            if (pageElement is null)
                throw new NullPageElementException(
                    "Domain empty line element is null or empty. If this element is not needed consider to delete it from domain.");
        }
    }
}
