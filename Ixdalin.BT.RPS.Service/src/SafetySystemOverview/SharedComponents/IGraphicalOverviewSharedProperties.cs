/*
 * Holds layout state shared by the pages of a graphical overview: space per object, objects to
 * skip, first and current page, maximum objects per page, image padding and connection line number
 * text size. Its Set methods update this state from a page width, a page number, or a count of
 * used nodes together with a per-page switch table.
 */
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public interface IGraphicalOverviewSharedProperties
    {
        #region Properties

        float AvailableSpaceForEachObject { get; set; }

        int SkipXObjects { get; set; }
        int GraphicalOverviewFirstPage { get; set; }
        int GraphicalOverviewCurrentPage { get; set; }
        int MaximumObjectsPerPage { get; set; }
        float PaddingBetweenObjectImages { get; set; }
        float ConnectionLineNumberTextSize { get; set; }


        #endregion


        #region Methods

        void SetAvailableSpaceForEachPanel(float pageWidthAvailableSize);


        void SetSkipXObjectsByPageNumber(int contextPageNumber);


        void SetSkipXObjects(int numberOfUsedNodes, Dictionary<int, int> _numberOfSwitchesPerPage);


        void SetNetworkOverviewFirstPage(int pageNumber);


        void SetCurrentPage(int contextPageNumber);

        #endregion
    }
}
