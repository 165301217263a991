/*
 * Extends the WinForms TreeView so that nodes with children are drawn bold and leaf nodes regular,
 * and records where the last mouse press landed. OnMouseDown stores the pressed button and whether
 * the press hit a node's label, and exposes the results through read-only properties and the
 * settable DoNotExpandCollapse flag. WndProc intercepts reflected custom-draw notifications. It
 * maps each item handle to its TreeNode through a non-public TreeView method found by reflection
 * in the constructor, then selects a cached GDI font into the item's device context. Dispose frees
 * both the managed Fonts and the GDI handles made from them.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
namespace BRATEZA.PanelConfig.Common
{
    public class CCustomTreeViewClass : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// Set true by OnMouseDown when the press landed inside a node's label bounds, and reset to
        /// false on every press.
        /// </summary>
        protected bool m_bDoNotExpandCollapse;
        /// <summary>
        /// True when the press hit a row's node but fell outside its label rectangle, for example
        /// on the expand glyph or the indentation.
        /// </summary>
        protected bool m_bNotAClickWithinBounds;
        protected MouseButtons m_oLastPressedButton;
        private Font m_fBold, m_fRegular;
        /// <summary>
        /// GDI font handles created from m_fBold and m_fRegular on the first custom draw that needs
        /// them, then reused; zero means not yet created.
        /// </summary>
        private IntPtr m_hBoldFont, m_hRegFont;
        /// <summary>
        /// Static, so one handle is shared by every instance and reassigned by each constructor
        /// call.
        /// </summary>
        private static RuntimeMethodHandle m_runtimeMethodHandle;

        private const int m_oMessageNumber = 8270; // WM_REFLECT + WM_NOTIFY

        public MouseButtons LastPressedButton
        {
            get
            {
                return m_oLastPressedButton;
            }
        }
        public bool NotAClickWithinBounds
        {
            get
            {
                return m_bNotAClickWithinBounds;
            }
        }
        public bool DoNotExpandCollapse
        {
            get
            {
                return m_bDoNotExpandCollapse;
            }
            set
            {
                m_bDoNotExpandCollapse = value;
            }
        }
        public CCustomTreeViewClass()
        {
            m_bDoNotExpandCollapse = false;
            m_bNotAClickWithinBounds = false;
            m_oLastPressedButton = MouseButtons.None;
            // Both fonts are derived from the control's Font at construction time, so later
            // changes to Font do not reach the custom-drawn text.
            m_fBold = new Font(Font, FontStyle.Bold);
            m_fRegular = new Font(Font, FontStyle.Regular);
            // Requires TreeView to have a non-public instance NodeFromHandle taking one IntPtr;
            // otherwise GetMethod returns null and reading MethodHandle throws.
            m_runtimeMethodHandle = typeof(TreeView).GetMethod("NodeFromHandle", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(IntPtr) }, null).MethodHandle;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeNode oParentNode = null;
            m_oLastPressedButton = e.Button;
            // Both flags are cleared first, so a press on empty space, where GetNodeAt returns
            // null, leaves them false.
            m_bDoNotExpandCollapse = false;
            m_bNotAClickWithinBounds = false;
            oParentNode = GetNodeAt(e.X, e.Y);
            if (oParentNode != null)
            {
                // Bounds covers only the node's label, while GetNodeAt can match anywhere on the
                // row, so this test tells a label hit from a hit elsewhere on that row.
                if (!oParentNode.Bounds.Contains(e.X, e.Y))
                {
                    m_bNotAClickWithinBounds = true;
                    m_bDoNotExpandCollapse = false;
                }
                else
                {
                    m_bNotAClickWithinBounds = false;
                    m_bDoNotExpandCollapse = true;
                }
            }
            // The flags are updated before the base call, so MouseDown handlers raised by it see
            // the current values.
            base.OnMouseDown(e);
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            NMHDR oNMHDR;
            NMTVCUSTOMDRAW oNMTVCUSTOMDRAW;
            TreeNode oTreeNode;
            if (m.Msg == m_oMessageNumber)
            {
                oNMHDR = (NMHDR)m.GetLParam(typeof(NMHDR));
                if (oNMHDR.Code == NativeMethods.NM_CUSTOMDRAW)
                {
                    oNMTVCUSTOMDRAW = (NMTVCUSTOMDRAW)m.GetLParam(typeof(NMTVCUSTOMDRAW));
                    // Only the per-item prepaint stage is handled; every other stage goes straight
                    // to base.WndProc.
                    if (oNMTVCUSTOMDRAW.Nmcd.DwDrawStage == NativeMethods.CDDS_ITEMPREPAINT)
                    {
                        // DwItemSpec carries the native item handle, which the reflected method
                        // maps back to the managed TreeNode; a null result is skipped.
                        oTreeNode = (TreeNode)MethodBase.GetMethodFromHandle(m_runtimeMethodHandle).Invoke(this, new object[] { oNMTVCUSTOMDRAW.Nmcd.DwItemSpec});
                        if (oTreeNode != null)
                        {
                            // Nodes with at least one child get the bold font and leaves get the
                            // regular one, so a node that gains or loses children changes weight
                            // on its next repaint.
                            if (oTreeNode.Nodes.Count > 0)
                            {
                                if (m_hBoldFont == IntPtr.Zero)
                                {
                                    m_hBoldFont = m_fBold.ToHfont();
                                }
                                // The font is selected into the device context carried by the
                                // notification before base.WndProc runs; the handle stays owned by
                                // this control until Dispose.
                                NativeMethods.SelectObject(new HandleRef(oNMHDR, oNMTVCUSTOMDRAW.Nmcd.Hdc), new HandleRef(m_fBold, m_hBoldFont));
                            }
                            else
                            {
                                if (m_hRegFont == IntPtr.Zero)
                                {
                                    m_hRegFont = m_fRegular.ToHfont();
                                }
                                NativeMethods.SelectObject(new HandleRef(oNMHDR, oNMTVCUSTOMDRAW.Nmcd.Hdc), new HandleRef(m_fRegular, m_hRegFont));
                            }
                        }
                    }
                }
            }
            base.WndProc(ref m);
        }
        protected override void Dispose(bool disposing)
        {
            if (m_fBold != null)
            {
                m_fBold.Dispose();
                m_fBold = null;
            }
            if (m_fRegular != null)
            {
                m_fRegular.Dispose();
                m_fRegular = null;
            }
            // Handles from ToHfont are GDI objects that disposing the Font does not free, so they
            // are deleted separately; zeroing them stops a second delete if Dispose runs again.
            if (m_hBoldFont != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(m_hBoldFont);
                m_hBoldFont = IntPtr.Zero;
            }
            if (m_hRegFont != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(m_hRegFont);
                m_hRegFont = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }
    }
}
