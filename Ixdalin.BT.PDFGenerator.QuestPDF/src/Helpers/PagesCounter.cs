/*
 * Holds a process-wide page count shared by the document composer and the header and footer
 * components; the reset sets it back to zero.
 */
namespace Ixdalin.BT.PDFGenerator.QuestPDF.Helpers
{
    public static class PagesCounter
    {
        public static int PageCounter { get; private set; }

        public static void AddNewPageToCounter()
        {
            PageCounter++;
        }

        public static void ResetPageCounter()
        {
            if (PageCounter != 0)
                PageCounter = 0;
        }
    }
}
