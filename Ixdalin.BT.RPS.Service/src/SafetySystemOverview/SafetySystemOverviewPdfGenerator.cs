/*
 * Builds a PDF report from a ConfigurationNetwork and writes it into a caller-supplied memory
 * stream. GeneratePdf validates the input and creates a QuestPdfGenerator with a page limit. It
 * registers the element-to-component mapping from AddCustomElements and then passes in the Report
 * built by CreateReport. CreateReport sets the metadata, header and cover page, and
 * CreateReportContentPages appends content pages in a fixed order: network and switch overviews,
 * then for each node with a panel its panel, LED and module pages, then each LSN module's overview
 * and wiring pages. The page builders all append to the same report's Pages list, so the order in
 * which they are called is the order of the pages in the PDF.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.Domain.Structures;
using Ixdalin.BT.PDFGenerator.QuestPDF;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Export;
using Switch = Ixdalin.BT.RPS.Domain.Export.Switch;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.BT.RPS.Service.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.CoverPage;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnDevice;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.LsnWiring;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.Module;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.Panel;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.PageBase;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.GraphicalOverview;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.SummaryOverview;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview
{
    /// <summary>
    /// Contains methods for filling configuration of report.
    /// </summary>
    public class SafetySystemOverviewPdfGenerator : IPdfComponentsGenerator
    {
        /// <summary>
        /// Space character.
        /// </summary>
        private const string Space = " ";

        /// <summary>
        /// Dot character.
        /// </summary>
        private const string Dot = ".";

        /// <summary>
        /// Separator character.
        /// </summary>
        private const string Separator = "-";

        /// <summary>
        ///  Number of columns for left side of module page section.
        /// </summary>
        private const int ModulePageSectionNumberOfColumnsLeftSide = 4;

        /// <summary>
        ///  Number of columns for right side of module page section.
        /// </summary>
        private const int ModulePageSectionNumberOfColumnsRightSide = 8;

        /// <summary>
        /// Column number of left side of module page section.
        /// </summary>
        private const int ModulePageSectionColumnNumberLeftSide = 1;

        /// <summary>
        /// Column number of right side of module page section.
        /// </summary>
        private const int ModulePageSectionColumnNumberRightSide = 2;

        /// <summary>
        /// Percentage of size of usage of module page section in width for system overview table.
        /// </summary>
        private const int ModulePageSectionSystemOverviewTablePercentageOfUse = 100;

        /// <summary>
        /// Percentage of size of usage of module page section in width for module image.
        /// </summary>
        private const int ModulePageSectionModuleImagePercentageOfUse = 30;

        /// <summary>
        /// Percentage of size of usage of module page section in width for module information.
        /// </summary>
        private const int ModulePageSectionInformationTablePercentageOfUse = 30;

        /// <summary>
        /// Module page section row number for system overview table.
        /// </summary>
        private const int ModulePageSectionSystemOverviewTableRowNumber = 1;

        /// <summary>
        /// Module page section row number for module image.
        /// </summary>
        private const int ModulePageSectionModuleImageRowNumber = 2;

        /// <summary>
        /// Module page section row number for module information.
        /// </summary>
        private const int ModulePageSectionInformationTableRowNumber = 1;

        /// <summary>
        /// Percentage of size of usage of LSN overview page section in width.
        /// </summary>
        private const int LsnOverviewPageSectionMaxPercentageOfUse = 100;

        /// <summary>
        /// Number of columns for right side of LSN overview page section.
        /// </summary>
        private const int LsnOverviewPageSectionNumberOfColumnsRightSide = 8;

        /// <summary>
        /// Column number of right side of LSN overview page section.
        /// </summary>
        private const int LsnOverviewPageSectionColumnNumberRightSide = 2;

        /// <summary>
        /// Maximum number of pages for pdf document.
        /// </summary>
        private const int ReportMaximumNumberOfPages = 9999;
        
        /// <summary>
        /// Receives warnings when an input part is missing and its page is skipped, the debug
        /// timing of each generated document, and errors raised while generating.
        /// </summary>
        private readonly ILogger _logger;
        
        /// <summary>
        /// Resolves images by file name or path for the header, cover page, module and topology
        /// images; it is also passed to the generator and to the panel and LED overview pages.
        /// </summary>
        private readonly IIconProvider _iconProvider;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logger"> Logger. </param>
        /// <param name="iconProvider"> Icon Provider. </param>
        public SafetySystemOverviewPdfGenerator(ILogger logger, IIconProvider iconProvider)
        {
            _logger = logger;
            _iconProvider = iconProvider;
        }

        /// <summary>
        /// Method to check object type.
        /// </summary>
        /// <param name="objectType">Configuration network object.</param>
        public bool CanHandle<T>(T objectType)
        {
            // This compares the exact runtime type, so an instance of a class derived from
            // ConfigurationNetwork does not match; only ConfigurationNetwork itself returns true.
            if (objectType.GetType() == typeof(ConfigurationNetwork))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method to generate Pdf.
        /// </summary>
        /// <param name="data">Configuration network object.</param>
        /// <param name="stream">Memory stream to write Pdf.</param>
        public void GeneratePdf<T>(T data, MemoryStream stream)
        {
            // This runs first, before the input is validated, so the shared icon setup happens
            // even for calls that end in the exception below.
            SafetySystemOverviewCommonProperties.SetAvailableCustomIcons();
            // The as cast gives null both for a null argument and for data of any other type, so
            // both cases take the branch below.
            ConfigurationNetwork configurationNetwork = data as ConfigurationNetwork;

            if (configurationNetwork == null)
            {
                // The exception is logged and thrown here, outside the try block, so the catch
                // below does not log it a second time.
                var nullReferenceException = new NullReferenceException("Configuration network object is null.");
                _logger.Error(nullReferenceException, "Configuration network object is null. Report wasn't created");
                throw nullReferenceException;
            }

            try
            {
                // The timer covers both registration and generation; the elapsed time is logged
                // only when generation finishes without an exception.
                var timer = Stopwatch.StartNew();
                // A new generator is built on each call, so no generator state carries over
                // between documents; the maximum page count constant is passed to it here.
                IPdfGenerator guiBasedGenerator = new QuestPdfGenerator(this._iconProvider, ReportMaximumNumberOfPages);
                // The element-to-component mapping is registered on the generator before Generate
                // receives the report that uses these element types.
                guiBasedGenerator.AddElement(this.AddCustomElements());

                // The report is fully built before generation starts, and the generator then
                // writes its output into the given stream.
                guiBasedGenerator.Generate(this.CreateReport(configurationNetwork), stream);
                timer.Stop();
                this._logger.Debug($"Document generated in {timer.ElapsedMilliseconds} ms");
            }
            catch (Exception ex)
            {
                this._logger.Error(ex, "Error generating report.");

                // Rethrowing with a bare throw keeps the original exception and stack trace for
                // the caller after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Add supported custom elements.
        /// </summary>
        /// <returns>List of element mappings between user-provided report metadata and type of element perspective.</returns>
        private Dictionary<Type, Type> AddCustomElements() =>
            new Dictionary<Type, Type>()
            {
                { typeof(CoverPageElement), typeof(CoverPageComponent) },
                { typeof(IxdalinHeaderElement), typeof(IxdalinHeaderComponent) },
                { typeof(IxdalinFooterElement), typeof(IxdalinFooterComponent) },
                { typeof(PropertyTableElement), typeof(PropertyTableComponent) },
                { typeof(SystemOverviewTableElement), typeof(SystemOverviewTableComponent) },
                { typeof(LsnWiringElement), typeof(LsnWiringComponent) },
                { typeof(LsnBusOverviewTableElement), typeof(LsnBusOverviewTableComponent) },
                { typeof(ModuleZonesOverview), typeof(ModuleZoneOverviewComponent) },
                { typeof(DeviceZonesOverview), typeof(DeviceZoneOverviewComponent) },
                { typeof(PanelOverviewTableElement), typeof(PanelOverviewTableComponent) },
                { typeof(PanelLedOverviewTableElement), typeof(PanelLedOverviewTableComponent) },
                { typeof(NetworkOverviewGraphicLinksElement), typeof(NetworkOverviewGraphicLinksComponent) },
                { typeof(NetworkOverviewTableElement), typeof(NetworkOverviewComponent) },
                { typeof(SwitchGraphicalOverviewElement), typeof(SwitchGraphicalOverviewComponent) },
                { typeof(SwitchOverviewTableElement), typeof(SwitchOverviewTableComponent) },
                { typeof(MultipleImagesElement), typeof(MultipleImagesComponent) }
            };

        /// <summary>
        /// Create report.
        /// </summary>
        /// <param name="configurationNetwork"> Configuration network. </param>
        /// <returns> Report. </returns>
        private Report CreateReport(ConfigurationNetwork configurationNetwork)
        {
            // The display name is Label when that is non-empty and Header.SystemName otherwise.
            // The same choice is made for the metadata title, the header subtitle and the cover
            // page system name, so all three always agree. Keywords and subject are joined from
            // localized Message strings.
            var report = new Report()
            {
                Metadata = new PdfMetadata()
                {
                    Title = string.IsNullOrEmpty(configurationNetwork.Label) ?
                            configurationNetwork.Header.SystemName :
                            configurationNetwork.Label,
                    Author = configurationNetwork.SupportInformation.ContactName,
                    Creator = configurationNetwork.CustomerInformation.CustomerNameLabel,
                    Keywords = Message.Fire  + ", " + 
                               Message.SystemDocumentation  + ", " + 
                               Message.FireDetectionSystem,
                    Subject = "Safety System Overview " + " " + Message.ExportedFrom.ToLower() + " " + Message.Fsp5000Rps
                },
                Header = new IxdalinHeaderElement()
                {
                    Title = Message.SystemDocumentation,
                    SubTitle = string.IsNullOrEmpty(configurationNetwork.Label) ?
                                       configurationNetwork.Header.SystemName :
                                       configurationNetwork.Label,
                    SupergraphicImage = this._iconProvider.GetIcon("Ixdalin-Supergraphic.jpg")
                },

                Pages = new List<BaseReportPage>
                {
                    new BaseReportPage()
                    {
                        // The cover page is always the first page. It is the only page created
                        // without a footer element, and it takes the current date without a time
                        // part as its report date.
                        PageElements = new List<BasePageElement>
                        {
                            new CoverPageElement
                            {
                                // Images are looked up by fixed file names through the icon
                                // provider; the supergraphic file is also used by the report
                                // header.
                                IxdalinLogoImage = this._iconProvider.GetIcon("Logo.png"),
                                PanelImage = this._iconProvider.GetIcon("Panel-FPA.png"),
                                SuperGraphicImage = this._iconProvider.GetIcon("Ixdalin-Supergraphic.jpg"),
                                CustomerName = configurationNetwork.CustomerInformation.CustomerNameLabel,
                                AuthorName = configurationNetwork.SupportInformation.ContactName,
                                SystemName = string.IsNullOrEmpty(configurationNetwork.Label) ?
                                       configurationNetwork.Header.SystemName :
                                       configurationNetwork.Label,
                                ReportDate = DateTime.Today.Date
                            }
                        }
                    },
                }
            };

            // Content pages are appended after the cover page; the report returned is the same
            // instance that was built above.
            report = this.CreateReportContentPages(report, configurationNetwork);

            return report;
        }

        /// <summary>
        /// Create report with content pages.
        /// </summary>
        /// <param name="report">Report instance.</param>
        /// <param name="configurationNetwork"> Configuration network. </param>
        /// <returns>Full report with set of pages.</returns>
        private Report CreateReportContentPages(Report report, ConfigurationNetwork configurationNetwork)
        {
            // With no nodes the report keeps only the cover page. The switch pages below are
            // skipped as well, even when switches exist, because they come after this return.
            if (configurationNetwork.Nodes == null)
            {
                return report;
            }

            // Network-wide pages come first, in this order: graphic links, switch graphical
            // overview, network table, switch table. The two switch pages appear only when the
            // network has switches.
            report = this.CreateNetworkOverviewGraphicLinksPage(report, configurationNetwork.Nodes);
            report = this.CreateSwitchGraphicalOverviewPage(report, configurationNetwork.Switches);
            report = this.CreateNetworkOverviewPage(report, configurationNetwork.Nodes);
            report = this.CreateSwitchOverviewPage(report, configurationNetwork.Switches);
            // Per-node pages follow in node order; a node without a panel contributes no pages at
            // all.
            foreach (Node node in configurationNetwork.Nodes)
            {
                if (node.Panel != null)
                {
                    // For each panel node the order is: panel overview (skipped for remote keypads
                    // and servers), LED overview, one or two pages per module, then the LSN pages.
                    report = this.CreatePanelOverviewPage(report, node);
                    report = this.CreatePanelLedOverviewPage(report, node);
                    report = this.CreatePanelModulesPages(report, node);
                    // OfType keeps only modules that are LsnModule instances, in module order.
                    // Each of them gets its overview page followed by its wiring pages, all placed
                    // after every module page of the same node.
                    foreach (var lsnModule in node.Panel.Modules.OfType<LsnModule>())
                    {
                        report = this.CreateLsnOverviewPages(report, node, lsnModule);
                        report = this.CreateLsnWiringPages(report, node, lsnModule);
                    }
                }
            }

            // The returned report now holds the cover page followed by every content page in the
            // order described above.
            return report;
        }

        /// <summary>
        /// Create Network Overview Graphic Links Component.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="nodes"> Nodes. </param>
        /// <returns>Report.</returns>
        private Report CreateNetworkOverviewGraphicLinksPage(Report report, IEnumerable<Node> nodes)
        {
            // A single page covers all nodes. Its footer is built without a node, so it shows an
            // empty message and only the date.
            report.Pages.Add(new BaseReportPage
            {
                FooterElement = GetFooter(),
                LeftMargin = 20,
                RightMargin = 20,
                BottomMargin = 20,
                TopMargin = 0,
                HorizontalSpacing = 7,
                VerticalSpacing = 15,
                PageElements = new List<BasePageElement>
                {
                    new NetworkOverviewGraphicLinksElement
                    {
                        IsDynamicElement = true,
                        Nodes = nodes
                    }
                }
            });
            // The same report instance is returned, now with the graphic links page appended.
            return report;
        }

        /// <summary>
        /// Create panel modules overview pages.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="node">Node.</param>
        /// <returns>Report.</returns>
        private Report CreatePanelModulesPages(Report report, Node node)
        {
            // Missing node or module data leaves the report unchanged and only logs a warning.
            if (node == null)
            {
                this._logger.Warn("RPS Node is null. Node modules pages not created.");
                return report;
            }

            if (node.Panel.Modules == null)
            {
                this._logger.Warn("RPS panel modules is null. Modules pages not created.");
                return report;
            }

            // Each module gets one page with three sections: its property table in the left column
            // group at row 1, its image in the left group at row 2, and its system overview table
            // in the right column group.
            foreach (var module in node.Panel.Modules)
            {
                // Both left-side sections use 30 percent of the height, while the right-side
                // system overview table uses the full 100 percent.
                report.Pages.Add(new BaseReportPage()
                {
                    FooterElement = GetFooter(node),
                    LeftMargin = 20,
                    RightMargin = 20,
                    BottomMargin = 20,
                    TopMargin = 0,
                    HorizontalSpacing = 7,
                    VerticalSpacing = 15,
                    ReportPageSections = new List<BaseReportPageSection>
                    {
                        this.CreateModuleInformationTableSection(module: module,
                                                                 horizontalAlignment: HorizontalAlignment.Center,
                                                                 verticalAlignment: VerticalAlignment.Top,
                                                                 sectionHeightPercentage: ModulePageSectionInformationTablePercentageOfUse),
                        this.CreateModuleImageSection(imagePath: module.ModuleImageFileName,
                                                      horizontalAlignment: HorizontalAlignment.Center,
                                                      verticalAlignment: VerticalAlignment.Top,
                                                      sectionHeightPercentage: ModulePageSectionModuleImagePercentageOfUse),
                        CreateModuleSystemOverviewTableSection(module)
                    }
                });
                // This is called after the module page has been added, so a zones page, when one
                // is created, comes directly after the page of its module.
                this.CreateModulePropertiesOverviewPage(node, report, module);
            }

            // The report holds one page per module plus a zones page for each CZM or NZM module.
            return report;
        }

        /// <summary>
        /// Create module properties overview page. Special overview for modules CZM and NZM.
        /// </summary>
        /// <param name="node"> Node. </param>
        /// <param name="report"> Report. </param>
        /// <param name="module"> Module. </param>
        private void CreateModulePropertiesOverviewPage(Node node, Report report, Ixdalin.BT.RPS.Domain.Export.Module module)
        {
            // Only modules whose CTN matches DeviceCtnName.Czm or DeviceCtnName.Nzm get this page;
            // all other modules return without changing the report.
            if (!new[]
                {
                    DeviceCtnName.Czm,
                    DeviceCtnName.Nzm
                }.Any(ctn => ctn.Equals(module.CTN)))
            {
                return;
            }

            // The page is added to the report passed in; because the caller holds the same report
            // object, no return value is needed.
            report.Pages.Add(new BaseReportPage()
            {
                FooterElement = GetFooter(node),
                LeftMargin = 20,
                RightMargin = 20,
                BottomMargin = 20,
                TopMargin = 0,
                HorizontalSpacing = 7,
                VerticalSpacing = 15,
                PageElements = new List<BasePageElement>
                {
                    new ModuleZonesOverview
                    {
                        // The zones come from GetModuleZones, which filters the module children by
                        // their raw type.
                        Ctn = module.CTN,
                        Label = module.Label,
                        Slot = module.SlotNumber,
                        Zones = this.GetModuleZones(module)
                    }
                }
            });
        }

        /// <summary>
        /// Get list of module zones.
        /// </summary>
        /// <param name="module">Panel module instance.</param>
        /// <returns>List of module zones.</returns>
        private ElementChild[] GetModuleZones(Ixdalin.BT.RPS.Domain.Export.Module module)
        {
            // The Value of each CTN name is compared with the module CTN using string equality,
            // which is ordinal and case-sensitive.
            if (DeviceCtnName.Czm.Value.Equals(module.CTN))
            {
                // A CZM module lists its children of raw type MP_SI_POINT as zones, keeping their
                // order.
                return module.Children.Where(e => e.RawType.Equals("MP_SI_POINT")).ToArray();
            }

            if (DeviceCtnName.Nzm.Value.Equals(module.CTN))
            {
                // An NZM module lists its children of raw type MP_SI_NAC instead.
                return module.Children.Where(e => e.RawType.Equals("MP_SI_NAC")).ToArray();
            }

            // Any other module gives an empty array rather than null, so the zones element always
            // receives a collection.
            return Array.Empty<ElementChild>();
        }

        /// <summary>
        /// Create LSN overview pages.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="node">Node.</param>
        /// <param name="lsnModule">LSN Module.</param>
        /// <returns>LSN overview pages.</returns>
        private Report CreateLsnOverviewPages(Report report, Node node, LsnModule lsnModule)
        {
            if (lsnModule == null)
            {
                this._logger.Warn("No LSN module exist in the node. LSN Overview page not created.");
                return report;
            }

            // One LSN overview page is created per LSN module, built entirely from the page
            // sections returned below.
            report.Pages.Add(new BaseReportPage()
            {
                FooterElement = GetFooter(node),
                LeftMargin = 20,
                RightMargin = 20,
                BottomMargin = 20,
                TopMargin = 0,
                HorizontalSpacing = 7,
                VerticalSpacing = 15,
                ReportPageSections = this.GetLsnOverviewPageSections(lsnModule)
            });

            // The same report instance is returned with the overview page appended.
            return report;
        }

        /// <summary>
        /// Get LSN overview page sections.
        /// </summary>
        /// <param name="lsnModule">LSN module.</param>
        /// <returns> LSN overview page sections. </returns>
        private List<BaseReportPageSection> GetLsnOverviewPageSections(LsnModule lsnModule)
        {
            // The left column group holds the module property table in row 1 at 30 percent height
            // and the topology image in row 2 at 100 - 30 = 70 percent. Both are aligned to the
            // bottom, while the module page aligns them to the top.
            var lsnOverviewPageSections = new List<BaseReportPageSection>
            {
                this.CreateModuleInformationTableSection(
                    module: lsnModule,
                    horizontalAlignment: HorizontalAlignment.Center,
                    verticalAlignment: VerticalAlignment.Bottom,
                    sectionHeightPercentage: ModulePageSectionInformationTablePercentageOfUse),
                this.CreateModuleImageSection(
                    imagePath: lsnModule.ModeTopologyImagePath,
                    horizontalAlignment: HorizontalAlignment.Center,
                    verticalAlignment: VerticalAlignment.Bottom,
                    sectionHeightPercentage: LsnOverviewPageSectionMaxPercentageOfUse - ModulePageSectionInformationTablePercentageOfUse)
            };

            // Bus table rows are numbered from 1 because the counter is incremented before each
            // section is created.
            int rowNumber = 0;

            // Bus Numbers
            int lsnModuleChildLength = lsnModule.Children.Length;

            // With no buses, a single table fills the whole right side in row 1 at 100 percent. No
            // child is passed, so its bus label and all element counts stay null.
            if (lsnModuleChildLength == 0)
            {
                rowNumber++;
                lsnOverviewPageSections.Add(this.CreateLsnOverviewTableSection(
                                                lsnModule: lsnModule,
                                                sectionHeight: LsnOverviewPageSectionMaxPercentageOfUse,
                                                rowNumber: rowNumber));
                // The early return keeps the division below from running with a zero child count.
                return lsnOverviewPageSections;
            }

            // Integer division splits the height evenly and rounds down: 3 buses give 100 / 3 = 33
            // percent each, 4 buses give 25, and 1 bus gives the full 100.
            int splitHeight = LsnOverviewPageSectionMaxPercentageOfUse / lsnModuleChildLength;

            // One table section is created per bus, in child order, each in the right column group
            // with the next row number.
            foreach (ElementChild child in lsnModule.Children)
            {
                rowNumber++;
                lsnOverviewPageSections.Add(this.CreateLsnOverviewTableSection(
                                                lsnModule: lsnModule,
                                                sectionHeight: splitHeight,
                                                rowNumber: rowNumber,
                                                lsnModuleChild: child));
            }

            // The list holds the two left-side sections followed by one right-side section per
            // bus, or a single one when the module has no buses.
            return lsnOverviewPageSections;
        }

        /// <summary>
        /// Create lsn wiring pages.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="node">Node.</param>
        /// <param name="lsnModule">Lsn module.</param>
        /// <returns>Report.</returns>
        private Report CreateLsnWiringPages(Report report, Node node, LsnModule lsnModule)
        {
            // An LSN module in LSN_TTAP mode gets neither a wiring page nor any conventional zone
            // pages.
            if (lsnModule.Mode == "LSN_TTAP")
            {
                return report;
            }

            // Wiring pages are also skipped when no bus of the module holds any device.
            if (!HasDevices(lsnModule))
            {
                return report;
            }

            // One wiring element receives the module mode, its topology and all of its bus
            // children.
            report.Pages.Add(new BaseReportPage()
            {
                FooterElement = GetFooter(node),
                LeftMargin = 20,
                RightMargin = 20,
                BottomMargin = 20,
                TopMargin = 0,
                PageElements = new List<BasePageElement>
                {
                    new LsnWiringElement()
                    {
                        IsDynamicElement = true,
                        Mode = lsnModule.Mode,
                        Topology = lsnModule.Topology,
                        ModuleChildren = lsnModule.Children
                    }
                }
            });

            // Conventional zone pages are placed directly after the wiring page of the same
            // module.
            this.CreateConventionalZoneOverviewPage(report, node, lsnModule);

            // The same report instance is returned with the wiring page and any zone pages
            // appended.
            return report;
        }

        /// <summary>
        /// True when at least one bus child of the module has at least one child of its own; a
        /// module with no buses gives false.
        /// </summary>
        private static bool HasDevices(LsnModule lsnModule) => lsnModule.Children.Any(bus => bus.Children.Any());

        /// <summary>
        /// Get footer.
        /// </summary>
        /// <param name="node">Node (optional parameter).</param>
        /// <returns>Footer page.</returns>
        private static BasePageElement GetFooter(Node node = null)
        {
            // With a node, for example NetGroup 1, NetNode 2, NodeType X and PnaRsn 5, the message
            // is the localized Node text followed by " 1.2 - X - PNA/RSN 5". Without a node the
            // message is empty. The date is today in the current culture's short format, taken
            // each time a footer is built.
            return new IxdalinFooterElement
            {
                Message = node == null
                              ? string.Empty
                              : Message.Node + Space +
                                node.NetGroup + Dot +
                                node.NetNode + Space + Separator + Space +
                                node.NodeType + Space + Separator + Space +
                                "PNA/RSN" + Space + node.PnaRsn,
                Date = DateTime.Now.ToShortDateString()
            };
        }

        /// <summary>
        /// Create module system overview table section.
        /// </summary>
        /// <param name="module">Panel module.</param>
        /// <returns> Creates module system overview table section. </returns>
        private static BaseReportPageSection CreateModuleSystemOverviewTableSection(Ixdalin.BT.RPS.Domain.Export.Module module)
        {
            // This fills the right column group (8 columns, group 2) at full height in row 1,
            // beside the two left-side sections of the module page.
            return new BaseReportPageSection()
            {
                NumberOfColumns = ModulePageSectionNumberOfColumnsRightSide,
                ColumnGroupNr = ModulePageSectionColumnNumberRightSide,
                HeightOfUsageInPercentage = ModulePageSectionSystemOverviewTablePercentageOfUse,
                RowNumber = ModulePageSectionSystemOverviewTableRowNumber,
                ContentHorizontalAlignment = HorizontalAlignment.Center,
                PageElements = new List<BasePageElement>()
                {
                    new SystemOverviewTableElement()
                    {
                        // The column headers are localized messages converted to upper case with
                        // the current culture.
                        AbbreviationHeader = Message.Abbreviation.ToUpper(),
                        DescriptionHeader = Message.Description.ToUpper(),
                        AddressHeader = Message.Address.ToUpper(),
                        LabelHeader = Message.Label.ToUpper(),
                        SystemOverviewContents = GetSystemOverviewTableProperties(module.SystemOverviewProperties)
                    }
                }
            };
        }

        /// <summary>
        /// Get system overview table properties.
        /// </summary>
        /// <param name="systemOverviewProperties"> System overview properties. </param>
        /// <returns> System overview table properties.</returns>
        private static List<SystemOverviewContent> GetSystemOverviewTableProperties(
            IEnumerable<SystemOverviewProperty> systemOverviewProperties)
        {
            // Each property's four fields are copied into one table row, keeping the input order;
            // an empty sequence gives an empty table.
            var systemOverviewContents = new List<SystemOverviewContent>();

            foreach (SystemOverviewProperty systemOverviewProperty in systemOverviewProperties)
            {
                systemOverviewContents.Add(new SystemOverviewContent()
                {
                    Abbreviation = systemOverviewProperty.Abbreviation,
                    Description = systemOverviewProperty.Description,
                    Address = systemOverviewProperty.Address,
                    Label = systemOverviewProperty.Label
                });
            }

            return systemOverviewContents;
        }

        /// <summary>
        /// Create module image section.
        /// </summary>
        /// <param name="imagePath">Base64 image URI.</param>
        /// <param name="horizontalAlignment">Horizontal alignment of image.</param>
        /// <param name="verticalAlignment">Vertical alignment of image.</param>
        /// <param name="sectionHeightPercentage">Section height percentage of usage.</param>
        /// <returns>Module image section.</returns>
        private BaseReportPageSection CreateModuleImageSection(string imagePath,
                                                               HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center,
                                                               VerticalAlignment verticalAlignment = VerticalAlignment.Top,
                                                               int sectionHeightPercentage = 100)
        {
            // The image is always placed in the left column group at row 2; only its height and
            // alignments differ between the module page and the LSN overview page.
            return new BaseReportPageSection
            {
                NumberOfColumns = ModulePageSectionNumberOfColumnsLeftSide,
                ColumnGroupNr = ModulePageSectionColumnNumberLeftSide,
                HeightOfUsageInPercentage = sectionHeightPercentage,
                RowNumber = ModulePageSectionModuleImageRowNumber,
                ContentHorizontalAlignment = horizontalAlignment,
                ContentVerticalAlignment = verticalAlignment,
                PageElements = new List<BasePageElement>
                {
                    new ImageElement()
                    {
                        // The image is resolved through the icon provider from the given string,
                        // which is either a module image file name or a topology image path.
                        Image = this._iconProvider.GetIcon(imagePath)
                    }
                }
            };
        }

        /// <summary>
        /// Create module information table section.
        /// </summary>
        /// <param name="module">Panel module instance.</param>
        /// <param name="horizontalAlignment">Horizontal alignment.</param>
        /// <param name="verticalAlignment">Vertical alignment.</param>
        /// <param name="sectionHeightPercentage">Section height percentage of usage.</param>
        /// <returns>Module information.</returns>
        private BaseReportPageSection CreateModuleInformationTableSection(Ixdalin.BT.RPS.Domain.Export.Module module,
                                                                          HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center,
                                                                          VerticalAlignment verticalAlignment = VerticalAlignment.Top,
                                                                          int sectionHeightPercentage = 100)
        {
            // The table is placed in the left column group at row 1; the same table appears on
            // both module pages and LSN overview pages.
            return new BaseReportPageSection
            {
                NumberOfColumns = ModulePageSectionNumberOfColumnsLeftSide,
                ColumnGroupNr = ModulePageSectionColumnNumberLeftSide,
                HeightOfUsageInPercentage = sectionHeightPercentage,
                RowNumber = ModulePageSectionInformationTableRowNumber,
                ContentHorizontalAlignment = horizontalAlignment,
                ContentVerticalAlignment = verticalAlignment,
                PageElements = new List<BasePageElement>()
                {
                    new PropertyTableElement
                    {
                        // The table has four rows: the slot number as text, the CTN, the module
                        // type and the label.
                        TableHeader = Message.PanelModule.ToUpper(),
                        TableRowsContent = new List<PropertyContent>
                        {
                            new PropertyContent {Name = Message.Slot, Value = module.SlotNumber.ToString()},
                            new PropertyContent {Name = Message.Ctn, Value = module.CTN},
                            new PropertyContent {Name = Message.ModuleType, Value = module.ModuleType},
                            new PropertyContent {Name = Message.Label, Value = module.Label},
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Create LSN overview table section.
        /// </summary>
        /// <param name="sectionHeight">Section height.</param>
        /// <param name="rowNumber">Row number.</param>
        /// <param name="lsnModule">Lsn module.</param>
        /// <param name="lsnModuleChild">Lsn module child.</param>
        /// <returns>LSN overview table section.</returns>
        private BaseReportPageSection CreateLsnOverviewTableSection(LsnModule lsnModule, int sectionHeight, int rowNumber, ElementChild lsnModuleChild = null)
        {
            // The section goes in the right column group (8 columns, group 2); its height and row
            // number come from GetLsnOverviewPageSections.
            return new BaseReportPageSection()
            {
                NumberOfColumns = LsnOverviewPageSectionNumberOfColumnsRightSide,
                ColumnGroupNr = LsnOverviewPageSectionColumnNumberRightSide,
                HeightOfUsageInPercentage = sectionHeight,
                RowNumber = rowNumber,
                ContentHorizontalAlignment = HorizontalAlignment.Center,
                ContentVerticalAlignment = VerticalAlignment.Bottom,
                PageElements = new List<BasePageElement>
                {
                    new LsnBusOverviewTableElement()
                    {
                        // The ?. operators make the bus label and every count null when no bus
                        // child is passed, as happens for a module without buses. The bus type,
                        // mode and redundancy fields are still taken from the module.
                        LsnBusLabel = lsnModuleChild?.Label,
                        BusType = lsnModule.TopologyLabel,
                        LsnOperatingMode = lsnModule.ModeLabel,
                        NumberOfElements = lsnModuleChild?.Children.Count(),
                        LsnBusNumberElementPerFamily = new List<LsnBusNumberElementPerFamily>()
                        {
                            new LsnBusNumberElementPerFamily
                            {
                                // Children are counted by SiType: MP_SI_POINT or a null or empty
                                // type counts as a detector, MP_SI_COUPLER as an interface module
                                // and MP_SI_NAC as a signaling device. A child with any other type
                                // appears only in the total count.
                                ElementTypeLabel = Message.Detectors,
                                NumberOfElements = lsnModuleChild?.Children.Count(e => e.SiType == "MP_SI_POINT" || string.IsNullOrEmpty(e.SiType)),
                            },
                            new LsnBusNumberElementPerFamily
                            {
                                ElementTypeLabel = Message.InterfaceModules,
                                NumberOfElements = lsnModuleChild?.Children.Count(e => e.SiType == "MP_SI_COUPLER"),
                            },
                            new LsnBusNumberElementPerFamily
                            {
                                ElementTypeLabel = Message.SignalingDevices,
                                NumberOfElements = lsnModuleChild?.Children.Count(e => e.SiType == "MP_SI_NAC"),
                            },
                        },
                        RedundancyWithModule= lsnModule.RedundantModule

                    }
                }
            };
        }

        /// <summary>
        /// Create panel overview pages.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="node">Node.</param>
        /// <returns>Report.</returns>
        private Report CreatePanelOverviewPage(Report report, Node node)
        {
            if (node == null)
            {
                this._logger.Warn("Node not exists. Panel Overview page not created.");
                return report;
            }

            // A node whose raw type is in the remote keypad or server lists gets no panel overview
            // page; the LED overview page that follows is still added for it.
            if (PanelNodeType.RemoteKeypads.Any(e => e.Equals(node.RawNodeType)) ||
                PanelNodeType.Servers.Any(e => e.Equals(node.RawNodeType)))
            {
                return report;
            }

            // The page type builds its own content from the node and the icon provider; only the
            // footer is set here.
            report.Pages.Add(new PanelOverviewPage(node, this._iconProvider)
            {
                FooterElement = GetFooter(node)
            });

            // The same report instance is returned, with or without the overview page.
            return report;
        }

        /// <summary>
        /// Create conventional zone overview pages.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="node">Node</param>
        /// <param name="lsnModule">LSN Module.</param>
        private void CreateConventionalZoneOverviewPage(Report report, Node node, LsnModule lsnModule)
        {
            if (node == null)
            {
                return;
            }

            if (lsnModule == null)
            {
                return;
            }

            // This walks every bus of the module and, within each bus, the devices whose CTN
            // matches Flm4Con or Flm420Nac.
            foreach (var lsnSubmoduleWithDevice in lsnModule.Children)
            {
                foreach (var device in lsnSubmoduleWithDevice.Children.Where(e => DeviceCtnName.Flm4Con.Equals(e.CTN) ||
                                                         DeviceCtnName.Flm420Nac.Equals(e.CTN)))
                {
                    // One page is added for each matching device that has at least one
                    // conventional child device; the pages follow bus order, then device order.
                    if (device.ConventionalChildDevices.Any())
                    {
                        report.Pages.Add(new ConventionalDeviceOverviewPage(device)
                        {
                            FooterElement = GetFooter(node)
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Create panel leds overview pages.
        /// </summary>
        /// <param name="node">Node.</param>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <returns>Report.</returns>
        private Report CreatePanelLedOverviewPage(Report report, Node node)
        {
            if (node == null)
            {
                this._logger.Warn("Node not exists. Panel LED Overview page not created.");
                return report;
            }

            // The LED overview page is added for every non-null node passed in, including nodes
            // that the panel overview check skipped.
            report.Pages.Add(new PanelLedOverviewPage(node, this._iconProvider)
            {
                FooterElement = GetFooter(node)
            });

            // The same report instance is returned with the LED overview page appended.
            return report;
        }

        /// <summary>
        /// Create network overview pages.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="nodes"> List of nodes</param>
        /// <returns>Report.</returns>
        private Report CreateNetworkOverviewPage(Report report, Node[] nodes)
        {
            if (nodes == null)
            {
                this._logger.Warn("Nodes does not exist. Network Overview page not created.");
                return report;
            }

            // One table page covers all nodes, with a footer that carries only the date.
            report.Pages.Add(new NetworkOverviewPage(nodes)
            {
                FooterElement = GetFooter()
            });

            // The same report instance is returned with the network overview page appended.
            return report;
        }

        /// <summary>
        /// Create switch graphical overview page.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="networkSwitches">Network switches.</param>
        /// <returns>Report.</returns>
        private Report CreateSwitchGraphicalOverviewPage(Report report, Switch[] networkSwitches)
        {
            // An empty switch array skips this page and logs a warning.
            if (!networkSwitches.Any())
            {
                this._logger.Warn("Network switches does not exist. Switch Overview page not created.");
                return report;
            }

            // Both switch pages receive the same switch array. The graphical page is added before
            // the network table page and the summary page after it.
            report.Pages.Add(new SwitchGraphicalOverviewPage(networkSwitches)
            {
                FooterElement = GetFooter()
            });

            // The same report instance is returned, with or without the graphical page.
            return report;
        }

        /// <summary>
        /// Create switch overview page.
        /// </summary>
        /// <param name="report">Base report (with header, pages with cover page and footer).</param>
        /// <param name="networkSwitches">Network switches.</param>
        /// <returns>Report.</returns>
        private Report CreateSwitchOverviewPage(Report report, Switch[] networkSwitches)
        {
            // This is the same emptiness check as on the graphical page, and both pages get the
            // same array, so either both switch pages appear or neither does.
            if (!networkSwitches.Any())
            {
                this._logger.Warn("Network switches does not exist. Switch Overview page not created.");
                return report;
            }

            // The page type builds its table from the switch array; only the footer is set here.
            report.Pages.Add(new SwitchOverviewPage(networkSwitches)
            {
                FooterElement = GetFooter()
            });

            // The same report instance is returned with the switch summary page appended.
            return report;
        }
    }
}
