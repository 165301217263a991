/*
 * Builds, once in the constructor, the cell type names and, for each cell type, two parallel lists
 * of alarm sensitivities: the translated display texts and the keys they are saved under. The
 * microsensor flag picks the set. Without it there are three cell types with four, four and two
 * sensitivities; with it there are two cell types with four each and an empty third list. The
 * public methods then map in either direction between cell type, display text and saved key. They
 * also fill WinForms combo boxes from these lists, keeping the current selection or choosing a
 * default. Nothing in the class alters the lists after the constructor.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Class to hold a feature specific serivce implementation,
	/// which returns alarm sensitivity and cell types
	/// </summary>
	public class CRASSensitivity
	{
        #region PrivateMembers

        /// <summary>
        /// Environment reference
        /// </summary>
        private IEnvironment m_oEnv;

        // cell type list
        private ArrayList m_oCellTypeList;

        // sensitivities for cell type1
        private ArrayList m_oSensitivitiesForCT1;

        // sensitivities for cell type2
        private ArrayList m_oSensitivitiesForCT2;

        // sensitivities for cell type3
        private ArrayList m_oSensitivitiesForCT3;

        /// <summary>
        /// Saved keys aligned entry by entry with the display lists above: index i here is the key
        /// whose translated text sits at index i of the matching m_oSensitivitiesForCT list.
        /// GetSensitivityDisplayName and GetSensitivitySaveName depend on this alignment.
        /// </summary>
        private ArrayList m_oSensitivitiesSaveValForCT1;
        private ArrayList m_oSensitivitiesSaveValForCT2;
        private ArrayList m_oSensitivitiesSaveValForCT3;

        /// <summary>
        /// Translator from a key such as "CELLTYPE1_SENS3" to its display text, taken from the
        /// environment in the constructor.
        /// </summary>
        private ISiTypeTranslator m_oEnumList;
        /// <summary>
        /// Selects the second set of cell types and sensitivities in FillUpCellTypes and
        /// FillUpSensitivities, and the second set of defaults in FillCmbFromArrayList.
        /// </summary>
        private bool m_bMicroSens;

		#endregion PrivateMembers

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Env">Environment Reference</param>
        public CRASSensitivity(IEnvironment Env, bool bMicroSens)
		{
			m_oEnv = Env;
            // Fetched before the fill calls below, because FillUpSensitivities translates every
            // key through it.
            m_oEnumList = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_bMicroSens = bMicroSens;
			m_oCellTypeList = new ArrayList();
			m_oSensitivitiesForCT1 = new ArrayList();
			m_oSensitivitiesForCT2 = new ArrayList();
			m_oSensitivitiesForCT3 = new ArrayList();
            m_oSensitivitiesSaveValForCT1 = new ArrayList();
            m_oSensitivitiesSaveValForCT2 = new ArrayList();
            m_oSensitivitiesSaveValForCT3 = new ArrayList();

            // Lookups treat cell type names by position, so positions 0, 1 and 2 pair with the
            // CT1, CT2 and CT3 lists.
            FillUpCellTypes();
            FillUpSensitivities();
		}

        /// <summary>
        /// Populates cell type list with the cell types supported.
        /// </summary>
        private void FillUpCellTypes()
        {
            // Adds three names without the flag and two with it. In the second case index 2 does
            // not exist, which is why several lookups check Count > 2 first.
            if (!m_bMicroSens)
            {
                m_oCellTypeList.Add(m_oEnv.GetResource(84970));
                m_oCellTypeList.Add(m_oEnv.GetResource(84971));
                m_oCellTypeList.Add(m_oEnv.GetResource(84972));
            }
            else
            {
                m_oCellTypeList.Add(m_oEnv.GetResource(84975));
                m_oCellTypeList.Add(m_oEnv.GetResource(84976));
            }
        }

        /// <summary>
        /// Populates sensitivity list for each cell type.
        /// </summary>
        private void FillUpSensitivities()
        {
            string sEnumValue = null;
            //fill up sensitivities list for Cell type1
            if (!m_bMicroSens)
            {
                // Each step adds the translated text and its key to the paired lists in the same
                // order, keeping the two lists aligned by index. Without the flag this gives CT1
                // and CT2 four entries each and CT3 two.
                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE1_SENS1");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE1_SENS1");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE1_SENS2");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE1_SENS2");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE1_SENS3");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE1_SENS3");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE1_SENS4");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE1_SENS4");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE2_SENS1");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE2_SENS1");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE2_SENS2");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE2_SENS2");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE2_SENS3");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE2_SENS3");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE2_SENS4");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE2_SENS4");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE3_SENS1");
                m_oSensitivitiesForCT3.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT3.Add("CELLTYPE3_SENS1");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE3_SENS2");
                m_oSensitivitiesForCT3.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT3.Add("CELLTYPE3_SENS2");
            }
            else
            {
                // With the flag, the CELLTYPE4 keys go into the CT1 lists and the CELLTYPE5 keys
                // into CT2, four each. The CT3 lists stay empty.
                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE4_SENS1");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE4_SENS1");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE4_SENS2");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE4_SENS2");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE4_SENS3");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE4_SENS3");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE4_PROGRAMMABLE");
                m_oSensitivitiesForCT1.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT1.Add("CELLTYPE4_PROGRAMMABLE");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE5_SENS1");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE5_SENS1");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE5_SENS2");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE5_SENS2");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE5_SENS3");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE5_SENS3");

                sEnumValue = m_oEnumList.GetDisplayValue("CELLTYPE5_PROGRAMMABLE");
                m_oSensitivitiesForCT2.Add(sEnumValue);
                m_oSensitivitiesSaveValForCT2.Add("CELLTYPE5_PROGRAMMABLE");
            }
        }

        /// <summary>
        /// Fills combo box with cell types or alarm sensitivities according to its text. 
        /// </summary>
        /// <param name="sCellType">Cell type name for which alarm sensitivities are to be shown in combo box</param>
        /// <param name="oCmb1">Combo box reference where alarm sensitivities are to be filled</param>
        public void FillUpCmbBox(string sCellType , ComboBox oCmb1 , ComboBox oCmb2)
		{
            //check if input cell type is from list.If it is then fill combo with
            //alarm sensitivities of that cell type.
            if (sCellType == m_oCellTypeList[0].ToString())
            {
                // Both combo boxes get the same sensitivity list. The cell type is matched against
                // the ToString of each stored name in order, and a name that matches none leaves
                // both combos untouched.
                FillCmbFromArrayList(oCmb1 , m_oSensitivitiesForCT1);
                FillCmbFromArrayList(oCmb2 , m_oSensitivitiesForCT1);
            }
                
            else if (sCellType == m_oCellTypeList[1].ToString())
            {
                FillCmbFromArrayList(oCmb1 , m_oSensitivitiesForCT2);
                FillCmbFromArrayList(oCmb2 , m_oSensitivitiesForCT2);
            }
                   
            else if (m_oCellTypeList.Count > 2 && sCellType == m_oCellTypeList[2].ToString())
            {
                FillCmbFromArrayList(oCmb1 , m_oSensitivitiesForCT3);
                FillCmbFromArrayList(oCmb2 , m_oSensitivitiesForCT3);
            }
        }

        /// <summary>
        /// Returns cell type for given alarm sensitivity
        /// </summary>
        /// <param name="sSensitivity">Alarm sensitivity for which cell type name is expected</param>
        /// <returns>Cell type name</returns>
        public string GetCellType(string sSensitivity)
        {
            // Searches the display-text lists in the order CT1, CT2, CT3 and returns the cell type
            // name at the same position. The first list holding the text wins, and text found in
            // none gives null.
            if(m_oSensitivitiesForCT1.Contains(sSensitivity))
            {
                return m_oCellTypeList[0].ToString();
            }
            else if(m_oSensitivitiesForCT2.Contains(sSensitivity))
            {
                return m_oCellTypeList[1].ToString();
            }
            else if(m_oSensitivitiesForCT3.Contains(sSensitivity))
            {
                return m_oCellTypeList[2].ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same search as GetCellType but over the saved keys. For example, "CELLTYPE2_SENS3" is in
        /// the CT2 key list and yields the second cell type name. An unknown key gives null.
        /// </summary>
        public string GetCellTypeFromSaveValue(string sSensitivitySaveValue)
        {
            if (m_oSensitivitiesSaveValForCT1.Contains(sSensitivitySaveValue))
            {
                return m_oCellTypeList[0].ToString();
            }
            else if (m_oSensitivitiesSaveValForCT2.Contains(sSensitivitySaveValue))
            {
                return m_oCellTypeList[1].ToString();
            }
            else if (m_oSensitivitiesSaveValForCT3.Contains(sSensitivitySaveValue))
            {
                return m_oCellTypeList[2].ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fills combo box from arraylist.And in addition sets some default values.
        /// </summary>
        /// <param name="oCmb">Combo Box to be filled</param>
        /// <param name="oArrayList">Array list containing string values to be filled in combo box</param>
        private void FillCmbFromArrayList(ComboBox oCmb , ArrayList oArrayList)
		{
			// Captures the current selection as text before Clear wipes the items, so it can be
			// restored if the new list still contains it.
			string sSelectedVal = null;
            if (oCmb.SelectedItem != null)
            {
                sSelectedVal = oCmb.SelectedItem.ToString();
            }
            oCmb.Items.Clear();
			foreach(string oStr in oArrayList)
			{
                oCmb.Items.Add(oStr);
			}

            //check if previously seleccted value is from list,if it is then select it.
            if (sSelectedVal != null)
            {
                // A previous choice still present in the new list is kept and ends the method. The
                // defaults below therefore apply only on a first fill or when the old choice is
                // gone.
                if (oCmb.Items.Contains(sSelectedVal))
                {
                    oCmb.SelectedItem = sSelectedVal;
                    return;
                }
            }

            //fill up for the first time a value for the list
            string sValue = null;
            // These are reference comparisons, since ArrayList does not overload ==, so the
            // default depends on which field was passed, not on its contents. The cell type list
            // matches none of them and leaves sValue null.
            if (oArrayList == m_oSensitivitiesForCT1)
			{
				if(!m_bMicroSens)
					sValue = m_oEnumList.GetDisplayValue("CELLTYPE1_SENS3");
				else
					sValue = m_oEnumList.GetDisplayValue("CELLTYPE4_SENS1");
			}
			else if(oArrayList == m_oSensitivitiesForCT2)
			{
				if(!m_bMicroSens)
					sValue = m_oEnumList.GetDisplayValue("CELLTYPE2_SENS3");
				else
					sValue = m_oEnumList.GetDisplayValue("CELLTYPE5_SENS1");
			}
			else if(oArrayList == m_oSensitivitiesForCT3)
			{
				sValue = m_oEnumList.GetDisplayValue("CELLTYPE3_SENS1");
			}

            // The default is selected only if its translated text is among the items; otherwise
            // the first item is chosen.
            if (sValue != null)
			{
				if (oCmb.Items.Contains(sValue))
				{
					oCmb.SelectedItem = sValue;
					return;
				}
			}

            // Fallback for the cell type combo and for a default text not in the list. This needs
            // at least one item, since index 0 is out of range on an empty combo.
            oCmb.SelectedIndex = 0;
		}

        /// <summary>
        /// Pupulates combobox with cell types.
        /// </summary>
        /// <param name="oCmb">Combo Box to be filled</param>
        public void FillCmbByCellType(ComboBox oCmb)
        {
            // Applies the same selection rules: the prior choice is kept if present, otherwise the
            // first cell type is selected, as no default key applies to this list.
            FillCmbFromArrayList(oCmb, m_oCellTypeList);
        }

        /// <summary>
        /// returns array list containing valid sensitivities for a celltype
        /// </summary>
        /// <param name="sCellType"></param>
        /// <returns></returns>
        public ArrayList GetValidSensitivities(string sCellType)
        {
            // Returns the stored list itself, not a copy, so a caller that changes it changes what
            // every later lookup and combo fill sees. An unknown cell type gives null.
            if (sCellType == m_oCellTypeList[0].ToString())
            {
                return m_oSensitivitiesForCT1;
            }

            else if (sCellType == m_oCellTypeList[1].ToString())
            {
                return m_oSensitivitiesForCT2;
            }

            else if (m_oCellTypeList.Count > 2 && sCellType == m_oCellTypeList[2].ToString())
            {
                return m_oSensitivitiesForCT3;
            }

            return null;
        }

        /// <summary>
        /// Key counterpart of GetValidSensitivities, with the same matching and the same null when
        /// nothing matches.
        /// </summary>
        public ArrayList GetValidSensitivitiesSaveValues(string sCellType)
        {
            if (sCellType == m_oCellTypeList[0].ToString())
            {
                return m_oSensitivitiesSaveValForCT1;
            }

            else if (sCellType == m_oCellTypeList[1].ToString())
            {
                return m_oSensitivitiesSaveValForCT2;
            }

            else if (m_oCellTypeList.Count > 2 && sCellType == m_oCellTypeList[2].ToString())
            {
                return m_oSensitivitiesSaveValForCT3;
            }

            return null;
        }

        /// <summary>
        /// Finds the key's position in a key list and reads the display text at that position in
        /// the paired list. For example, "CELLTYPE1_SENS3" is at index 2 of the CT1 keys and so
        /// maps to the third CT1 text. An unknown key gives an empty string, not null.
        /// </summary>
        public string GetSensitivityDisplayName(string sSensitivitySaveName)
        {
            string sReturn = "";
            if(m_oSensitivitiesSaveValForCT1.Contains(sSensitivitySaveName))
            {
                int nIndex = m_oSensitivitiesSaveValForCT1.IndexOf(sSensitivitySaveName);
                sReturn = m_oSensitivitiesForCT1[nIndex].ToString();            
            }
            else if(m_oSensitivitiesSaveValForCT2.Contains(sSensitivitySaveName))
            {
                int nIndex = m_oSensitivitiesSaveValForCT2.IndexOf(sSensitivitySaveName);
                sReturn = m_oSensitivitiesForCT2[nIndex].ToString();            
            }
            else if(m_oSensitivitiesSaveValForCT3.Contains(sSensitivitySaveName))
            {
                int nIndex = m_oSensitivitiesSaveValForCT3.IndexOf(sSensitivitySaveName);
                sReturn = m_oSensitivitiesForCT3[nIndex].ToString();            
            }

            return sReturn;
        }

        public string GetSensitivitySaveName(string sSensitivityDisplayName, string sCellType)
        {
            string sReturn = "";
            // Both lists are looked up for the same cell type, so they are either both null or an
            // aligned pair. The display text's index in one list picks the key from the other. An
            // unknown cell type or text gives an empty string.
            ArrayList oSensDisplayName = GetValidSensitivities(sCellType);
            ArrayList oSensSaveName = GetValidSensitivitiesSaveValues(sCellType);

            if(oSensDisplayName != null && oSensDisplayName.Contains(sSensitivityDisplayName))
            {
                int nIndex = oSensDisplayName.IndexOf(sSensitivityDisplayName);
                sReturn = oSensSaveName[nIndex].ToString();            
            }

            return sReturn;
        }
	}
}
