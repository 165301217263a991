using System;
using System.Data;
using System.Drawing;
using CrystalDecisions.Shared;
using System.IO;
using System.Xml;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
    /// <summary>
    /// Summary description for CShortReport1.
    /// </summary>
    public class CShortReport1 : CStandardReport
    {
        /// <summary>
        /// Stores the name of the final logo file
        /// </summary>
        private string m_sNFileName = "";

        /// <summary>
        /// This stores the new image logo file for local use by the report
        /// </summary>
        private string m_sNIxdalinLogoPath = "";

        /// <summary>
        /// Report dialog whose data comes from the XML template in the installation folder; the
        /// base class stores the environment used for resources and paths.
        /// </summary>
        public CShortReport1(IEnvironment Env) 
            : base(Env)
        {
        }

        public override void ShowReport()
        {
            // Resource 92802 supplies the localized window title, so it must be set before the
            // modal dialog opens.
            this.Text = m_oEnv.GetResource(92802);
            this.ShowDialog();
        }

        protected override object GetReport()
        {
            // The typed dataset holds the Appearance, Header and Body tables built from the
            // template.
            ShortReport1DataTables oDataSet = (ShortReport1DataTables)GetData();

            shortReport1 oReport = new shortReport1();
            oReport.SetDataSource(oDataSet);

            string sFileName = "";
            string sFilePath = "";

            // Both readers start null so the finally block can close whichever of them was
            // actually opened.
            FileStream o_FileStr = null;
            BinaryReader o_BinRd = null;

            try
            {
                MiscReportsData MiscData = new MiscReportsData();
                DataTable oImageTable = MiscData.Tables["Images"];

                // determine if installation location is resources installed in Magic panel or from base product
                sFileName = m_oEnv.m_sInstallationPath + "\\Bin\\Logo.jpg";
                sFilePath = m_oEnv.m_sInstallationPath + "\\Resources\\Logo.jpg";

                // A logo under Bin takes precedence; the Resources logo is used only when the Bin
                // file is absent.
                if (File.Exists(sFileName) == true)
                {
                    // The logo is copied to a Logo_ file and read from the copy, so the source
                    // image is never held open by the report.
                    m_sNFileName = m_oEnv.m_sInstallationPath + "\\Bin\\Logo_.jpg";
                    File.Copy(sFileName, m_sNFileName, true);
                    o_FileStr = new FileStream(m_sNFileName, FileMode.Open);
                }
                else
                {
                    // If this copy source is also absent, File.Copy throws and the report is built
                    // without a logo row.
                    m_sNIxdalinLogoPath = m_oEnv.m_sInstallationPath + "\\Resources\\Logo_.jpg";
                    File.Copy(sFilePath, m_sNIxdalinLogoPath, true);

                    o_FileStr = new FileStream(m_sNIxdalinLogoPath, FileMode.Open);
                }
                o_BinRd = new BinaryReader(o_FileStr);

                DataRow oImageRow = oImageTable.NewRow();
                oImageRow["CompanyLogo"] = "Logo";

                // The whole file is read into the row; a file over int.MaxValue bytes makes
                // Convert.ToInt32 throw.
                oImageRow["ImageStore"] = o_BinRd.ReadBytes(System.Convert.ToInt32(o_BinRd.BaseStream.Length));
                oImageTable.Rows.Add(oImageRow);

                // Both logo subreports read the same single-row image table, so their subreport
                // names must match the report layout.
                oReport.OpenSubreport("LogoReport").SetDataSource(oImageTable);
                oReport.OpenSubreport("LogoReport1").SetDataSource(oImageTable);
            }
            catch (Exception e)
            {
                // A logo failure is logged and not rethrown, so the report still opens, possibly
                // without a logo.
                CExceptionLogger.WriteException(this.ToString(), e, true);
            }
            finally
            {
                // The reader is closed before the stream it wraps.
                if (o_BinRd != null)
                    o_BinRd.Close();
                if (o_FileStr != null)
                    o_FileStr.Close();
            }
            // Runs after the logo step whether or not it succeeded.
            UpdateReportResources(oReport.ReportDefinition.Sections, oReport);

            SetCutomerInfo(oReport);
            
            return oReport;
        }

        protected override DataSet GetData()
        {
            ShortReport1DataTables oShortReport1DataTables = 
                new ShortReport1DataTables();

            // create absolute path
            XmlDocument o_XMLDoc = new XmlDocument();
            // The path is joined without a separator, so the installation path must already end
            // with a backslash, unlike the logo paths above.
            o_XMLDoc.Load(m_oEnv.m_sInstallationPath + @"ReportTemplates\ShortReport1Data.xml");
			
            // Appearance rows are loaded before header and body rows; both steps read the same
            // loaded document.
            LoadAppearance(oShortReport1DataTables, o_XMLDoc);
            LoadHeaderAndBody(oShortReport1DataTables,o_XMLDoc);

            return oShortReport1DataTables;
        }
        /// <summary>
        /// This function loads the appearance table of the dataset with an existing xml document instance.
        /// </summary>
        /// <param name="oData"></param>
        /// <param name="oXmlDoc"> The xml document instance</param>
        private void LoadAppearance(ShortReport1DataTables oData,XmlDocument oXmlDoc)
        {
            // Every STYLE element anywhere in the template becomes one Appearance row.
            XmlNodeList oNodeList = oXmlDoc.GetElementsByTagName("STYLE");
            System.Drawing.Text.InstalledFontCollection oInstalledFont
                = new System.Drawing.Text.InstalledFontCollection();
            System.Drawing.FontFamily[] oFamilies = oInstalledFont.Families;
            ColorConverter oCC = new ColorConverter();

            foreach(XmlNode oNode in oNodeList)
            {
                XmlAttributeCollection oNodeAttr = oNode.Attributes;
                // The text "null" marks an unset attribute in the row, not a null reference.
                string sStyleName = "null";
                string sFontName = "null" ;
                string sFontStyle = "null" ;
                string sFontSize = "null" ;
                // -1 is the colour stored when no fontColor attribute is given.
                int iRGBInt = -1 ;

                try
                {
                    if(oNodeAttr["name"] != null)
                        sStyleName = oNodeAttr["name"].Value;
                    else
                        return;

                    if(oNodeAttr["fontName"] != null)
                        sFontName = oNodeAttr["fontName"].Value;

                    if(oNodeAttr["fontStyle"] != null)
                        sFontStyle = oNodeAttr["fontStyle"].Value;

                    if(oNodeAttr["fontSize"] != null)
                        sFontSize = oNodeAttr["fontSize"].Value;

                    if(oNodeAttr["fontColor"] != null)
                        iRGBInt = ((Color)oCC.ConvertFromString(oNodeAttr["fontColor"].Value)).ToArgb();
                }
                catch
                {
                    sFontName = "null" ;
                    sFontStyle = "null" ;
                    sFontSize = "null" ;
                    // On an error the font fields fall back to "null" and the colour to black, but
                    // the style name is kept.
                    iRGBInt = System.Drawing.Color.Black.ToArgb();
                }
                
                oData.Appearance.AddAppearanceRow(
                    sStyleName, 
                    sFontName,
                    sFontStyle,
                    sFontSize,
                    iRGBInt);
            }
            return;
        }
        /// <summary>
        /// This function load does not check RECURSIVELY for existence of 
        /// any HEADER AND BODY sub item.So in the resource file each HEADER AND BODY
        /// should follow a BLOCK tag.
        /// </summary>
        /// <param name="oData">Typed dataset of the report.</param>
        /// <param name="oXmlDoc">XML docement node of the resource file.</param>
        private void LoadHeaderAndBody(ShortReport1DataTables oData,XmlDocument oXmlDoc)
        {
            /* loop through each <BLOCK> tags to 
             * set the main index of the body and header tables correctly
             * and call the loadbody funtion for each 
             */ 
            XmlNodeList oBlockNodeList = oXmlDoc.GetElementsByTagName("BLOCK");
            // Blocks are numbered from 1 in document order; that number is the main index of every
            // header and body row in the block.
            for (int i = 0 ; i < oBlockNodeList.Count ; i++)
            {
                XmlNodeList oChildNodes = oBlockNodeList[i].ChildNodes ;
                int iBlockResCount = 0;
                // Headers are not counted in iBlockResCount, so the bodies of block 2 are numbered
                // "2.1", "2.2" and so on.
                for(int j = 0 ; j < oChildNodes.Count ; j++ )
                {
                    // find the body
                    if (oChildNodes[j].LocalName.ToUpper() ==  "BODY" )
                        LoadBody(oData, oChildNodes[j],
                            (i + 1) + @"." + (++iBlockResCount).ToString(),i + 1) ;

                    // find all the headres
                    if (oChildNodes[j].LocalName.ToUpper() == "HEADER")
                    {
                        // find the resource number
                        int iResNumber = 0 ;
                        try
                        {
                            // A missing or non-numeric rsn attribute gives resource 0.
                            iResNumber = int.Parse(oChildNodes[j].Attributes["rsn"].Value);
                        }
                        catch
                        {
                            iResNumber = 0 ;
                        }

                        // find the style name
                        string sStyleName = "null";
                        if (oChildNodes[j].Attributes["style"] != null)
                            sStyleName = oChildNodes[j].Attributes["style"].Value;

                        // A block may add several header rows, all under the same main index.
                        oData.Header.AddHeaderRow(
                            (uint)(i + 1),
                            m_oEnv.GetResource(iResNumber),
                            sStyleName
                            );
                    }
                }
            }
        }
        /// <summary>
        /// This is a recursive funtion that checks for the number of children of the node.If it has 
        /// any children the node index is set accordingly and a recursive call is made.
        /// </summary>
        /// <param name="oData">Typed dataset instance.</param>
        /// <param name="oXmlNode">XML node instance of the current node</param>
        /// <param name="index">Index which should be set for the current node</param>
        /// <param name="iMainIndex"> Index of the main tag</param>
        private void LoadBody(ShortReport1DataTables oData,XmlNode oXmlNode,
            string index,int iMainIndex )
        {
            // find the resource number
            int iResNumber = 0 ;
            // "null" is stored when the node has no style attribute.
            string sStyleName = "null";

            // This check runs outside the try, so a text or comment child node with null
            // Attributes keeps the "null" style here.
            if (oXmlNode.Attributes != null && oXmlNode.Attributes["style"] != null)
                sStyleName = oXmlNode.Attributes["style"].Value;

            try
            {
                // Child nodes without attributes, such as text or comments, make Attributes null,
                // so this throws and resource 0 is used.
                iResNumber = int.Parse(oXmlNode.Attributes["rsn"].Value);
            }
            catch
            {
                iResNumber = 0 ;
            }
            // The parent row is added before its children, keeping rows in outline order.
            oData.Body.AddBodyRow((uint)iMainIndex,
                index,
                m_oEnv.GetResource(iResNumber),
                sStyleName);

            if (oXmlNode.HasChildNodes)
            {
                XmlNodeList oChildNodes = oXmlNode.ChildNodes;
                // Child numbers come from position among all child nodes, so a comment or
                // whitespace node also takes a number: "1.2" has children "1.2.1", "1.2.2".
                for (int i = 0 ; i < oChildNodes.Count ; i++)
                {
                    // Recursion depth follows the nesting depth of the template.
                    LoadBody(oData,
                        oChildNodes[i],
                        index + @"." + (i + 1).ToString(),
                        iMainIndex );
                }
            }
        }

    }
}
