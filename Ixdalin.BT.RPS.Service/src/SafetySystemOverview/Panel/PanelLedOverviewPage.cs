/*
 * Builds the section layout of the panel overview page for one Node, fixed once in the
 * constructor. The left column group stacks a property table of panel settings (row 1, 30 percent
 * of the height) above an optional panel image (row 2, 70 percent). The right column group holds
 * the LED overview table, built from the panel's onboard hardware. The LED rows come from a lazy
 * iterator that walks the onboard parts in a fixed order, and CreatePanelLedTableSection decides
 * whether those rows go into one table or are split into two. Images are looked up through the
 * injected IIconProvider.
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
    public class PanelLedOverviewPage : BaseReportPage
    {
        private readonly IIconProvider _iconProvider;

        /// <summary>
        /// Both left sections share column group 1 and are stacked by RowNumber 1 and 2, while the
        /// LED table in group 2 uses row 1 only.
        /// </summary>
        private const int ColumnGroupNumberLeftSide = 1;
        private const int ColumnGroupNumberRightSide = 2;
        private const int TableRowNumber = 1;
        private const int ImageRowNumber = 2;
        private const int LastRowsInOneColumn = 26;
        private const int LastRowsAddedToANewColumn = 2;
        
        public PanelLedOverviewPage(Node node, IIconProvider iconProvider)
        {
            _iconProvider = iconProvider;
            LeftMargin = 20;
            RightMargin = 20;
            BottomMargin = 20;
            TopMargin = 0;

            HorizontalSpacing = 7;
            VerticalSpacing = 15;

            // Sections are materialised with ToList here, so all image lookups and LED rows are
            // produced while the page object is constructed.
            ReportPageSections = GetPageSections(node).ToList();
        }

        private IEnumerable<BaseReportPageSection> GetPageSections(Node node)
        {
            return new BaseReportPageSection[]
            {
                CreatePanelInformationTableSection(node),
                CreatePanelImageSection(node.NodeImagePath),
                CreatePanelLedTableSection(node.Panel?.Onboard)
            };
        }

        /// <summary>
        /// The property table reads node.NodeType and several node.Panel fields. Redundancy is
        /// shown as the localized Yes or No text rather than as a boolean.
        /// </summary>
        private BaseReportPageSection CreatePanelInformationTableSection(Node node)
        {
            return new BaseReportPageSection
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
                            new PropertyContent
                            {
                                Name = Message.NodeType,
                                Value = node.NodeType
                            },
                            new PropertyContent
                            {
                                Name = Message.License,
                                Value = node.Panel.License
                            },
                            new PropertyContent
                            {
                                Name = Message.Redundancy,
                                Value = node.Panel.Redundancy ? Message.Yes : Message.No
                            },
                            new PropertyContent
                            {
                                Name = Message.Label,
                                Value = node.Panel.Label
                            },
                            new PropertyContent
                            {
                                Name = Message.Country,
                                Value = node.Panel.Country
                            },
                            new PropertyContent
                            {
                                Name = Message.Language,
                                Value = node.Panel.StartupLanguage
                            }
                        }
                    }
                }
            };
        }
        
        private BaseReportPageSection CreatePanelImageSection(string imagePath)
        {
            var panelImageSection = new BaseReportPageSection
            {
                NumberOfColumns = 4,
                ColumnGroupNr = ColumnGroupNumberLeftSide,
                HeightOfUsageInPercentage = 70,
                RowNumber = ImageRowNumber,
                ContentHorizontalAlignment = HorizontalAlignment.Left,
                ContentVerticalAlignment = VerticalAlignment.Top
            };
            
            // A null, empty or whitespace path leaves the image section without an element, so the
            // lower row of the left column stays blank and GetIcon is not called.
            if (!string.IsNullOrWhiteSpace(imagePath))
            {
                panelImageSection.PageElements.Add(new ImageElement
                {
                    Image = _iconProvider.GetIcon(imagePath),
                    Width = 150
                });
            }
            
            return panelImageSection;
        }
        
        private BaseReportPageSection CreatePanelLedTableSection(Onboard onboard)
        {
            // ToArray enumerates the lazy row iterator once, so the address count below and the
            // Take/Skip split work on the same rows.
            PanelLedOverviewContent[] panelLedOverviewContents = GetPanelLedOverviewTableProperties(onboard).ToArray();
            
            // The split happens only when the total is exactly 27 addresses (27 − 26 = 1).
            // Addresses are counted, not rows, so each function-key row adds two. Example: 20 rows
            // holding 27 addresses become one table with the first 18 rows and a second table with
            // the last 2 rows. Any other total, including 26 or 28, gives a single table with all
            // rows.
            if (panelLedOverviewContents.SelectMany(e => e.Addresses).Count() - LastRowsInOneColumn == 1)
            {
                return new BaseReportPageSection
                {
                    NumberOfColumns = 8,
                    ColumnGroupNr = ColumnGroupNumberRightSide,
                    RowNumber = TableRowNumber,
                    ContentHorizontalAlignment = HorizontalAlignment.Left,
                    PageElements = new List<BasePageElement>
                    {
                        GetPanelLedOverviewTableElement(panelLedOverviewContents.Take(panelLedOverviewContents.Length - LastRowsAddedToANewColumn).ToArray()),
                        GetPanelLedOverviewTableElement(panelLedOverviewContents.Skip(panelLedOverviewContents.Length - LastRowsAddedToANewColumn).ToArray()),
                    }
                };
            }
            
            return new BaseReportPageSection
            {
                NumberOfColumns = 8,
                ColumnGroupNr = ColumnGroupNumberRightSide,
                RowNumber = TableRowNumber,
                ContentHorizontalAlignment = HorizontalAlignment.Left,
                PageElements = new List<BasePageElement>
                {
                    GetPanelLedOverviewTableElement(panelLedOverviewContents),
                }
            };
        }

        private BasePageElement GetPanelLedOverviewTableElement(PanelLedOverviewContent[] rows)
        {
            return new PanelLedOverviewTableElement
            {
                LogoHeader = Message.Logo,
                FunctionHeader = Message.Function,
                AddressHeader = Message.Address,
                DescriptionHeader = Message.Description,
                PanelLedOverviewContents = rows
            };
        }

        /// <summary>
        /// Rows are yielded in this order: status LEDs, ground, function keys, key positions,
        /// RS232, inputs, then main powers. A null onboard yields nothing, which gives a single
        /// table with no rows. LED and input addresses are written as SiNumber.SubNumber, so
        /// SiNumber 4 and SubNumber 2 give "4.2". Ground, key positions and main powers show
        /// SiNumber alone, and RS232 shows its Port.
        /// </summary>
        private IEnumerable<PanelLedOverviewContent> GetPanelLedOverviewTableProperties(Onboard onboard)
        {
            if (onboard == null)
            {
                yield break;
            }
            
            foreach (var led in onboard.Leds)
            {
                yield return new PanelLedOverviewContent
                {
                    Logo = led.ImagePath,
                    Function = Message.StatusLed,
                    Addresses = new[] { $"{led.SiNumber}.{led.SubNumber}" },
                    Description = led.Label
                };
            }

            if (onboard.Ground != null)
            {
                yield return new PanelLedOverviewContent
                {
                    Logo = string.Empty,
                    Function = Message.Ground,
                    Addresses = new[] { onboard.Ground.SiNumber.ToString() },
                    Description = onboard.Ground.Label
                };
            }

            foreach (var functionKey in onboard.FunctionKeys)
            {
                // A function key whose Key is null ends the whole iterator through yield break,
                // not just this item. Later function keys, key positions, RS232, inputs and main
                // powers are then left out of the table.
                if (functionKey.Key == null)
                {
                    yield break;
                }
                
                // Each function-key row has two addresses: the key's SiNumber, and its LED as
                // SiNumber.SubNumber. The LED address prints "0.0" when the key has no Led.
                yield return new PanelLedOverviewContent
                {
                    Logo = string.Empty,
                    Function = $"{Message.FunctionKey} {functionKey.Key.Port}",
                    Addresses = new[]
                    {
                        functionKey.Key.SiNumber.ToString(),
                        $"{functionKey.Led?.SiNumber ?? 0}.{functionKey.Led?.SubNumber ?? 0}"
                    },
                    Description = functionKey.Key.Label
                };
            }

            foreach (var keyPosition in onboard.KeyPositions)
            {
                yield return new PanelLedOverviewContent
                {
                    Logo = string.Empty,
                    Function = $"{Message.KeyPosition} {keyPosition.Port}",
                    Addresses = new[] { keyPosition.SiNumber.ToString() },
                    Description = keyPosition.Label
                };
            }
            
            if (onboard.RS232 != null)
            {
                yield return new PanelLedOverviewContent
                {
                    Logo = string.Empty,
                    Function = "RS232",
                    Addresses = new[] { onboard.RS232.Port.ToString() },
                    Description = onboard.RS232.Label
                };
            }

            foreach (var input in onboard.Inputs)
            {
                yield return new PanelLedOverviewContent
                {
                    Logo = string.Empty,
                    Function = $"{Message.Input} {input.Port}",
                    Addresses = new[] { $"{input.SiNumber}.{input.SubNumber}" },
                    Description = input.Label
                };
            }

            // Main powers are numbered by position starting from 1, so the first entry reads as
            // the MainPower text followed by " 1" rather than by a port.
            for (int i = 0; i < onboard.MainPowers.Length; i++)
            {
                yield return new PanelLedOverviewContent
                {
                    Logo = string.Empty,
                    Function = $"{Message.MainPower} {i + 1}",
                    Addresses = new[] { onboard.MainPowers[i].SiNumber.ToString() },
                    Description = onboard.MainPowers[i].Label
                };
            }
        }
    }
}
