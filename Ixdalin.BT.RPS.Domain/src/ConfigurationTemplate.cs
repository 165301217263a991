using System;

namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// A stored configuration template as the template list shows it.
    /// </summary>
    public class ConfigurationTemplate
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The account version label of the template's panel type.
        /// </summary>
        public string AccountVersion { get; set; }

        /// <summary>
        /// The template's panel type id (PIF id); -1 when unknown.
        /// </summary>
        public int AccountVersionIndex { get; set; }

        public DateTime LastModified { get; set; }
    }
}
