/*
 * Draws one switch icon per slice in the current page bucket, all in a single row.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.GraphicalOverview
{
    /// <summary>
    /// Switch image component.
    /// </summary>
    public class SwitchGraphicalOverviewImagesComponent : IComponent
    {
        private readonly IList<Switch> _switchesInUseForCurrentPage;
        private readonly IGraphicalOverviewSharedProperties _graphicalOverviewSharedProperties;
        private readonly IIconProvider _iconProvider;
        /// <summary>
        /// Icon name passed to the icon provider for every column.
        /// </summary>
        private const string SwitchImagePath = "SwitchOverview.png";

        /// <summary>
        /// Initialize an instance of <see cref="SwitchGraphicalOverviewImagesComponent" />
        /// </summary>
        /// <param name="graphicalOverviewSharedProperties">Shared properties accessed by all graphical overview objects.</param>
        /// <param name="switchesInUseForCurrentPage">Switch list for the actual page.</param>
        /// <param name="iconProvider">Dependency injection.</param>
        public SwitchGraphicalOverviewImagesComponent(IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties, IList<Switch> switchesInUseForCurrentPage, IIconProvider iconProvider)
        {
            _graphicalOverviewSharedProperties = graphicalOverviewSharedProperties;
            _switchesInUseForCurrentPage = switchesInUseForCurrentPage;
            _iconProvider = iconProvider;
        }

        ///<inheritdoc cref="IComponent.Compose"/>
        public void Compose(IContainer container)
        {
            container.Row(row =>
            {
                // Only the count of slices matters here, and every column gets the same icon, so a
                // switch split into three slices shows three identical images.
                for (var i = 0; i < _switchesInUseForCurrentPage.Count; i++)
                {
                    // Column width and left/right padding come from the same shared properties the
                    // link rows use, so each image lines up with the port cells drawn above and
                    // below it.
                    row.ConstantItem(_graphicalOverviewSharedProperties.AvailableSpaceForEachObject)
                        .PaddingLeft(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages)
                        .PaddingRight(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages)
                        .AlignMiddle()
                        .Image(_iconProvider.GetIcon(SwitchImagePath));
                }
            });
        }
    }
}
