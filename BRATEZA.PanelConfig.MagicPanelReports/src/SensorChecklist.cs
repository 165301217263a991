#pragma warning disable 1591

namespace BRATEZA.PanelConfig.MagicPanelReports
{
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.ReportSource;
    
    
    /// <summary>
    /// Typed wrapper for SensorChecklist.rpt. Its section and parameter properties reach items by
    /// position, not by name, despite their summaries.
    /// </summary>
    public class SensorChecklist : ReportClass
    {
        
        public SensorChecklist()
        {
        }
        
        /// <summary>
        /// The setter ignores the value, so the report resource name stays fixed.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                // The report definition loads from the embedded resource with this name. Renaming
                // the .rpt file without changing this breaks loading.
                return "SensorChecklist.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Section names do not follow index order: Section1 is 0, Section7 is 1, Section6
                // is 2, Section2 is 3, Section8 is 4, Section3 is 5, Section4 is 6 and Section5 is
                // 7. Reordering sections in the .rpt changes what each property returns.
                return ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Gets a Report Definition Section by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Gets a Report Parameter Field Definition by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CustomerName
        {
            get
            {
                // Parameters go by position: CustomerName 0, Street 1, PostalCode 2,
                // ContractNumber 3, AccountName 4, City 5, Country 6. Adding, removing or
                // reordering parameters in the .rpt shifts these. Callers setting values through
                // them would then fill the wrong field.
                return DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Gets a Report Parameter Field Definition by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Street
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Gets a Report Parameter Field Definition by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PostalCode
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// Gets a Report Parameter Field Definition by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ContractNumber
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }
        
        /// <summary>
        /// Gets a Report Parameter Field Definition by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AccountName
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }
        
        /// <summary>
        /// Gets a Report Parameter Field Definition by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_City
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }
        
        /// <summary>
        /// Gets a Report Parameter Field Definition by querying it's name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Country
        {
            get
            {
                // The highest index, so the report must define at least seven parameter fields or
                // this getter throws.
                return DataDefinition.ParameterFields[6];
            }
        }
    }
}

#pragma warning restore 1591
