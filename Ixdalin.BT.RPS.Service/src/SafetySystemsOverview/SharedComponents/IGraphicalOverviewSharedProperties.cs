/*
 * Layout state shared across graphical overview pages: the space for each object, how many objects
 * to skip, the first and current page, the maximum objects per page, the padding and the
 * connection label text size. The setter methods derive these values from the available page
 * width, page numbers or node counts.
 */
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.SafetySystemsOverview.SharedComponents
{
   public interface IGraphicalOverviewSharedProperties
   {
      float AvailableSpaceForEachObject { get; set; }
      int SkipXObjects { get; set; }

      int GraphicalOverviewFirstPage { get; set; }
      int GraphicalOverviewCurrentPage { get; set; }
      int MaximumObjectsPerPage { get; set; }
      float PaddingBetweenObjectImages { get; set; }
      float ConnectionLineNumberTextSize { get; set; }

      void SetAvailableSpaceForEachPanel(float pageWidthAvailableSize);
      void SetSkipXObjectsByPageNumber(int contextPageNumber);
      void SetSkipXObjects(int numberOfUsedNodes, Dictionary<int, int> _numberOfSwitchesPerPage);
      void SetNetworkOverviewFirstPage(int pageNumber);
      void SetCurrentPage(int contextPageNumber);
   }
}
