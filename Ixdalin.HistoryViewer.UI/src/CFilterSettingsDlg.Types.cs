using System;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// Defines CFilterSettingsDlg class
    /// </summary>
    public partial class CFilterSettingsDlg : UserControl
    {
        /// <summary>
        /// Enum GroupBoxValue defination
        /// </summary>
        public enum GroupBoxValue
        {
            /// <summary>
            /// Node Id
            /// </summary>
            m_oNodeIdSetting,

            /// <summary>
            /// Timestamp
            /// </summary>
            m_oTimeSetting,

            /// <summary>
            /// Logical Address
            /// </summary>
            m_oLogicalAddressSetting,

            /// <summary>
            /// Physical Address
            /// </summary>
            m_oPhysicalAddressSetting,

            /// <summary>
            /// Device Type
            /// </summary>
            m_oDeviceTypeSetting,

            /// <summary>
            /// Label
            /// </summary>
            m_oLabelSetting,

            /// <summary>
            /// Operator
            /// </summary>
            m_oOperatorSetting,

            /// <summary>
            /// event Data
            /// </summary>
            m_ogrp_EventData,

            /// <summary>
            /// Admin
            /// </summary>
            m_ogrp_Admin,
            
            /// <summary>
            /// Report Admin
            /// </summary>
            m_ogrp_ReportAdmin
        }

        /// <summary>
        /// This method is used to clear the applied colors
        /// </summary>
        private delegate void ApplyClearColorToGrid();

        /// <summary>
        /// This method is used to apply colors
        /// </summary>
        private delegate void ApplyColorToGrid();

        #region Structures

        /// <summary>
        /// Message structure that could be used in SendMessage calling from C#
        /// </summary>
        private struct MSG
        {
            /// <summary>
            /// Field order and types mirror the native Win32 MSG layout, so the struct marshals
            /// field by field; reordering, inserting or retyping any field shifts every later
            /// offset in the native view.
            /// </summary>
            public IntPtr Hwnd;
            public int message;
            /// <summary>
            /// wParam and lParam are IntPtr, so they are 4 bytes in a 32-bit process and 8 in a
            /// 64-bit one; int here would truncate 64-bit values.
            /// </summary>
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            /// <summary>
            /// PointX and PointY together stand in for the native POINT member, so they must stay
            /// adjacent and in X-then-Y order.
            /// </summary>
            public int PointX;
            public int PointY;
        }

        #endregion
    }
}
