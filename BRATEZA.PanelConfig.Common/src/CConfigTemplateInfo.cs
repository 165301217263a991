/*
 * Holds the metadata of one configuration template: its relative file name, the container type it
 * applies to, a node name or type, a modifier, a description and an internal-use flag. Instances
 * are serializable data objects. The default constructor fills every string with an empty string
 * and sets the applicability to NotSpecific, while the second constructor stores its arguments as
 * given. The static Tag_ strings hold the attribute names for these values. The static
 * LongDisplayNameMode switch is shared by all instances and decides what ToString returns.
 */
using System;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common
{
	[Serializable]
	public class CConfigTemplateInfo
	{
		#region Variables
		//Tag Attributes
		public static String Tag_RelativeFileName       = "RelativeFileName";
		public static String Tag_ApplicableFor          = "ApplicableFor";
		public static String Tag_NodeNameOrNodeType     = "NodeNameOrNodeType";
		public static String Tag_Modifier               = "Modifier";
		public static String Tag_Description            = "Description";
	

		//If set to true, the description is appended to the display name.
		public static Boolean LongDisplayNameMode = false;


		private String m_sRelativeFileName;
		private ConfigurationTemplates.ApplicableFor  m_oApplicableFor;
		private String m_sNodeNameOrNodeType;
		private String m_sModifier;
		private String m_sDescription;
		private Boolean m_bInternalUseOnly;
		#endregion

		#region Properties
		public String RelativeFileName
		{
			get { return m_sRelativeFileName; }
			set { m_sRelativeFileName = value;}
		}
		
		/// <summary>
		/// The template will apply to this containerType only.
		/// </summary>
		public ConfigurationTemplates.ApplicableFor ApplicableFor
		{
			get { return m_oApplicableFor; }
			set { m_oApplicableFor = value;}
		}

		public String NodeNameOrNodeType
		{
			get { return m_sNodeNameOrNodeType; }
			set { m_sNodeNameOrNodeType = value;}
		}

		public String Modifier
		{
			get { return m_sModifier; }
			set { m_sModifier = value;}
		}

		public String Description
		{
			get { return m_sDescription; }
			set { m_sDescription = value;}
		}

		public Boolean InternalUSeOnly
		{
			get { return m_bInternalUseOnly; }
			set { m_bInternalUseOnly = value;}
		}

		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CConfigTemplateInfo()
		{
			this.m_sRelativeFileName = "";
			this.m_oApplicableFor = BRATEZA.PanelConfig.Common.ConfigurationTemplates.ApplicableFor.NotSpecific;
			this.m_sNodeNameOrNodeType = "";
			this.m_sModifier = "";
			this.m_sDescription = "";
			this.m_bInternalUseOnly = false;
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public CConfigTemplateInfo(String sRelativeFileName,
		                           ConfigurationTemplates.ApplicableFor oApplicableFor,
		                           String sNodeNameOrNodeType,
								   String sModifier,
		                           String sDescription,
		                           Boolean bInternalUse)
		{
			// Arguments are stored without checks, so a null string passed here stays null, unlike
			// the empty strings set by the default constructor.
			this.m_sRelativeFileName   = sRelativeFileName;
			this.m_oApplicableFor      = oApplicableFor;
			this.m_sNodeNameOrNodeType = sNodeNameOrNodeType;
			this.m_sModifier           = sModifier;
			this.m_sDescription        = sDescription;
			this.m_bInternalUseOnly    = bInternalUse;
		}

		/// <summary>
		/// With LongDisplayNameMode on, a template with file name "a.xml" and description "Main"
		/// shows as "a.xml - Main", otherwise as "a.xml". A null description leaves nothing after
		/// the dash, because string concatenation treats null as empty.
		/// </summary>
		public override String ToString()
		{
			String sDisplayName="";
			if (LongDisplayNameMode == true)
			{
				sDisplayName = this.m_sRelativeFileName + " - " + this.m_sDescription;
			}
			else
			{
				sDisplayName = this.m_sRelativeFileName;
			}
			return sDisplayName; 

		}
		
	}
}
