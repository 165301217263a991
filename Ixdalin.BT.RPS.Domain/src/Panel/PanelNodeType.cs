/*
 * Defines named node types for panels, remote keypads and servers as static instances over a
 * string-named base, then groups them into category arrays. Each predefined instance is created
 * once during type initialization and shared through its static property. Every predefined
 * instance sits in exactly one of Panels, RemoteKeypads or Servers. AvenarPanels and MpcPanels
 * split Panels without overlap, and AvenarRemoteKeypads and MpcRemoteKeypads split RemoteKeypads
 * the same way.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.Domain.Panel
{
    public sealed class PanelNodeType : EnumerationString
    {
        /// <summary>
        /// The constructor is public, so a value outside the predefined set can be built, but the
        /// category arrays list only the static instances declared here.
        /// </summary>
        public PanelNodeType(string name)
            : base(name)
        {
        }

        #region Panel

        public static PanelNodeType Fpa5000 { get; } = new PanelNodeType("FPA5000");

        public static PanelNodeType Fpa5000C { get; } = new PanelNodeType("FPA5000-C");

        /// <summary>
        /// The name passed to the base differs in form from the property name, so the string, not
        /// the property name, is the value the base holds.
        /// </summary>
        public static PanelNodeType Fpa1200 { get; } = new PanelNodeType("FPA1200_EN");

        public static PanelNodeType Fpa1200C { get; } = new PanelNodeType("FPA1200_EN-C");

        public static PanelNodeType RemoteKeypad { get; } = new PanelNodeType("FPA5000_RK");

        public static PanelNodeType RemoteKeypadC { get; } = new PanelNodeType("FPA5000_RK-C");

        #endregion

        #region AVENAR Panel

        /// <summary>
        /// Region placement does not decide category: Fpa1100C and Fpa1100SpcTypeD sit in this
        /// region yet belong to MpcPanels, while only Fpa8000 and Fpa2000 are in AvenarPanels.
        /// </summary>
        public static PanelNodeType Fpa1100C { get; } = new PanelNodeType("FPA1100_EN-C");

        public static PanelNodeType Fpa8000 { get; } = new PanelNodeType("AVENAR_8000IP");

        public static PanelNodeType Fpa2000 { get; } = new PanelNodeType("AVENAR_2000IP");

        public static PanelNodeType Fpa1100SpcTypeD { get; } = new PanelNodeType("FPA1100-4");

        #endregion

        #region AVENAR Remote Keypads aka RMK

        public static PanelNodeType Fmr8000 { get; } = new PanelNodeType("FMR_8000");

        #endregion

        #region Servers

        /// <summary>
        /// Servers appear only in the Servers array, never in a panel or keypad list.
        /// </summary>
        public static PanelNodeType ServerOpc { get; } = new PanelNodeType("OPC_SERVER");

        public static PanelNodeType ServerMcp { get; } = new PanelNodeType("MCP_SERVER");

        public static PanelNodeType ServerFsi { get; } = new PanelNodeType("FSI_SERVER");

        /// <summary>
        /// Static initializers run in textual order, so the category arrays below read these
        /// instances after they are set. An instance declared after the arrays would show up as
        /// null inside them.
        /// </summary>
        public static PanelNodeType ServerBacnet { get; } = new PanelNodeType("BACNET_SERVER");
        
        #endregion

        #region Category Helpers

        /// <summary>
        /// Remote Keypads based on their type
        /// </summary>
        public static PanelNodeType[] RemoteKeypads { get; } =
        {
            RemoteKeypad, RemoteKeypadC, Fmr8000
        };

        /// <summary>
        /// Panels in general
        /// </summary>
        public static PanelNodeType[] Panels { get; } =
        {
            Fpa5000, Fpa5000C, Fpa1200, Fpa1200C, Fpa1100C, Fpa8000,  Fpa2000, Fpa1100SpcTypeD
        };

        /// <summary>
        /// Server based on their type
        /// </summary>
        public static PanelNodeType[] Servers { get; } =
        {
            ServerOpc, ServerMcp, ServerFsi, ServerBacnet
        };

        /// <summary>
        /// AVENAR panels
        /// </summary>
        public static PanelNodeType[] AvenarPanels { get; } =
        {
            Fpa8000, Fpa2000
        };

        /// <summary>
        /// AVENAR Remote Keypads
        /// </summary>
        public static PanelNodeType[] AvenarRemoteKeypads { get; } =
        {
            Fmr8000
        };

        /// <summary>
        /// MPC panels
        /// </summary>
        public static PanelNodeType[] MpcPanels { get; } =
        {
            Fpa5000, Fpa5000C, Fpa1200, Fpa1200C, Fpa1100C, Fpa1100SpcTypeD
        };

        /// <summary>
        /// MPC Remote Keypads
        /// </summary>
        public static PanelNodeType[] MpcRemoteKeypads { get; } =
        {
            RemoteKeypad, RemoteKeypadC
        };

        #endregion
    }
}
