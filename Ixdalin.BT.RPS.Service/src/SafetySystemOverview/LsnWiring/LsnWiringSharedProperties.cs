/*
 * Keeps layout values that the LSN wiring components share, through static properties with
 * internal setters. These cover connector height and size, stub column measurements, first and
 * last page flags, columns in use and the bus port number. The values are process-wide rather than
 * per document, so each must be set before a component that reads it is composed. Helper
 * predicates interpret column numbers and topology against this state.
 */
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring
{
    internal class LsnWiringSharedProperties
    {
        internal const float ElementPadding = 5;
        public const float ElementImageSquareBorder = 0.5f;
        public const float ElementImageSquarePadding = 2;
        internal static float ConnectorsTotalHeight { get; private set; }
        internal static float StubLastColumnHeight { get; private set; }

        internal static float StubLastElementHeight { get; private set; }

        internal static Size ConnectorSize { get; private set; }

        internal static bool IsFirstPage { get; private set; }

        internal static bool IsLastPage { get; private set; }


        internal static uint NumberOfColumnsInUseForCurrentPage { get; private set; }

        internal static int BusPortNumber { get; private set; }

        internal static void SetConnectorsTotalHeight(float value)
        {
            ConnectorsTotalHeight = value;
        }

        public static void ResetConnectorsTotalHeight()
        {
            ConnectorsTotalHeight = 0;
        }

        internal static void SetStubLastColumnHeight(float value)
        {
            StubLastColumnHeight = value;
        }

        internal static void SetStubLastElementHeight(float value)
        {
            StubLastElementHeight = value;
        }

        internal static void SetConnectorSize(Size size)
        {
            ConnectorSize = size;
        }

        /// <summary>
        /// First page means no devices have been read yet. Last page means the read count equals
        /// the bus total; for example, 12 of 12.
        /// </summary>
        internal static void SetIsFirstPage(int numberOfReadDevices)
        {
            int readNumberOfDevicesInitialValue = 0;
            IsFirstPage = numberOfReadDevices.Equals(readNumberOfDevicesInitialValue);
        }

        internal static void SetIsLastPage(int numberOfReadDevices, int lsnTotalNumberOfDevices)
        {
            IsLastPage = numberOfReadDevices.Equals(lsnTotalNumberOfDevices);
        }

        internal static void SetNumberOfColumnsInUseForCurrentPage(uint value)
        {
            NumberOfColumnsInUseForCurrentPage = value;
        }

        internal static void SetBusPortNumber(int value)
        {
            BusPortNumber = value;
        }

        /// <summary>
        /// Even column numbers run top to bottom; for example, 0 and 2 do and 1 does not.
        /// </summary>
        internal static bool IsTopToBottomColumn(uint columnNumber)
        {
            return columnNumber % 2 == 0;
        }

        /// <summary>
        /// True only for TOPOT_STUB topology when columnNumber equals the count of columns in use;
        /// for example, column 3 of 3.
        /// </summary>
        internal static bool IsStubLastColumn(string topology, uint columnNumber)
        {
            if (!topology.Equals("TOPOT_STUB"))
            {
                return false;
            }

            if (!columnNumber.Equals(NumberOfColumnsInUseForCurrentPage))
            {
                return false;
            }

            return true;
        }
    }
}
