/*
 * Helpers for derived classes that inspect and reorder the counter entries of a configuration
 * document held in m_oLoadDocument. The two Get...Node methods find the LOGICAL_GROUPING and
 * COUNTER_ADMIN elements by fixed path. They return null when no document is loaded, when the path
 * is missing or when the lookup throws. IsNodeExists and GetCounterNode scan the COUNTER_ADMIN
 * children for one whose siNumber child matches the given number. SortCounterAdminNode rebuilds
 * those children in ascending siNumber order. The document field must be set before any lookup
 * returns a node.
 */
using System;
using System.Collections;
using System.Xml;

namespace BRATEZA.PanelConfig.Common
{
    public class CXMLChecking
    {
        protected XmlDocument m_oLoadDocument;
        protected IEnvironment m_oEnv;
        public CXMLChecking(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
        }
        protected bool IsNodeExists(int iSiNumber, XmlNode oCounterAdminNode)
        {
            bool bRetVal = false;
            // Each child is one entry, and only its first siNumber child is read; int.Parse throws
            // on empty or non-numeric text.
            foreach (XmlNode oTempCounterNode in oCounterAdminNode.ChildNodes)
            {
                foreach (XmlNode oSINumberNode in oTempCounterNode.ChildNodes)
                {
                    if (oSINumberNode.Name.Equals("siNumber"))
                    {
                        if (int.Parse(oSINumberNode.InnerText) == iSiNumber)
                        {
                            bRetVal = true;
                        }
                        break;//we have the si number finished move to next node if exists.
                    }
                }
                if (bRetVal == true)
                {
                    break;
                }
            }
            return bRetVal;
        }
        protected XmlNode GetCounterAdminNode()
        {
            //The XML looks like:
            //<CONFIG_NETWORK>
            //<NODES>
            //  <NODE>
            //      <CONFIG_DATA>
            //          <LOCAL_CONFIGURATION>
            //              <PANEL>
            //                  <LOGICAL_GROUPING>
            //                      <COUNTER_ADMIN>
            string sPathCounterAdmin = "CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LOGICAL_GROUPING/COUNTER_ADMIN";
            XmlNode oCounterAdminNode = null;
            try
            {
                if (m_oLoadDocument != null)
                {
                    // The path is evaluated from the document node, so CONFIG_NETWORK must be the
                    // root element; when several NODE elements exist, only the first match is
                    // returned.
                    oCounterAdminNode = m_oLoadDocument.SelectSingleNode(sPathCounterAdmin);
                }
            }
            catch (Exception E)
            {
                CExceptionLogger.WriteException(ToString(), E, true);
                oCounterAdminNode = null;
            }
            return oCounterAdminNode;
        }
        protected void SortCounterAdminNode(XmlNode oCounterAdminNode)
        {
            SortedList oSortedList = new SortedList();
            int iSiNumber = 0;
            // Entries are keyed by siNumber. A duplicate number makes SortedList.Add throw
            // ArgumentException here, before any child is removed, so the node is left unchanged.
            foreach (XmlNode oNode in oCounterAdminNode.ChildNodes)
            {
                iSiNumber = 0;
                foreach (XmlNode oInnerNode in oNode.ChildNodes)
                {
                    if (oInnerNode.Name.Equals("siNumber"))
                    {
                        iSiNumber = int.Parse(oInnerNode.InnerText);
                        break;
                    }
                }//end foreach
                // Entries with no siNumber child or with a value of 0 are not added, so the
                // RemoveAll below drops them.
                if (iSiNumber != 0)
                {
                    //Add in the sorted list
                    oSortedList.Add(iSiNumber, oNode);
                }
            }//end first foreach
            // RemoveAll also strips the element's attributes. The removed entries still belong to
            // the same document, so they can be appended back; for example, siNumber 3, 1, 2 are
            // reappended as 1, 2, 3.
            oCounterAdminNode.RemoveAll();

            try
            {
                for (int iItemNumber = 0; iItemNumber < oSortedList.Count; iItemNumber++)
                {
                    XmlNode xNode = (XmlNode)oSortedList.GetByIndex(iItemNumber);
                    oCounterAdminNode.AppendChild(xNode);
                }
            }
            catch (Exception)
            {
            }
        }

        protected XmlNode GetCounterNode(int iSiNumber, XmlNode oCounterAdminNode)
        {
            XmlNode oCounterNode = null;
            bool bHasBeenFound = false;

            foreach (XmlNode oTempCounterNode in oCounterAdminNode.ChildNodes)
            {
                foreach (XmlNode oSINumberNode in oTempCounterNode.ChildNodes)
                {
                    if (oSINumberNode.Name.Equals("siNumber"))
                    {
                        if (int.Parse(oSINumberNode.InnerText) == iSiNumber)
                        {
                            // Returns the matching siNumber element itself, not the entry that
                            // contains it; its ParentNode is the entry.
                            oCounterNode = oSINumberNode;
                            bHasBeenFound = true;
                        }
                        break;//we have the si number finished move to next node if exists.
                    }
                }
                if (bHasBeenFound == true)
                {
                    break;
                }
            }
            return oCounterNode;
        }
        protected XmlNode GetLogicalGroupingNode()
        {
            //The XML looks like:
            //<CONFIG_NETWORK>
            //<NODES>
            //  <NODE>
            //      <CONFIG_DATA>
            //          <LOCAL_CONFIGURATION>
            //              <PANEL>
            //                  <LOGICAL_GROUPING>
            string sPathCounterAdmin = "CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LOGICAL_GROUPING";
            // Same lookup as GetCounterAdminNode one level higher, with the same null results.
            XmlNode oLogicalGroupingNode = null;
            try
            {
                if (m_oLoadDocument != null)
                {
                    oLogicalGroupingNode = m_oLoadDocument.SelectSingleNode(sPathCounterAdmin);
                }
            }
            catch (Exception E)
            {
                CExceptionLogger.WriteException(ToString(), E, true);
                oLogicalGroupingNode = null;
            }

            return oLogicalGroupingNode;
        }
    }
}
