/*
 * Serves as the public entry point that renders a Report to a stream as PDF through QuestPDF. One
 * ElementDrawStrategy is built per generator and shared by every Generate call, so element types
 * registered through AddElement apply to all later documents. Fonts are registered once, in the
 * constructor.
 */
using System.Collections.Generic;
using System.IO;
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using QuestPDF.Fluent;

namespace Ixdalin.BT.PDFGenerator.QuestPDF
{
    public class QuestPdfGenerator : IPdfGenerator
    {
        private readonly ElementDrawStrategy _elementDrawStrategy;
        private readonly int _maxNumberOfPager;

        public QuestPdfGenerator(IIconProvider iconProvider, int maxNumberOfPages)
        {
            _maxNumberOfPager = maxNumberOfPages;
            _elementDrawStrategy = new ElementDrawStrategy(iconProvider);
            IxdalinFontsStyle.SetIxdalinHeaderFont();
            IxdalinFontsStyle.SetIxdalinSubHeaderFont();
            IxdalinFontsStyle.SetIxdalinParagraphFont();
        }

        public void Generate(Report report, Stream stream)
        {
            // Each call gets a new composer for its report, while the page limit and the strategy
            // come from the generator.
            var documentComposer = new DocumentComposer(report,_elementDrawStrategy, _maxNumberOfPager);
            documentComposer.GeneratePdf(stream);
        }

        public void AddElement(Dictionary<System.Type, System.Type> customElements)
        {
            foreach (var element in customElements)
            {
               // Registration throws on a type that is already mapped; entries added earlier in
               // the same loop stay registered.
               _elementDrawStrategy.AddToElementStrategy(element.Key, element.Value);
            }
        }
    }
}
