/*
 * Lays out the switch graphical overview as a dynamic PDF component that fills one page per
 * Compose call until every switch slice has been placed. SetElementData must run first. It takes
 * the switches from the page element, fetches the shared layout properties and splits each switch
 * into clones of at most eight ports, grouped into page buckets keyed from 0. Each Compose call
 * pushes the page width and number into the shared properties. It then stacks four sections for
 * the bucket matching the page offset: switch numbers, the top-port link row, the switch images
 * and the bottom-port link row. State counts the slices placed so far, and HasMoreContent stays
 * true until State reaches the total.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain.CustomExceptions;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.QuestPDF.Elements;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using Localization;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.GraphicalOverview
{
    /// <summary>
    /// The main graphical overview component for switches.
    /// </summary>
    public class SwitchGraphicalOverviewComponent : IDynamicComponent<int>, IElementData
    {
        /// <summary>
        /// Set only by SetElementData; GetSwitchesInUseForCurrentPage reads its Switches, so
        /// nothing else may run before SetElementData.
        /// </summary>
        private SwitchGraphicalOverviewElement SwitchGraphicalOverviewElement;
        private readonly IIconProvider _iconProvider;
        private IGraphicalOverviewSharedProperties _graphicalOverviewSharedProperties;
        /// <summary>
        /// Page buckets keyed by offset from GraphicalOverviewFirstPage, where 0 is the first
        /// overview page; each value holds switch clones carrying at most eight ports, so a 20-port
        /// switch appears three times, with 8, 8 and 4 ports.
        /// </summary>
        private Dictionary<int, IList<Switch>> _switchesInUseForCurrentPage = new Dictionary<int, IList<Switch>>();
        private readonly Dictionary<int, int> _numberOfSwitchesPerPage = new Dictionary<int, int>();

        /// <summary>
        /// Number of slices on this page and every earlier overview page; it is rebuilt from the
        /// buckets on each Compose, so composing the same page twice yields the same value.
        /// </summary>
        public int State { get; set; }

        private const float PagePaddingTop = 15.0f;
        private const float SpaceBetweenColumns = 15.0f;
        /// <summary>
        /// 100 matches the link component's 20-unit line-number cell plus its 80-unit canvas.
        /// </summary>
        private const float LinkColumnHeight = 100.0f;
        private const float SwitchNumberColumnHeight = 60.0f;

        /// <summary>
        /// Initialize an instance of <see cref="SwitchGraphicalOverviewComponent" />
        /// </summary>
        /// <param name="iconProvider">Dependency injection.</param>
        public SwitchGraphicalOverviewComponent(IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
        }

        ///<inheritdoc cref="IElementData.SetElementData"/>
        public void SetElementData(BasePageElement pageElement)
        {
            // The as-cast turns both a null element and an element of another type into null, so
            // either case throws NullPageElementException.
            SwitchGraphicalOverviewElement = pageElement as SwitchGraphicalOverviewElement
                                       ?? throw new NullPageElementException("Switch graphical overview element is null or empty. " +
                                                                             "If this element is not needed consider to delete it from domain.");

            // Fetched before the split, because GetSwitchesInUseForCurrentPage reads
            // MaximumObjectsPerPage from this object.
            _graphicalOverviewSharedProperties = GraphicalOverviewSharedPropertiesFactory.GetGraphicalOverviewSharedPropertiesAccessObject();
            GetSwitchesInUseForCurrentPage();
        }

        ///<inheritdoc cref="IComponent.Compose"/>
        public DynamicComponentComposeResult Compose(DynamicContext context)
        {
            // These setters run before the content is built, so the child components created below
            // read spacing values that match this page.
            _graphicalOverviewSharedProperties.SetAvailableSpaceForEachPanel(context.AvailableSize.Width);
            _graphicalOverviewSharedProperties.SetCurrentPage(context.PageNumber);
            _graphicalOverviewSharedProperties.SetNetworkOverviewFirstPage(context.PageNumber);
            _graphicalOverviewSharedProperties.SetSkipXObjects(context.PageNumber, _numberOfSwitchesPerPage);

            var content = context.CreateElement(element =>
            {
                // The bucket is found by page offset and its Value is enumerated directly, so the
                // offset for this page must exist as a key.
                var switchNumbers = GetSwitchesNumber(context.PageNumber).ToArray();

                element.PaddingTop(PagePaddingTop).Column(column =>
                {
                    column.Spacing(SpaceBetweenColumns);

                    // Numbers come in slice order, so a switch split across several slices shows
                    // its number once per slice.
                    column.Item()
                        .Height(SwitchNumberColumnHeight)
                        .AlignBottom()
                        .Component(new GraphicalOverviewObjectIdentificationSectionComponent<int>(_graphicalOverviewSharedProperties, switchNumbers, Message.Switch));

                    // true selects image ports 1 to 4, drawn in the row above the images.
                    column.Item()
                        .Height(LinkColumnHeight)
                        .Component(new SwitchGraphicalOverviewLinkComponent(
                            _graphicalOverviewSharedProperties, 
                            _switchesInUseForCurrentPage.FirstOrDefault(e => e.Key == context.PageNumber - _graphicalOverviewSharedProperties.GraphicalOverviewFirstPage).Value, true));

                    column.Item()
                        .Component(new SwitchGraphicalOverviewImagesComponent(_graphicalOverviewSharedProperties, 
                            _switchesInUseForCurrentPage.FirstOrDefault(e => e.Key == context.PageNumber - _graphicalOverviewSharedProperties.GraphicalOverviewFirstPage).Value, _iconProvider));

                    // false selects image ports 5 to 8, drawn in the row under the images.
                    column.Item()
                        .Height(LinkColumnHeight)
                        .Component(new SwitchGraphicalOverviewLinkComponent(_graphicalOverviewSharedProperties, 
                            _switchesInUseForCurrentPage.FirstOrDefault(e => e.Key == context.PageNumber - _graphicalOverviewSharedProperties.GraphicalOverviewFirstPage).Value, false));
                });

                // Example: with bucket 0 holding 5 slices and bucket 1 holding 2, State becomes 5
                // on offset 0 and 7 on offset 1.
                State = 0;
                foreach (var switchesInUse in _switchesInUseForCurrentPage.Where(e => e.Key <= context.PageNumber - _graphicalOverviewSharedProperties.GraphicalOverviewFirstPage))
                {
                    State += switchesInUse.Value.Count;
                }
            });

            // HasMoreContent compares the total slice count with the State set in the callback; in
            // the example, 7 > 5 asks for another page and 7 > 7 ends the component.
            return new DynamicComponentComposeResult()
            {
                Content = content,
                HasMoreContent = _switchesInUseForCurrentPage.Values.Sum(e => e.Count) > State,
            };
        }

        /// <summary>
        /// Gets switches in use for current page.
        /// </summary>
        private void GetSwitchesInUseForCurrentPage()
        {
            // Buckets start at key 0 and grow by one only when the current bucket is full, so keys
            // run 0, 1, 2 without gaps.
            var dictionaryKey = 0;
            _switchesInUseForCurrentPage.Add(dictionaryKey, new List<Switch>());

            foreach (var networkSwitch in SwitchGraphicalOverviewElement.Switches)
            {
                var numberOfSkippedPorts = 0;
                // The do-while runs at least once, so a switch with no ports is still added as one
                // port-less clone.
                do
                {
                    var networkSwitchesPage = _switchesInUseForCurrentPage.FirstOrDefault(e => e.Key == dictionaryKey).Value;
                    // Fullness is checked before adding and counts only slices that have ports.
                    // Example with a maximum of 4: two 12-port switches give slices of 8, 4, 8 and
                    // 4 in bucket 0, and the next switch opens bucket 1.
                    if (networkSwitchesPage?.Count(e => e.Ports.Any()) == _graphicalOverviewSharedProperties.MaximumObjectsPerPage)
                    {
                        dictionaryKey++;
                        _switchesInUseForCurrentPage.Add(dictionaryKey, new List<Switch>());
                    }

                    var networkSwitchWithPorts = (Switch)networkSwitch.Clone();
                    // Skip/Take cuts the next window of up to eight ports by array position, not
                    // by port number: elements 0–7 form the first slice, 8–15 the second.
                    networkSwitchWithPorts.Ports = networkSwitchWithPorts.Ports.Skip(numberOfSkippedPorts).Take(8).ToArray();

                    // Advancing by the real slice length, either 8 or the remainder, ends the loop
                    // exactly when the original switch's ports are used up.
                    numberOfSkippedPorts += networkSwitchWithPorts.Ports.Length;
                    _switchesInUseForCurrentPage[dictionaryKey].Add(networkSwitchWithPorts);

                } while (numberOfSkippedPorts < networkSwitch.Ports.Length);
            }
        }

        /// <summary>
        /// Gets the switch numbers shown on the current page.
        /// </summary>
        /// <param name="currentPageNumber">Number of the current page.</param>
        private IEnumerable<int> GetSwitchesNumber(int currentPageNumber)
        {
            // Yields each slice's Number for the current page in bucket order.
            foreach (var networkSwitchesCurrentPage in _switchesInUseForCurrentPage.FirstOrDefault(e => e.Key == currentPageNumber - _graphicalOverviewSharedProperties.GraphicalOverviewFirstPage).Value)
            {
                yield return networkSwitchesCurrentPage.Number;
            }
        }
    }
}
