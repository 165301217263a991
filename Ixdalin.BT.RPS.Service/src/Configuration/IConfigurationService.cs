/*
 * Declares reading configurations, all or one by Guid, locating a configuration's XML file,
 * deleting a configuration, and marking a configuration as favorite or normal.
 */
using Ixdalin.BT.RPS.Domain;
using System;
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.Configuration
{
    public interface IConfigurationService
    {
        IEnumerable<Domain.Configuration> GetConfigurations();

        Domain.Configuration GetConfigurationById(Guid configurationId);

        /// <summary>
        /// The XML file of the configuration: &lt;database folder&gt;/&lt;name&gt;/&lt;name&gt;.xml.
        /// </summary>
        ConfigurationFile GetConfigurationFile(Guid configurationId);

        void DeleteConfigurationById(Guid configurationId);

        /// <summary>
        /// Keyed by name, not by Guid; the bool picks favorite or normal.
        /// </summary>
        void ToggleBetweenNormalAndFavorite(string configurationName, bool isFavorite);
    }
}
