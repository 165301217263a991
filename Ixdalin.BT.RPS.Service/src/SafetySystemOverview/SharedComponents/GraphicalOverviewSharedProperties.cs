/*
 * Holds layout state shared by the graphical overview pages: a fixed limit of 16 objects per page,
 * the width each object gets, the overview's first page, the current page, and how many objects
 * earlier pages already showed. The first page must be recorded before SetSkipXObjectsByPageNumber
 * runs, because that skip count is measured from it.
 */
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class GraphicalOverviewSharedProperties : IGraphicalOverviewSharedProperties
    {
        private const int NodesPerPage = 16;
        private const float PaddingBetweenImages = 7.5f;
        private const float ConnectionLineNumberSectionTextSize = 6.0f;

        public float AvailableSpaceForEachObject { get; set; }

        public int SkipXObjects { get; set; }

        public int GraphicalOverviewFirstPage { get; set; }

        public int GraphicalOverviewCurrentPage { get; set; }

        /// <summary>
        /// Fixed values: the empty setters ignore any assignment, so these getters return the
        /// constants.
        /// </summary>
        public int MaximumObjectsPerPage
        {
            get => NodesPerPage;

            set { }
        }

        public float PaddingBetweenObjectImages
        {
            get => PaddingBetweenImages;

            set { }
        }

        public float ConnectionLineNumberTextSize
        {
            get => ConnectionLineNumberSectionTextSize;

            set { }
        }

        public void SetAvailableSpaceForEachPanel(float pageWidthAvailableSize)
        {
            // E.g. a width of 800 gives 50 per object.
            AvailableSpaceForEachObject = pageWidthAvailableSize / MaximumObjectsPerPage;
        }

        public void SetSkipXObjectsByPageNumber(int contextPageNumber)
        {
            // Assumes 16 objects on every earlier page: first page 3 and page 5 give (5 - 3) * 16
            // = 32 objects to skip.
            SkipXObjects = (contextPageNumber - GraphicalOverviewFirstPage) * MaximumObjectsPerPage;
        }
        
        public void SetSkipXObjects(int contextPageNumber, Dictionary<int,int> sumOfDifferentObjectsUsedPerPage)
        {
            // Sums the object counts of all pages numbered below the current one, e.g. {1:10,
            // 2:12, 3:8} on page 3 gives 22.
            var previousPagesSum = 0;
            foreach (var page in sumOfDifferentObjectsUsedPerPage)
            {
                if (page.Key < contextPageNumber)
                {
                    previousPagesSum += page.Value;
                }
            }

            SkipXObjects = previousPagesSum;
        }

        public void SetNetworkOverviewFirstPage(int pageNumber)
        {
            // Only the first call with a nonzero page takes effect; later calls leave the value
            // unchanged.
            if (GraphicalOverviewFirstPage == 0)
            {
                GraphicalOverviewFirstPage = pageNumber;
            }
        }

        public void SetCurrentPage(int contextPageNumber)
        {
            GraphicalOverviewCurrentPage = contextPageNumber;
        }
    }
}
