using System;
using System.Collections;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
	/// <summary>
	/// Description of CMPPDataFilter.
	/// </summary>
	public class CMPPDataFilter
	{
		
		private CExtendedHelperClass m_oHelperClass;
		private BRATEZA.PanelConfig.Common.IEnvironment m_oEnv;
		private string m_sSiTypePropertyName;
		private string m_sSiNumberPropertyName;
		private string m_sSubNumberPropertyName;
		private string m_sLabelPropertyName;
		private string m_sComAdrPropertyName;
		private string m_sNACTypeProertyName;
		private string m_sAcousticNacType;
		private ArrayList m_oValidSiTypes;
		private string m_sYes = "";
		/// <summary>
		/// This is the highest group number the plan accepts. Sums above it are clamped and
		/// reported.
		/// </summary>
		private const int MAX_MELDER_PRUF_NO = 65535;
		private CFATData m_oFatData;
		private readonly IDomainContextProvider _domainContextProvider;

		private SortedList m_oExistingAddresses;
		
		public CMPPDataFilter(IEnvironment oEnv, CFATData oFatData)
		{
			ISiTypeTranslator oSiTypeTranslator = null;

			//Initialisiere Member
			m_oEnv = oEnv;
			
			//Filter-Objekt zur Übersetzung der EventNet2.0-SiType-Namen auf RPS3 Display-Strings anfordern
			oSiTypeTranslator = (ISiTypeTranslator)oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			
			//Merke die RPS3-Display-Strings für "Akustische Signalisierungsmöglichkeit" und ja
			m_sAcousticNacType = oSiTypeTranslator.GetDisplayValue("NT_ACOUSTIC");
			// Several property values are compared against this display string, so it must come
			// from the same translator that produced them.
			m_sYes = oSiTypeTranslator.GetDisplayValue("ST_YES");
			
			//Ermittle die Property-Namen. Diese sind abhängig von der RPS-Umgebung eindeutig!
			m_sSiTypePropertyName = m_oEnv.GetResource(20010);
			m_sSiNumberPropertyName = m_oEnv.GetResource(20005);
			m_sSubNumberPropertyName = m_oEnv.GetResource(20012);
			m_sLabelPropertyName = m_oEnv.GetResource(20003);
			m_sComAdrPropertyName = m_oEnv.GetResource(20011);
			m_sNACTypeProertyName = m_oEnv.GetResource(62551);
			
			m_oValidSiTypes = new ArrayList();
			
				m_oValidSiTypes.Add("MP_SI_POINT");
				m_oValidSiTypes.Add("MP_SI_PANEL");
				m_oValidSiTypes.Add("MP_SI_COUPLER");
				m_oValidSiTypes.Add("MP_SI_MODULE");
				m_oValidSiTypes.Add("MP_SI_CONTROL");
				m_oValidSiTypes.Add("MP_SI_INPUT");
				m_oValidSiTypes.Add("MP_SI_CITYTIE");
				m_oValidSiTypes.Add("MP_SI_FIREEXTINGUISHER");
				m_oValidSiTypes.Add("MP_SI_NAC");
				m_oValidSiTypes.Add("MP_SI_BUZZER");
				m_oValidSiTypes.Add("MP_SI_HVAC");
				m_oValidSiTypes.Add("MP_SI_DOORHOLDER");
				m_oValidSiTypes.Add("MP_SI_KEYDEPOT");
				m_oValidSiTypes.Add("MP_SI_PRINTER");
				m_oValidSiTypes.Add("MP_SI_LOOP");
				m_oValidSiTypes.Add("MP_SI_AUXPOWER");
				m_oValidSiTypes.Add("MP_SI_BATTERY");
				m_oValidSiTypes.Add("MP_SI_MAINPOWER");
				m_oValidSiTypes.Add("MP_SI_RAILPOWER");
				m_oValidSiTypes.Add("MP_SI_GROUND");
				m_oValidSiTypes.Add("MP_SI_FAT");
				m_oValidSiTypes.Add("MP_SI_DIALER");
				m_oValidSiTypes.Add("MP_SI_STATUS");
			
			
			//Save memory
			m_oValidSiTypes.TrimToSize();
			
			//Store the Panel-FAT
			m_oFatData = oFatData;
					
			m_oHelperClass = new CExtendedHelperClass();
			
			// The table maps each "group.number" address to the first node that used it. It is
			// filled in traversal order.
			m_oExistingAddresses = new SortedList();
			_domainContextProvider = ServiceLocator.GetService<IDomainContextProvider>();
		}
		
		/// <summary>
		/// Validates the Nodes in oAllPanelNodesToFillUp and stores the valid ones and the erroneous ones in the given ArrayLists.
		/// </summary>
		/// <param name="oAllPanelNodesToFillUp">ArrayList of IConfigurationNodes</param>
		/// <param name="oValidNodesToFillUp">ArrayList receiving the CMelderpruefplan objects of the valid nodes</param>
		/// <param name="oErrorNodesToFillUp">ArrayList receiving the CErrorNodes objects of the erroneous nodes</param>
		public void FilterNodes(ArrayList oAllPanelNodesToFillUp, ArrayList oValidNodesToFillUp, ArrayList oErrorNodesToFillUp)
		{
			// Addresses must be unique across one FilterNodes call only, so the table is emptied
			// before every run. Without this, a second run would report every device as a
			// duplicate of the first run.
			m_oExistingAddresses.Clear();            
			for(int i=0; i<oAllPanelNodesToFillUp.Count; i++)
			{
				// Each entry must be an IConfigurationNode, or the cast throws. Null entries are
				// skipped by CheckNode.
				IConfigurationNode oNodeInQuestion = (IConfigurationNode)oAllPanelNodesToFillUp[i];
				CheckNode(oNodeInQuestion, oValidNodesToFillUp, oErrorNodesToFillUp);
			}
		}
		
		/// <summary>
		/// Determines if a node is valid to transmit to the MP-Panel2000.
		/// </summary>
		/// <param name="oNodeInQuestion">IConfigurationNode</param>
		/// <param name="sSiType">SiType of the Node to check</param>
		/// <returns>NoError if the Node can be handled by the MP-Panel2000, otherwise the error code.</returns>
		private MPPErrorCodes IsNodeValid(IConfigurationNode oNodeInQuestion, string sSiType, CMelderpruefplan oDataHolder)
		{
			int iSINumber = 0;
			int iSubAddress = CBasicHelperClass.ConvertToInt(oNodeInQuestion.GetPropertyValue(m_sSubNumberPropertyName));
			
			//All MP_SI_MODULE nodes offer the property %MODULE_NUMBER while all other SITYPEs don't.
			int iSIAddressOffset = 0;
			if (sSiType != "MP_SI_MODULE")
			{
				iSINumber = CBasicHelperClass.ConvertToInt(oNodeInQuestion.GetPropertyValue(m_sSiNumberPropertyName));
			}
			else
			{
				// Modules take their number from a different property (resource 20008) than all
				// other SiTypes. Using the SI number property for them would give 0, and the node
				// would be skipped.
				iSINumber = CBasicHelperClass.ConvertToInt(oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(20008)));
			}
			
			// FBF100 nodes use the MP_SI_FBF offset instead of the offset of their own SiType. As
			// a result, their group numbers fall in a separate range.
			if (oNodeInQuestion.GetNodeName() == "FBF100")
			{
				iSIAddressOffset = m_oFatData.GetSiTypeOffset("MP_SI_FBF");
			}
			else
			{
				iSIAddressOffset = m_oFatData.GetSiTypeOffset(sSiType);
			}
			string lkInfo = oNodeInQuestion.GetPropertyValue(m_sLabelPropertyName);
			MPPErrorCodes retVal = MPPErrorCodes.NoError_ButNotToBeRecorded;
			
			// A node whose SiType offset is NOT_TRANSMITTED, or whose SI number is zero, negative
			// or not convertible, stays NoError_ButNotToBeRecorded. It gets no address and is
			// skipped without an error entry.
			if(iSIAddressOffset != CFATData.NOT_TRANSMITTED && iSINumber > 0)
			{
				// Example: SI number 12 with offset 1000 gives group 1012. SI number 600 with
				// offset 65000 gives 65600, which is above the limit and is clamped to 65535.
				int iFullQualifiedAddress = iSINumber + iSIAddressOffset;
				oDataHolder.AddressOffsetUsed = iSIAddressOffset;
				
				if(iFullQualifiedAddress > MAX_MELDER_PRUF_NO)
				{
					retVal = MPPErrorCodes.SINumAboveLimit;
					iFullQualifiedAddress = MAX_MELDER_PRUF_NO;
				}
				else
				{
						retVal = MPPErrorCodes.NoError;
				}
				
				//The full qualified address is the result of the SINumber added to the type-dependent offset in the panel
				//If it is above the transmittable limit - reset it to this value and set the error in ReturnValue
				//Otherwise the ReturnValue is NoError
				oDataHolder.MelderGruppe = iFullQualifiedAddress;
				
				oDataHolder.Meldernummer = iSubAddress;
				
				//Checking the special case SENSOR_TMS on the first and second level to
				//apply the naming convention
				if (oNodeInQuestion.GetNodeName()=="RAS_SENSOR_TMS"
				    && oNodeInQuestion.m_oParent.GetNodeName()=="RAS_SENSOR_TMS")
				{
					oDataHolder.Melder = m_oEnv.GetResource(94228);
				}else{
					oDataHolder.Melder = oNodeInQuestion.DefaultDisplayName;
				}
				// GetPropertyValue signals an absent label with "NOT_FOUND". In that case Kurzinfo
				// keeps its default instead of showing that text.
				if (lkInfo !="NOT_FOUND")
				{
					oDataHolder.Kurzinfo = lkInfo;
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Trifft alle Vorbereitungen für das Auffüllen eines MPPDataHolder-Objektes mit Daten.
		/// </summary>
		/// <param name="oNodeInQuestion">SPS-Konfigurationsknoten, der mittels CMpp-Datafilter gefiltet wurde und nun validiert werden soll.</param>
		/// <param name="sSiType">Node-SiType, zum Erfragen der richtigen Adress-Offset-Zahl.</param>
		/// <param name="oDataHolder">Zu füllendes Objekt</param>
		private void FillUpGeneralDetails(IConfigurationNode oNodeInQuestion, string sSiType, CMelderpruefplan oDataHolder)
		{
			// Only sensors and RAS sensors receive a position and a loop. All other nodes keep the
			// defaults of CMelderpruefplan.
			if (oNodeInQuestion.m_oDefaultNode.IsType("SENSORS") || LsniRasLogic.IsRasSensor(oNodeInQuestion))
			{
				IConfigurationNode oLsnBusNode = null;
				IConfigurationNode oReferenceNode = oNodeInQuestion;
				
				//Need to define some defaults				
				int iComAddr = 0;
				int iLsnBusNumber = int.MinValue;
			
				//Filling Position and Ring Stitch-Nummer
				if (LsniRasLogic.IsRasSensor(oNodeInQuestion))
				{
					// A RAS sensor has no communication address of its own, so its position comes
					// from the parent node.
					oReferenceNode = oReferenceNode.m_oParent;
				}
				iComAddr = CBasicHelperClass.ConvertToInt(oReferenceNode.GetPropertyValue(m_sComAdrPropertyName));
				
                //Ermittle den Bus über das Loop
                oLsnBusNode = CExtendedHelperClass.SetSelectedTreeNode(oNodeInQuestion, "LSN_BUS", true);
                // If no LSN bus is found above the node, Ringoderstitch is left unset. The
                // int.MinValue default is never written.
                if (oLsnBusNode != null)
                {
                    iLsnBusNumber = CBasicHelperClass.ConvertToInt(oLsnBusNode.GetPropertyValue(m_sSiNumberPropertyName));
                    oDataHolder.Ringoderstitch = Convert.ToString(iLsnBusNumber);
                }
			
				// A missing or non-numeric communication address converts to 0, so the position
				// becomes 0.
				oDataHolder.Position = iComAddr;
			}
		}
		/// <summary>
		/// Verdekt die Punkte und fasst sie zu Kategorien zusammen
		/// </summary>
		private void ProcessPoints(ref string sMelderType, IConfigurationNode oNodeInQuestion)
		{
			// Node names not listed here leave the type empty, and the node is still accepted with
			// an empty Meldertyp.
			string sNodeName = oNodeInQuestion.GetNodeName();
			if (sNodeName == "unlockAppliance")
			{
				sMelderType = "42";
			}
			else if (sNodeName == "DM210")
			{
				sMelderType = "90";
			}
			else if(sNodeName == "T220IUS")
			{
				sMelderType = "54";
			}
			else if(sNodeName == "T410I")
			{
				sMelderType = "54";
			}
			else if(sNodeName == "OT220IUS")
			{
				sMelderType = "69";
			}
			else if(sNodeName == "OTC220IUS")
			{
				sMelderType = "70b";//Konpromiss 
			}
			else if(sNodeName == "O220IUS")
			{
				sMelderType = "63";
			}
			else if(sNodeName == "O500IUS")
			{
				sMelderType = "63";//Kompromiss 
			}
			else if(sNodeName == "OC500IUS")
			{
				sMelderType = "70b";//Konpromiss 
			}
			else if(sNodeName == "O410I" || sNodeName == "DO410I")
			{
				sMelderType = "63";
			}
			else if(sNodeName == "O500I")
			{
				sMelderType = "63";//Konpromiss
			}
			else if(sNodeName == "OC500I")
			{
				sMelderType = "70b";//Konpromiss 
			}
			else if(sNodeName == "OT410I" || sNodeName == "DOT410I")
			{
				sMelderType = "69";
			}
			else if(sNodeName == "OTC410I" || sNodeName == "DOTC410I")
			{
				sMelderType = "70b";//Konpromiss 
			}
			else if(sNodeName == "DOW1171")
			{
				//wenn akustisches Signal dann PullStation ,ansonsten Rauch
				if (oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(61001)) != m_sYes)
				{
					sMelderType = "63";
				}
				else
				{
					sMelderType = "90";
				}
			}
			else if(sNodeName == "NBM110DM200")
			{
				sMelderType = "90";
			}
			else if(sNodeName == "NIM100")
			{
				sMelderType = "64";
			}
			else if(sNodeName == "NOM100")
			{
				sMelderType =  "63";
			}
			else if(sNodeName == "RAS")
			{
				sMelderType = "60";
			}
			else if(sNodeName == "NTM100")
			{
				sMelderType =  "54";
			}
			else if(sNodeName == "O410")
			{
				sMelderType = "63";
			}
			else if(sNodeName == "O500")
			{
				sMelderType = "63";//Konpromiss
			}
			else if(sNodeName == "OC410")
			{
				sMelderType = "69";// Konpromiss 
			}
			else if(sNodeName == "OC500")
			{
				sMelderType = "70b";//Konpromiss 
			}
			else if(sNodeName == "OM200")
			{
				sMelderType = "63";
			}
			else if(sNodeName == "OT200")
			{
				sMelderType = "69";
			}
			else if(sNodeName == "OT410")
			{
				sMelderType = "69";
			}
			else if(sNodeName == "OTC410")
			{
				sMelderType = "70b";//Konpromiss 
			}
			else if(sNodeName == "PULLSTATION")
			{
				sMelderType = "90";
			}
			else if(sNodeName == "T410")
			{
				sMelderType = "54";
			}
			else if(sNodeName == "TM200")
			{
				sMelderType = "55";
			}
			else if(sNodeName == "RAS_SENSOR1" || sNodeName == "RAS_SENSOR_TMS")
			{
				sMelderType = "60";
			}
			else if(sNodeName == "GLTPORT" || sNodeName == "GLTZONE_LSNI_CONV4" || sNodeName == "KD_PRIMARY_LINE" || sNodeName == "NBK_PRIMARY_LINE")
			{
				// relevant für die Boards LSNi2.0 und LSNi2.1, Kurz- und Erweiterungsmodul
				if (oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(61401)) == m_sYes)
				{
					//Wenn relevant, dann keinen Meldertyp
					sMelderType = "";
				}
				else
				{
					//Wenn nicht relevant dann ist es als PullStation zu exportieren.
					sMelderType = "90";
				}
			}
		}
		
		/// <summary>
		/// Verdekt zu bekannte CouplerTypen (Nodenames) auf Melderpruefplannummern.
		/// </summary>
		private void ProcessCouplers(ref string sMelderType, IConfigurationNode oNodeInQuestion)
		{
			string sNodeName = oNodeInQuestion.GetNodeName();
			if (sNodeName == "FK100")
			{
				sMelderType = "125";
			}
			else if(sNodeName == "LSN_NAC")
			{
				sMelderType = "83";
			}
			
			//Adding RLHVI (Relay Line High Voltage Interface)
			else if (sNodeName == "RLHVI")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "NAK100")
			{
				sMelderType = "53";
			}
			else if(sNodeName == "NSB100")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "FBF100")
			{
				sMelderType = "78";
			}
			else if(sNodeName == "ATx100")
			{
				sMelderType = "96";
			}
			else if (sNodeName == "ISOLATOR")
			{
				sMelderType = "82";//Konpromiss Ausgabe
			}
			else if(sNodeName == "KD55_KD200")
			{
				sMelderType = "84";//Konpromiss
			}
			else if(sNodeName == "NBK100")
			{
				sMelderType = "84";// Konpromiss 
			}
			else if(sNodeName == "NEV300")
			{
				sMelderType = "50";
			}
			else if(sNodeName == "NTK100")
			{
				sMelderType =  "96";
			}
			else if(sNodeName == "NKK100")
			{
				sMelderType = "84";
			}
			else if(sNodeName == "LSNI_IN2" || sNodeName == "LSNI_IN2_D")
			{
				sMelderType = "84";
			}
			else if(sNodeName == "LSNI_OUT2" || sNodeName == "LSNI_OUT2_D")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "LSNI_RELAY1" || sNodeName == "LSNI_RELAY1_D" || sNodeName == "LSNI_RELAY8")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "LSNI_CONV4")
			{
				sMelderType = "84";
			}
			else if(sNodeName == "LSNI_BEACON")
			{
				sMelderType = "5";
			}
			else if(sNodeName == "LSNI_IN8R1")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "LSNI_OUT8IN2")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "LSNI_OUT1_IN1")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "LSNI_IN1")
			{
				sMelderType = "84";
			}
		}
		
		/// <summary>
		/// Verdekt zu bekannte ModuleType (Nodenames) auf Melderpruefplannummern.
		/// </summary>
		private void ProcessModules(ref string sMelderType, IConfigurationNode oNodeInQuestion)
		{
			string sNodeName = oNodeInQuestion.GetNodeName();
			if (sNodeName == "BATTERY_CONTROLLER_MODULE" || sNodeName == "BCMB_MODULE")
			{
				sMelderType = "50";
			}
			else if(sNodeName == "CONVENTIONAL_MODULE")
			{
				sMelderType = "84";
			}
			else if(sNodeName == "ENOT")
			{
				sMelderType = "75";
			}
			else if(sNodeName == "HV_RELAY_MODULE")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "IO_MODULE_IOPORTS")
			{
				sMelderType =  "83";
			}
			else if(sNodeName == "LSN300_MODULE")
			{
				sMelderType = "84";
			}
			else if(sNodeName == "NAC_Module")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "IO_MODULE_RS232")
			{
				sMelderType = "94";
			}
			else if(sNodeName == "IO_MODULE_S20")
			{
				sMelderType = "94";
			}
			else if(sNodeName == "IO2_S20_MODULE")
			{
				sMelderType = "94";
			}
			else if(sNodeName == "LED_MODULE")
			{
				sMelderType = "96";
			}
			else if(sNodeName == "LV_RELAY_MODULE")
			{
				sMelderType = "83";
			}
			else if(sNodeName == "CITYTIE_MODULE")
			{
				sMelderType = "75";
			}
			else if(sNodeName == "LSN1500_MODULE")
			{
				sMelderType = "84";
			}
		}
		
		/// <summary>
		/// Trifft alle Vorbereitungen für das Auffüllen eines MPPDataHolder-Objektes mit Daten.
		/// </summary>
		/// <param name="oNodeInQuestion">SPS-Konfigurationsknoten, der mittels CMpp-Datafilter gefiltet wurde und nun validiert werden soll.</param>
		/// <param name="sSiType">Node-SiType, zum Erfragen der richtigen Adress-Offset-Zahl.</param>
		/// <param name="oDataHolder">Zu füllendes Objekt</param>
		/// <returns>True, wenn der Knoten übernommen werden soll.</returns>
		private bool FillUpMelderType(IConfigurationNode oNodeInQuestion, string sSiType, CMelderpruefplan oDataHolder, CErrorNodes oErrorObject)
		{
			string sMelderType = "";
			bool retVal = true;
			string sAddress = "";
			
			//Melderpruefplan information depends on some categories - first stay with a switch here
			//as this might become subcategorized very fast.
			switch (sSiType)
			{
				case "MP_SI_PANEL":
					sMelderType = "52";
					break;
				case "MP_SI_POINT":
					// This tests the name of the default node, not the node name that
					// NodeToBeIncludedInCheck checks.
					if (oNodeInQuestion.m_oDefaultNode.m_sNodeName!="ONBOARD_PAS")
					{
						ProcessPoints(ref sMelderType, oNodeInQuestion);
					}
					else
					{
						//Exported as SiNothing from the SPS-Logic - wrong input							
						retVal = false;
						oErrorObject.ErrorCode = MPPErrorCodes.NoNodename;
					}
					break;
				case "MP_SI_COUPLER":
					ProcessCouplers(ref sMelderType, oNodeInQuestion);
					break;
				case "MP_SI_MODULE":
					ProcessModules(ref sMelderType, oNodeInQuestion);
					break;
				case "MP_SI_CONTROL":
					sMelderType = "83";
					break;
				case "MP_SI_INPUT":
					sMelderType = "41";
					break;
				case "MP_SI_CITYTIE":
					sMelderType = "75";
					break;
				case "MP_SI_FIREEXTINGUISHER":
					sMelderType = "79";
					break;
				case "MP_SI_NAC":
					// Acoustic NACs get a different type than the other NACs
					if (oNodeInQuestion.GetPropertyValue(m_sNACTypeProertyName) ==m_sAcousticNacType)
					{
                        sMelderType = "1";
					}
					else
					{
                        sMelderType = "5";
					}
					
					break;
                case "MP_SI_BUZZER": 
                    sMelderType = "3";               
                    break;
                case "MP_SI_HVAC":
                	//We need to ensure that there is no double transfer (channel A and B) 
                	//as the MPP panel can't handle it (SI number error)
                	if (oNodeInQuestion.m_oParent.GetNode(oNodeInQuestion.GetNodeName()) == oNodeInQuestion)
                	{
						sMelderType = "83";               
                    }
                	else
                	{
                		retVal = false;
						oErrorObject.ErrorCode = MPPErrorCodes.NoNodename;
                	}
                	break;
                case "MP_SI_DOORHOLDER":
                	sMelderType = "77";
                	break;
                case "MP_SI_KEYDEPOT":
                	sMelderType = "44";
                	break;
                case "MP_SI_PRINTER": 
                	sMelderType = "94";
                	break;
                case "MP_SI_LOOP":
                	sMelderType = "84";
                	break;
                case "MP_SI_AUXPOWER":
                	// The auxiliary power display name is corrected first. The name copied here
                	// then replaces the Melder value set in IsNodeValid.
                	CAuxPowerDependency oAuxablility = new CAuxPowerDependency(m_oEnv, _domainContextProvider);
                	oAuxablility.SetProperDisplayName(oNodeInQuestion);
                	oDataHolder.Melder = oNodeInQuestion.DefaultDisplayName;                	                	
                	sMelderType = "50";
                	break;
                case "MP_SI_BATTERY":
                	sMelderType = "50";
                	break;
                case "MP_SI_MAINPOWER":
                	sMelderType = "51";
                	break;
                case "MP_SI_RAILPOWER":
                	sMelderType = "50";
                	break;
                case "MP_SI_GROUND":
                	// Ground nodes are accepted and take part in the address check, but they have
                	// an empty type.
                	sMelderType = "";
                	break;
                case "MP_SI_DIALER":
                	sMelderType = "75";
                	break;
                case "MP_SI_FAT":
                	sMelderType = "79a";
                	break;
                case "MP_SI_STATUS":
                	sMelderType = "96";
                    break;
			}
			// Meldertyp is written even when the node is rejected, so the rejected holder attached
			// to the error object still carries a type.
			oDataHolder.Meldertyp = sMelderType;
			
			// Check for any duplicate addresses that might happen
			// Remove any adeqauate MPP input with a duplicate address
			if (retVal)
			{
				if(oErrorObject.ErrorCode != MPPErrorCodes.SINumAboveLimit)
				{
					// The duplicate key is "group.number", for example "1012.3". The first node
					// visited with a key keeps it. Every later node with the same key is rejected,
					// and Conflicts points at that first node. Changing the traversal order in
					// CheckNode changes which node is kept.
					sAddress = oDataHolder.MelderGruppe_String + "." + oDataHolder.Meldernummer_String;
					if(m_oExistingAddresses.ContainsKey(sAddress))
					{
						retVal = false;
						oErrorObject.ErrorCode = MPPErrorCodes.AddressNotUnique;
						oErrorObject.Conflicts = (IConfigurationNode)m_oExistingAddresses[sAddress];
					}
					else
					{
						m_oExistingAddresses.Add(sAddress, oNodeInQuestion);
					}
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Ermittelt, ob der Knoten in den Melderpruefplan aufgenommen werden soll.
		/// </summary>
		private bool NodeToBeIncludedInCheck(IConfigurationNode oNodeInQuestion, string sSiType)
		{
            bool retVal = false;
            string nodeName = oNodeInQuestion.GetNodeName();

			// SiTypes not in the list are skipped, but CheckNode still walks their children.
			retVal = m_oValidSiTypes.Contains(sSiType);
			if (nodeName == "ONBOARD_PAS") // Special case 93M - */2048 issue
			{
				retVal = false;
			}
			else if (sSiType =="MP_SI_STATUS") // Special case eMZS 3.7
			{
				// Do not transmit on board status (NSWL 3.7 and 3.8) - only the second branch
				try{
					// Status nodes are dropped when they are hidden or listed among the parent's
					// non-visible subnodes. Only the second branch is transmitted.
					if (!oNodeInQuestion.VisibleForInteractions || oNodeInQuestion.m_oParent.m_oNonVisibleSubNodes.Contains(oNodeInQuestion))
					{
						retVal = false;
					}
				}catch(Exception){}
			}
			return retVal;
		}
		
		/// <summary>
		/// Trifft alle Vorbereitungen für das traversieren eines Baum-Knotens.
		/// </summary>
		/// <param name="oNodeInQuestion">SPS-Konfigurationsknoten, der mittels CMpp-Datafilter gefiltet wurde und nun validiert werden soll.</param>
		/// <param name="oValidNodesToFillUp">ArrayList on dem die tauglichen Knoten serialisiert werden.</param>
		private void CheckNode(IConfigurationNode oNodeInQuestion, ArrayList oValidNodesToFillUp, ArrayList oErrorNodesToFillUp)
		{
			string sSiType = "";
			
			if (oNodeInQuestion != null)
			{
				//Some stylish method calls to get the current SiTypestring				
				sSiType = m_oHelperClass.GetSaveValue(m_sSiTypePropertyName, oNodeInQuestion);
				int iCount = 0;
				
				
				if (NodeToBeIncludedInCheck(oNodeInQuestion, sSiType))
				{
					CErrorNodes oError = new CErrorNodes(oNodeInQuestion, m_oEnv);
					CMelderpruefplan oData = new CMelderpruefplan();
					oError.MelderpruefplanData = oData;
					// The data holder is attached to the error object before validation. This way
					// an error entry carries the address that was computed, including a clamped
					// one.
					oError.ErrorCode = IsNodeValid(oNodeInQuestion, sSiType, oData);
					if (oError.ErrorCode == MPPErrorCodes.NoError)
					{
						FillUpGeneralDetails(oNodeInQuestion, sSiType, oData);
						// A false result means a duplicate address or a rejected node. Only a true
						// result puts the holder in the valid list.
						if (FillUpMelderType(oNodeInQuestion, sSiType, oData, oError))
						{
							oValidNodesToFillUp.Add(oData);
						}
					}
					
					// Only out-of-range and duplicate addresses reach the error list. Nodes
					// rejected as NoError_ButNotToBeRecorded or NoNodename are dropped without a
					// report. A SINumAboveLimit node never runs FillUpGeneralDetails or
					// FillUpMelderType, so it appears only here, with its group clamped to 65535.
					if (oError.ErrorCode == MPPErrorCodes.SINumAboveLimit || oError.ErrorCode == MPPErrorCodes.AddressNotUnique)
					{
						oErrorNodesToFillUp.Add(oError);
					}
					
					oError = null;
					oData = null;
				}

				// The walk is depth-first: visible subnodes first, then non-visible ones. Children
				// are visited even when the parent itself was excluded, so whole subtrees are
				// never cut off.
				if(oNodeInQuestion.m_iNoOfSubNodes >0)
				{
					iCount = 0;
					while(iCount < oNodeInQuestion.m_iNoOfSubNodes)
					{
						CheckNode(oNodeInQuestion.GetNode(iCount), oValidNodesToFillUp, oErrorNodesToFillUp);
						iCount++;
					}
				}
				if (oNodeInQuestion.NoOfNonVisibleSubNodes >0)
				{
					iCount = 0;
					
					while(iCount < oNodeInQuestion.NoOfNonVisibleSubNodes)
					{
						CheckNode(oNodeInQuestion.GetNonVisibleNode(iCount), oValidNodesToFillUp, oErrorNodesToFillUp);
						iCount++;
					}
				}
			}
		}
	}
}
