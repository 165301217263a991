using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Principal;


namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// class with properties or functions relating the currently used culture
    /// </summary>
    public class CCultureRelated
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public CCultureRelated()
        {
        }

        /// <summary>
        /// Gives the most specific child based on a generci culture if child is available
        /// otherwise it returns the original value ( bypass )
        /// e.g. gives de-DE instead of de culture
        /// </summary>
        /// <param name="oGenericCultureInQuestion">generic culture from which to get the specific culture</param>
        /// <returns>specific culture object</returns>
        public static System.Globalization.CultureInfo GetSpecificCulture(System.Globalization.CultureInfo oGenericCultureInQuestion)
        {
            System.Globalization.CultureInfo oSpecificCulture = null;
            
            // if currently used culture is a generic culture, means currently used culture is only de
            // instead of de-DE
            if (oGenericCultureInQuestion != null && oGenericCultureInQuestion.IsNeutralCulture)
            {
                // this function gives the more specific culture, based on identifier
                oSpecificCulture = System.Globalization.CultureInfo.CreateSpecificCulture(oGenericCultureInQuestion.Name);
            }
            else
            {
                // Specific cultures and null are passed through unchanged, so callers must still
                // handle a null result.
                return oGenericCultureInQuestion;
            }

            // return the specific culture
            return oSpecificCulture;
        }
    }

    /// <summary>
    /// Holds a three-part data version X.Y.Z split from a dotted string, and orders versions by
    /// those parts.
    /// </summary>
    public class CDataVersion
    {
        #region attributes
        private int m_iX;
        private int m_iY;
        private int m_iZ;
        #endregion

        #region member functions

        #region get / set functions
        public int X { get { return m_iX; } }
        public int Y { get { return m_iY; } }
        public int Z { get { return m_iZ; } }

        /// <summary>
        /// Only X and Y are used, e.g. 3.2.7 gives "3.2"; Z is dropped.
        /// </summary>
        public string MajorAndMinorVersion { get { return m_iX.ToString() + "." + m_iY.ToString(); } }

        #endregion

        /// <summary>
        /// Constructor splits the version info into its three parts
        /// </summary>
        /// <param name="sDataVersion"></param>
        public CDataVersion(string sDataVersion)
        {
            // Start at 0.0.0 so a version that cannot be parsed still compares as the lowest
            // version.
            m_iX = 0;
            m_iY = 0;
            m_iZ = 0;

            try
            {
                // Each part is read with the same helper; a missing part throws, and any exception
                // leaves that part and all later ones at 0. E.g. "3.2" gives X=3, Y=2, Z=0; a null
                // string gives 0.0.0.
                string[] sVersionTmp = sDataVersion.Split('.');
                m_iX = CBasicHelperClass.ConvertToInt(sVersionTmp[0]);
                m_iY = CBasicHelperClass.ConvertToInt(sVersionTmp[1]);
                m_iZ = CBasicHelperClass.ConvertToInt(sVersionTmp[2]);
            }
            catch (Exception)
            {
                return;
            }
                            
        }

        /// <summary>
        /// Compares the object with another version object
        /// </summary>
        /// <param name="sOther">version string that has to be compared</param>
        /// <returns></returns>
        public int CompareWith(string sOther)
        {
            // The string goes through the same parsing, so an unreadable string compares like
            // 0.0.0.
            return CompareWith(new CDataVersion(sOther));
        }



        /// <summary>
        /// Compares the object with another version object
        /// </summary>
        /// <param name="oOther">object that has to be compared</param>
        /// <returns></returns>
        public int CompareWith( CDataVersion oOther )
        {
            int iRes = 0;
            try
            {
                // A null version is treated as equal, so CompareWith(null) returns 0.
                if (oOther != null)
                {
                    // Parts are compared in order X, Y, Z and the first difference decides. The
                    // result is the signed difference, not just -1/0/1, e.g. 3.2.0 against 3.5.9
                    // gives -3.
                    iRes = this.X - oOther.X;
                    if (iRes == 0)
                    {
                        iRes = this.Y - oOther.Y;
                        if (iRes == 0)
                        {
                            iRes = this.Z - oOther.Z;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return iRes;
        }
        #endregion
    }

    /// <summary>
    /// Compares the m_sDefaultDisplayName from IDefaultNoeds. 
    /// so that sorting can be easily done.
    /// </summary>
    public class CDefaultNodeComparer : IComparer<IDefaultConfigurationNode>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CDefaultNodeComparer()
        {
        }

        /// <summary>
        /// Compares the m_sDefaultDisplayName from IDefaultNoeds. 
        /// so that sorting can be easily done.
        /// </summary>
        /// <param name="x">First IDefaultNode object</param>
        /// <param name="y">Second IDefaultNode object</param>
        /// <returns>Returns a negative value if x is smaller, 0 if x and y are the same, a positive value if x is larger</returns>
        public int Compare(IDefaultConfigurationNode x, IDefaultConfigurationNode y)
        {
            
            // A null node sorts before any other node. Two nulls also give -1, not 0.
            if (x == null)
                return -1;

            if (y == null)
                return 1;

            IDefaultConfigurationNode xNode;
            try
            {
                xNode = x;
            }
            catch (Exception)
            {
                return 0;
            }
            IDefaultConfigurationNode yNode;
            try
            {
                yNode = y;
            }
            catch (Exception)
            {
                return 0;
            }

            // Ordinal-insensitive, culture-sensitive comparison of the display names using the
            // current culture; a null name sorts before any non-null name.
            return System.String.Compare(xNode.m_sDefaultDisplayName, yNode.m_sDefaultDisplayName );

        }

    }

    /// <summary>
    /// Callback signatures shared by the tree view, node editing and dialogs; the class itself
    /// holds no state.
    /// </summary>
    public class CDelegates
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CDelegates()
        {
        }

        public delegate bool InitTreeView(System.String sFileName, bool bReadFile);
        public delegate void MouseDownEvent(System.Object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void MouseUpEvent(System.Object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void ClickEvent(System.Object sender, System.EventArgs e);
        public delegate void DoubleClickEvent(System.Object sender, System.EventArgs e);
        public delegate bool Clear();
        /// <summary>
        /// Returns true when the node was added below oNodeBelow at iPosition.
        /// </summary>
        public delegate bool AddNode(IConfigurationNode oNodeBelow, IConfigurationNode oNode, int iPosition);
        public delegate void DeleteNode(IConfigurationNode oNode);
        /// <summary>
        /// delete support objects
        /// </summary>
        /// <param name="oNode"></param>
        public delegate void DeleteSubNode(IConfigurationNode oNode);
        public delegate bool SaveAsNewMPAccount();

		public delegate System.Windows.Forms.DialogResult ShowCommunictaionErrorDialog(CGeneralForm oErrorDlg);        
        public delegate System.Windows.Forms.DialogResult ShowMessage(System.String sMsg, string sCaption, System.Windows.Forms.MessageBoxButtons oBtns, System.Windows.Forms.MessageBoxIcon oIcon);
        public delegate System.Windows.Forms.DialogResult ShowDataTable(System.Data.DataTable oTable, System.String sMessage);
    }
}
