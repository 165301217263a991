/*
 * Draws the connection arrows and net line numbers for one row of switch ports, either above the
 * switch images or below them. Each slice gets a column as wide as its image column, split into
 * quarter-width port cells. The top row handles ports whose position within an eight-port image is
 * 1 to 4, and the bottom row handles positions 5 to 8. A port with net line number 0 leaves an
 * empty cell. Other ports get a vertical arrow whose length grows 10 units per image position,
 * plus a rotated line number.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using SkiaSharp;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SwitchOverview.GraphicalOverview
{
    /// <summary>
    /// Switch link component.
    /// </summary>
    public class SwitchGraphicalOverviewLinkComponent : IComponent
    {
        private readonly IList<Switch> _switchesInUseForCurrentPage;
        private readonly IGraphicalOverviewSharedProperties _graphicalOverviewSharedProperties;
        private readonly SKPaint _linkPaint;
        /// <summary>
        /// true: the row sits above the images and shows image positions 1–4; false: it sits below
        /// them and shows positions 5–8.
        /// </summary>
        private readonly bool _isSwitchImageTopPorts;

        private const float LineIncreasePacePerPort = 10f;
        /// <summary>
        /// 80 equals SwitchImageColumnHeight, so top-row arrows start at the canvas bottom;
        /// bottom-row arrows start at 0, the canvas top.
        /// </summary>
        private const float YInitialPositionForImageTopPorts = 80f;
        private const float YInitialPositionForImageBottomPorts = 0;
        private const int MaxNumberOfPortsPerSwitchImage = 8;
        private const float ConnectionLineNumberColumnHeight = 20.0f;
        private const float SwitchImageColumnHeight = 80.0f;
        /// <summary>
        /// Four port cells per image row: 1–4 on top, 5–8 below.
        /// </summary>
        private const float SwitchImageNumberOfPortColumns = 4.0f;
        private const int PortNumberOne = 1;
        private const int PortNumberFour = 4;
        private const int PortNumberFive = 5;
        private const int PortNumberEight = 8;
        private const float ConnectionLineLinkArrowShift = 3f;
        private const string LinkColor = "#005F98";
        private const float LinkStrokeWidth = 1f;
        private const int DoubleMultiplicationValue = 2;
        private const int HalfDivisionValue = 2;

        /// <summary>
        /// Initialize an instance of <see cref="SwitchGraphicalOverviewLinkComponent" />
        /// </summary>
        /// <param name="graphicalOverviewSharedProperties">Shared properties accessed by all graphical overview objects.</param>
        /// <param name="switchesInUseForCurrentPage">Switch list for the actual page.</param>
        /// <param name="isSwitchImageTopPorts">Sets true if switch image has top ports, otherwise sets false.</param>
        public SwitchGraphicalOverviewLinkComponent(IGraphicalOverviewSharedProperties graphicalOverviewSharedProperties, IList<Switch> switchesInUseForCurrentPage, bool isSwitchImageTopPorts)
        {
            _graphicalOverviewSharedProperties = graphicalOverviewSharedProperties;
            _switchesInUseForCurrentPage = switchesInUseForCurrentPage;
            _isSwitchImageTopPorts = isSwitchImageTopPorts;
            _linkPaint = GetLinkLinePaint();
        }

        ///<inheritdoc cref="IComponent.Compose"/>
        public void Compose(IContainer container)
        {
            container.Column(column =>
            {
                column.Item().Row(row =>
                {
                    foreach (var switchObject in _switchesInUseForCurrentPage)
                    {
                        DrawSwitchInformation(row, switchObject);
                    }
                });
            });
        }

        /// <summary>
        /// Draws switch information.
        /// </summary>
        /// <param name="row">Switch component row.</param>
        /// <param name="switchObject">Switch information.</param>
        private void DrawSwitchInformation(RowDescriptor row, Switch switchObject)
        {
            row.ConstantItem(_graphicalOverviewSharedProperties.AvailableSpaceForEachObject)
                .PaddingLeft(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages)
                .PaddingRight(_graphicalOverviewSharedProperties.PaddingBetweenObjectImages)
                .Row(subRow =>
                {
                    foreach (var switchObjectPort in switchObject.Ports)
                    {
                        // A port is kept only if its image position belongs to this row.
                        if (IsValidPort(switchObjectPort) && !switchObject.Ports.ToList().All(e=> e.PortNumber != switchObjectPort.PortNumber))
                        {
                            // The connection is read from the first port with this number; for 0,
                            // an empty cell of port width is still added, so the cell keeps its
                            // place in the row.
                            if (switchObject.Ports.FirstOrDefault(e => e.PortNumber == switchObjectPort.PortNumber)?.ConnectedToNetLineNumber == 0)
                            {
                                subRow.ConstantItem(GetPortColumnWidth());
                            }
                            else
                            {
                                DrawPortInformation(subRow, switchObjectPort);
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// Draws port information.
        /// </summary>
        /// <param name="subRow">Switch component row.</param>
        /// <param name="switchObjectPort">Switch port information.</param>
        private void DrawPortInformation(RowDescriptor subRow, Port switchObjectPort)
        {
            // 80 for the top row and 0 for the bottom row.
            var yPosition = GetInitialYPositionByImageTopOrBottomPorts();

            subRow.ConstantItem(GetPortColumnWidth())
                .Column(subColumn =>
                {
                    // In both rows the rotated number cell sits on the side facing the images, and
                    // the arrow starts at the canvas edge touching that cell: the number goes
                    // before the canvas here and after it in the top row.
                    if (!_isSwitchImageTopPorts)
                    {
                        subColumn.Item()
                                 .Height(ConnectionLineNumberColumnHeight)
                                 .RotateLeft()
                                 .AlignCenter()
                                 .AlignMiddle()
                                 .Text(switchObjectPort.ConnectedToNetLineNumber.ToString())
                                 .FontSize(_graphicalOverviewSharedProperties.ConnectionLineNumberTextSize);
                    }

                    subColumn.Item()
                        .Height(SwitchImageColumnHeight)
                        .Canvas((canvas, space) =>
                        {
                            // Arrows are centred horizontally in the port cell.
                            var middleOfWidth = space.Width / 2;
                            var lineTopYStop = 0f;
                            var lineTopXStop = 0f;
                            if (_isSwitchImageTopPorts)
                            {
                                // Top row example: position 3 gives 80 - 10 * 3 = 50, so the shaft
                                // runs from y 80 up to 50; position 1 ends at 70 and position 4 at
                                // 40.
                                lineTopYStop = yPosition - LineIncreasePacePerPort *
                                               GetImagePortNumberByRealSwitchPortNumber(switchObjectPort);
                                // lineTopXStop holds the Y of the arrowhead wing ends, 3 units
                                // below the tip, so the head points up, away from the images.
                                lineTopXStop = lineTopYStop + ConnectionLineLinkArrowShift;
                            }
                            else
                            {
                                // Bottom row example: position 5 gives 0 + 10 * (5 - 4) = 10, and
                                // position 8 gives 40; the wing ends lie 3 units above the tip, so
                                // the head points down.
                                lineTopYStop = yPosition + LineIncreasePacePerPort * (GetImagePortNumberByRealSwitchPortNumber(switchObjectPort) - PortNumberFour);
                                lineTopXStop = lineTopYStop - ConnectionLineLinkArrowShift;
                            }

                            // Shaft first, then the two wings from the tip out to the middle plus
                            // and minus 3.
                            canvas.DrawLine(middleOfWidth, yPosition, middleOfWidth, lineTopYStop, _linkPaint);
                            canvas.DrawLine(middleOfWidth, lineTopYStop, middleOfWidth + ConnectionLineLinkArrowShift, lineTopXStop, _linkPaint);
                            canvas.DrawLine(middleOfWidth, lineTopYStop, middleOfWidth - ConnectionLineLinkArrowShift, lineTopXStop, _linkPaint);
                        });

                    if (_isSwitchImageTopPorts)
                    {
                        subColumn.Item()
                                 .Height(ConnectionLineNumberColumnHeight)
                                 .RotateLeft()
                                 .AlignCenter()
                                 .AlignMiddle()
                                 .Text(switchObjectPort.ConnectedToNetLineNumber.ToString())
                                 .FontSize(_graphicalOverviewSharedProperties.ConnectionLineNumberTextSize);
                    }
                });
        }

        /// <summary>
        /// Gets the width of a single port column.
        /// </summary>
        private float GetPortColumnWidth()
        {
            // Example: object width 120 with padding 10 leaves 100, giving four 25-unit cells
            // inside the same padding the image column keeps.
            return (_graphicalOverviewSharedProperties.AvailableSpaceForEachObject -
                    (DoubleMultiplicationValue * _graphicalOverviewSharedProperties.PaddingBetweenObjectImages)) / SwitchImageNumberOfPortColumns;
        }

        /// <summary>
        /// Gets initial Y position by image top or bottom ports.
        /// </summary>
        private float GetInitialYPositionByImageTopOrBottomPorts()
        {
            return _isSwitchImageTopPorts
                ? YInitialPositionForImageTopPorts
                : YInitialPositionForImageBottomPorts;
        }

        /// <summary>
        /// Gets information if port has valid structure.
        /// </summary>
        /// <param name="switchObjectPort">Switch port information.</param>
        private bool IsValidPort(Port switchObjectPort)
        {
            var portNumberByRealSwitchPortNumber = GetImagePortNumberByRealSwitchPortNumber(switchObjectPort);
            // Range check on the image position: the top row accepts 1 to 4, the bottom row 5 to
            // 8.
            return _isSwitchImageTopPorts
                ? portNumberByRealSwitchPortNumber >= PortNumberOne && portNumberByRealSwitchPortNumber <= PortNumberFour
                : portNumberByRealSwitchPortNumber >= PortNumberFive && portNumberByRealSwitchPortNumber <= PortNumberEight;
        }

        /// <summary>
        /// Gets image port number by real switch port number.
        /// </summary>
        /// <param name="switchObjectPort">Switch port information.</param>
        private int GetImagePortNumberByRealSwitchPortNumber(Port switchObjectPort)
        {
            // Multiples of 8 map to 8 instead of 0, so ports 8, 16 and also 0 land on position 8.
            if (switchObjectPort.PortNumber % MaxNumberOfPortsPerSwitchImage == 0)
            {
                return MaxNumberOfPortsPerSwitchImage;
            }

            // Otherwise the remainder is found by subtraction: port 13 gives 13 / 8 = 1 and 13 - 8
            // = 5, a bottom-row position.
            var portNumber = switchObjectPort.PortNumber / MaxNumberOfPortsPerSwitchImage;
            return switchObjectPort.PortNumber - (portNumber * MaxNumberOfPortsPerSwitchImage);
        }

        /// <summary>
        /// Gets link line paint.
        /// </summary>
        private SKPaint GetLinkLinePaint()
        {
            // Built once per component and shared by every line it draws: the hex link colour
            // parsed by SkiaSharp, width 1, anti-aliased.
            return new SKPaint()
            {
                Color = SKColor.Parse(LinkColor),
                IsStroke = false,
                StrokeWidth = LinkStrokeWidth,
                IsAntialias = true
            };
        }
    }
}
