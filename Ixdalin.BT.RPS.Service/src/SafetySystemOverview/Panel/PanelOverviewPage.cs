/*
 * Builds the page model for the panel overview report for one node. The constructor sets margins
 * and spacing, then builds three sections. The left column group holds a property table in row 1
 * at 30% height, with the panel image below it in row 2 at 70%. The right column group holds a
 * slot table listing each slot up to the highest used one. The image section picks how many extra
 * housing pictures to add from the last module's slot number. Nothing is drawn here; components
 * such as the panel table component turn these elements into PDF content.
 */
using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.PDFGenerator.Domain.Structures;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using Localization;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Panel
{
    internal class PanelOverviewPage : BaseReportPage
    {
        private readonly IIconProvider _iconProvider;
        /// <summary>
        /// Column groups 1 and 2 put sections side by side, and row numbers stack sections within a
        /// group, so the right-hand slot table shares row 1 with the left property table.
        /// </summary>
        private const int ColumnGroupNumberLeftSide = 1;
        private const int ColumnGroupNumberRightSide = 2;
        private const int TableRowNumber = 1;
        private const int ImageRowNumber = 2;

        public PanelOverviewPage(Node node, IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
            LeftMargin = 20;
            RightMargin = 20;
            BottomMargin = 20;
            TopMargin = 0;
            HorizontalSpacing = 7;
            VerticalSpacing = 15;
            // ToList runs the iterator once, so all three sections are built during construction,
            // in the order they are yielded, after _iconProvider has been set, which the image
            // section needs.
            ReportPageSections = GetPageSections(node).ToList();
        }

        private IEnumerable<BaseReportPageSection> GetPageSections(Node node)
        {
            yield return CreatePanelInformationTableSection(node);
            // Uses the slot number of the last module in list order, not the highest slot. With no
            // modules the null-conditional gives null and the value falls back to 0, which means a
            // single panel image.
            yield return CreatePanelImageSection(node.NodeImagePath, node.Panel.Modules.LastOrDefault()?.SlotNumber ?? 0);
            yield return CreatePanelOverviewTableSection(node.Panel);
        }

        private BaseReportPageSection CreatePanelInformationTableSection(Node node)
        {
            return new BaseReportPageSection()
            {
                NumberOfColumns = 4,
                ColumnGroupNr = ColumnGroupNumberLeftSide,
                HeightOfUsageInPercentage = 30,
                RowNumber = TableRowNumber,
                ContentHorizontalAlignment = HorizontalAlignment.Left,
                ContentVerticalAlignment = VerticalAlignment.Top,
                PageElements = new List<BasePageElement>
                {
                    new PropertyTableElement
                    {
                        TableHeader = Message.Panel,
                        TableRowsContent = new List<PropertyContent>
                        {
                            new PropertyContent { Name = Message.Node, Value = $"{node.NetGroup}.{node.NetNode}" },
                            new PropertyContent { Name = "PNA/RSN", Value = node.PnaRsn },
                            new PropertyContent { Name = Message.Scope, Value = node.Scope },
                            new PropertyContent { Name = Message.NodeType, Value = node.NodeType },
                            new PropertyContent { Name = Message.Label, Value = node.Label }
                        }
                    }
                }
            };
        }

        private BaseReportPageSection CreatePanelImageSection(string imagePath, int lastModuleSlotNumber)
        {
            var baseReportPageSection = new BaseReportPageSection
            {
                NumberOfColumns = 4,
                ColumnGroupNr = ColumnGroupNumberLeftSide,
                HeightOfUsageInPercentage = 70,
                RowNumber = ImageRowNumber,
                ContentHorizontalAlignment = HorizontalAlignment.Left,
                ContentVerticalAlignment = VerticalAlignment.Top
            };

            // Without an image path the section is returned with no elements, so the lower left
            // area stays empty.
            if (string.IsNullOrWhiteSpace(imagePath))
                return baseReportPageSection;

            int numberOfExtraHousingImages = GetExtraHousingImagesCount(lastModuleSlotNumber);

            // Last slots up to 10 need no extra housing, so the panel picture is shown alone at
            // width 150.
            if (numberOfExtraHousingImages.Equals(0))
            {
                baseReportPageSection.PageElements.Add(new ImageElement { Image = _iconProvider.GetIcon(imagePath), Width = 150 });
                return baseReportPageSection;
            }

            const string extraHousingImagePath = "Panel-Extra-Housing.png";
            var panelImages = new List<byte[]> { _iconProvider.GetIcon(imagePath) };
            // Enumerable.Repeat yields the same byte array each time, so the extra housing icon is
            // loaded only once. Example: a last slot of 15 gives one extra image, so the list
            // holds two images that fit in one row.
            panelImages.AddRange(Enumerable.Repeat(_iconProvider.GetIcon(extraHousingImagePath), numberOfExtraHousingImages));
            
            // Two images per row: a last slot of 40 gives 3 extras, so 4 images are laid out in
            // two rows.
            baseReportPageSection.PageElements.Add(new MultipleImagesElement
            {
                IsDynamicElement = true,
                NumberOfImagesPerRow = 2,
                Image = panelImages
            });

            return baseReportPageSection;
        }

        private BaseReportPageSection CreatePanelOverviewTableSection(Ixdalin.BT.RPS.Domain.Export.Panel panel)
        {
            return new BaseReportPageSection
            {
                NumberOfColumns = 8,
                ColumnGroupNr = ColumnGroupNumberRightSide,
                RowNumber = TableRowNumber,
                ContentHorizontalAlignment = HorizontalAlignment.Left,
                PageElements = new List<BasePageElement>
                {
                    GetPanelOverviewTableElement(panel)
                }
            };
        }

        private BasePageElement GetPanelOverviewTableElement(Ixdalin.BT.RPS.Domain.Export.Panel panel)
        {
            return new PanelOverviewTableElement
            {
                SlotNumberHeader = Message.Slot,
                TypeHeader = Message.Type,
                DescriptionHeader = Message.Description,
                PanelModuleOverviewContents = GetPanelOverviewTableProperties(panel).ToList()
            };
        }

        private IEnumerable<PanelOverviewContent> GetPanelOverviewTableProperties(Ixdalin.BT.RPS.Domain.Export.Panel panel)
        {
            // Slot 0 always stands for the panel itself and has no description.
            yield return new PanelOverviewContent
            {
                SlotNumber = 0, 
                Description = string.Empty,
                Type = Message.Panel
            };

            // The table runs from slot 1 to the highest slot present. With no modules, or none
            // above slot 0, only the panel row remains.
            var maxSlotNumber = panel.Modules.Any() ? panel.Modules.Max(e => e.SlotNumber) : 0;
            for (int i = 1; i <= maxSlotNumber; i++)
            {
                // Example: modules in slots 1 and 3 give rows 0 (panel), 1, 2 (blank type and
                // description) and 3. If two modules share a slot, only the first in the list is
                // shown.
                var module = panel.Modules.FirstOrDefault(e => e.SlotNumber == i);
                if (module == null)
                {
                    yield return new PanelOverviewContent
                    {
                        SlotNumber = i, 
                        Description = string.Empty,
                        Type = string.Empty
                    };
                    continue;
                }
                
                yield return new PanelOverviewContent
                {
                    SlotNumber = module.SlotNumber, 
                    Description = module.Label,
                    Type = module.CTN
                };
            }
        }

        /// <summary>
        /// Maps the last slot to a number of extra housing pictures in steps of 12 after the first
        /// 10: up to 10 gives 0, 11–22 gives 1, 23–34 gives 2, and anything higher gives 3, so the
        /// count never exceeds 3.
        /// </summary>
        private int GetExtraHousingImagesCount(int lastModuleSlotNumber)
        {
            if (lastModuleSlotNumber <= 10)
                return 0;

            if (lastModuleSlotNumber <= 22)
                return 1;

            if (lastModuleSlotNumber <= 34)
                return 2;

            return 3;
        }
    }
}
