/*
 * Holds the status of a version-2 init reply together with a list of CSubEntry records, one per
 * AddSubEntry call. The status helpers classify the byte, with TransformerError covering both
 * schema mismatch and unsupported version. GetErrorMessage builds user text from resources.
 * GetPanelsSupported collects the distinct panel versions from the entries, and GetSubEntry
 * filters entries by target schema and cfg versions into a caller's list. Until the first
 * AddSubEntry the list is null, and both query methods then add nothing.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CInitContainerV2
    {

        #region VARIABLES

        /// <summary>
        /// Null until AddSubEntry first runs; only CSubEntry objects are added, which the casts in
        /// the query methods rely on.
        /// </summary>
        private ArrayList m_oCollection;
        private byte m_byStatus;

        #endregion

        #region PROPERTIES

        public byte Status
        {
            get
            {
                return m_byStatus;
            }
        }

        public bool SchemaMismatch
        {
            get
            {
                return (m_byStatus == (byte) StatusTypeEnums.TR_SCHEMA_NOT_MATCHING);
            }
        }

        public bool VersionNotSupported
        {
            get
            {
                return (m_byStatus == (byte) StatusTypeEnums.TR_VERSION_NOT_SUPPORTED);
            }
        }

        public bool TransformerError
        {
            get
            {
                return (SchemaMismatch || VersionNotSupported);
            }
        }

        #endregion

        #region CONSTRUCTORS

        public CInitContainerV2(byte byStatus)
        {
            m_byStatus = byStatus;
            m_oCollection = null;
        }

        #endregion

        #region PUBLIC METHODS

        public string GetErrorMessage(string sPanelSupported, string sCurrentAccount, IEnvironment oEnv, bool bMessagBox)
        {

            // The base text is always returned. The version detail is appended only for a schema
            // mismatch with a known panel version (not "0.0") whose value differs from the
            // account's major-and-minor version.
            string sRet = oEnv.GetResource(10328);

            if (SchemaMismatch && sPanelSupported != "0.0")
            {
                CDataVersion oCurrentAccountVersion = new CDataVersion(sCurrentAccount);

                if (oCurrentAccountVersion.MajorAndMinorVersion != sPanelSupported)
                {

                    // Message boxes get a blank line between the two parts; inline text gets a
                    // single space here and a trailing space after the detail.
                    if (bMessagBox) sRet += System.Environment.NewLine + System.Environment.NewLine;
                    else sRet += " ";

                    if (oEnv.IsCompactFirePanel_2_5_And_Above)
                    {
                        sRet += oEnv.GetResource(94281);    // Cannot use ... partially transformed
                    }
                    else
                    {
                        sRet += oEnv.GetResource(10329);
                    }
                    // For example, panel "3.1" and account major-and-minor "3.0" turn %i into 3.1
                    // and %j into 3.0. Replace runs over the whole string, so placeholders in the
                    // base text are filled as well.
                    sRet = sRet.Replace("%i", sPanelSupported);
                    sRet = sRet.Replace("%j", oCurrentAccountVersion.MajorAndMinorVersion);

                    if (!bMessagBox) sRet += " ";

                }
            }

            return sRet;

        }

        public bool GetPanelsSupported(ArrayList oMultiplePanels, ref string sPanelSupported)
        {

            bool bRet = false;

            if (m_oCollection != null)
            {
                string sTmp;

                // Adds each distinct known version to the caller's list, skipping "0.0" and values
                // already present; the result is true only if this call added at least one.
                foreach (object oObject in m_oCollection)
                {
                    sTmp = ((CSubEntry) oObject).PanelSupported;
                    if ((sTmp != "0.0") && (!oMultiplePanels.Contains(sTmp)))
                    {
                        oMultiplePanels.Add(sTmp);
                        bRet = true;
                    }
                }
                // For example, entries giving "2.5", "2.5" and "0.0" with an empty list leave
                // ["2.5"], return true and set sPanelSupported to "2.5". With two distinct
                // versions the ref string is left unchanged.
                if (oMultiplePanels.Count == 1)
                {
                    sPanelSupported = oMultiplePanels[0].ToString();
                }

            }
            return bRet;

        }

        // If the cfg version is not valid then only compare the schema version

        public void GetSubEntry(string sTargetVersion, string sTargetCFGVersion, bool bTargetVersionValid, bool bTargetCFGVersionValid, ArrayList oContainer)
        {

            bool bMatched;

            if (m_oCollection != null)
            {
                bMatched = false;
                foreach (CSubEntry oEntry in m_oCollection)
                {

                    bMatched = false;

                    // With neither target valid, every entry matches. When both are valid the cfg
                    // comparison runs last and decides, so a matching schema with a different cfg
                    // version is not added.
                    if (!bTargetVersionValid && !bTargetCFGVersionValid)
                    {
                        bMatched = true;
                    }
                    else
                    {
                        if (bTargetVersionValid)
                        {
                            if (oEntry.SchemaVersion == sTargetVersion)
                            {
                                bMatched = true;
                            }
                            else
                            {
                                bMatched = false;
                            }
                        }

                        if (bTargetCFGVersionValid)
                        {
                            if (oEntry.CfgVersion == sTargetCFGVersion)
                            {
                                bMatched = true;
                            }
                            else
                            {
                                bMatched = false;
                            }
                        }
                    }

                    if (bMatched)
                    {
                        oContainer.Add(oEntry);
                    }
                }
            }

        }

        public void AddSubEntry(string sDLLVersion, string sCfgVersion, string sSchemaVersion)
        {

            CSubEntry oEntry = new CSubEntry(sDLLVersion, sCfgVersion, sSchemaVersion);

            if (m_oCollection == null)
            {
                m_oCollection = new ArrayList();
            }

            m_oCollection.Add(oEntry);

        }

        #endregion

    }
}
