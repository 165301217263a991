/*
 * Draws the link between two node ports on a SkiaSharp canvas, either as a plain bracket or with a
 * chevron at one end. Each drawing method first gets two values from the interface type. The first
 * is the y of the horizontal run, which comes from the line position manager. The second is the y
 * where the vertical legs end. CAN uses the CAN height and a leg end of 80, and every other type
 * uses the Ethernet height and 0. Both port positions are nullable but are read with .Value, so
 * callers must pass both.
 */
using Ixdalin.BT.RPS.Domain.Export;
using SkiaSharp;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks
{
    internal static class NetworkOverviewGraphicLinkCanvasManager
    {
        #region Methods

        /// <summary>
        /// Draws a "&gt;" chevron whose tip sits 3 units right of the first port, a horizontal run
        /// from that tip to the second port, and a vertical leg only at the second port. Example:
        /// x1=10, h=50 gives arms from (10,47) and (10,53) meeting at (13,50).
        /// </summary>
        internal static void CanvasLineDrawWithPreviousPageArrow(SKCanvas canvas, SKPaint paint,
            NetInterfaceType netInterfaceType, float? nodeOnePortPosition, float? nodeTwoPortPosition)
        {
            var height = GetLineYHeightPosition(netInterfaceType);
            var startEndYPosition = GetYStartAndEndPosition(netInterfaceType);
            canvas.DrawLine(nodeOnePortPosition.Value, height - _arrowOffset,
                nodeOnePortPosition.Value + _arrowOffset, height, paint);
            canvas.DrawLine(nodeOnePortPosition.Value + _arrowOffset, height,
                nodeOnePortPosition.Value, height + _arrowOffset, paint);
            canvas.DrawLine(nodeOnePortPosition.Value + _arrowOffset, height, nodeTwoPortPosition.Value,
                height, paint);
            canvas.DrawLine(nodeTwoPortPosition.Value, height, nodeTwoPortPosition.Value,
                startEndYPosition, paint);
        }

        /// <summary>
        /// Draws a vertical leg only at the first port, then a horizontal run to the second port,
        /// and ends it with a "&gt;" chevron whose tip is exactly on the second port's x.
        /// </summary>
        internal static void CanvasLineDrawWithNextPageArrow(SKCanvas canvas, SKPaint paint,
            NetInterfaceType netInterfaceType, float? nodeOnePortPosition, float? nodeTwoPortPosition)
        {
            var height = GetLineYHeightPosition(netInterfaceType);
            var startEndYPosition = GetYStartAndEndPosition(netInterfaceType);
            canvas.DrawLine(nodeOnePortPosition.Value, startEndYPosition, nodeOnePortPosition.Value,
                height, paint);
            canvas.DrawLine(nodeOnePortPosition.Value, height, nodeTwoPortPosition.Value, height,
                paint);
            canvas.DrawLine(nodeTwoPortPosition.Value - _arrowOffset, height - _arrowOffset,
                nodeTwoPortPosition.Value, height, paint);
            canvas.DrawLine(nodeTwoPortPosition.Value, height, nodeTwoPortPosition.Value - _arrowOffset,
                height + _arrowOffset, paint);
        }

        /// <summary>
        /// Draws a bracket: a leg up or down at each port joined by the horizontal run at the
        /// interface's height.
        /// </summary>
        internal static void CanvasLineDraw(SKCanvas canvas, SKPaint paint, NetInterfaceType netInterfaceType,
            float? nodeOnePortPosition, float? nodeTwoPortPosition)
        {
            var height = GetLineYHeightPosition(netInterfaceType);
            var startEndYPosition = GetYStartAndEndPosition(netInterfaceType);
            canvas.DrawLine(nodeOnePortPosition.Value, startEndYPosition, nodeOnePortPosition.Value,
                height, paint);
            canvas.DrawLine(nodeOnePortPosition.Value, height, nodeTwoPortPosition.Value, height,
                paint);
            canvas.DrawLine(nodeTwoPortPosition.Value, height, nodeTwoPortPosition.Value,
                startEndYPosition, paint);
        }

        /// <summary>
        /// Gives the y where the vertical legs end: 80 for CAN and 0 for any other interface type.
        /// </summary>
        private static float GetYStartAndEndPosition(NetInterfaceType netInterfaceType)
        {
            return netInterfaceType == NetInterfaceType.CAN ? 80 : 0;
        }

        private static float GetLineYHeightPosition(NetInterfaceType netInterfaceType)
        {
            return netInterfaceType == NetInterfaceType.CAN
                ? NetworkOverviewGraphicLinksLinePositionManager.CanLineYHeightPosition
                : NetworkOverviewGraphicLinksLinePositionManager.EthernetLineYHeightPosition;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Half-size of each chevron arm: the arms reach 3 units across and 3 units up and down
        /// from the tip.
        /// </summary>
        private static readonly float _arrowOffset = 3;

        #endregion
    }
}
