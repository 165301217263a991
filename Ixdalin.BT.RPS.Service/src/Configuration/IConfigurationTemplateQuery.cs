/*
 * Query side for configuration templates: fetches every template, or a single one looked up by its
 * Guid.
 */
using System;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.Service.Configuration
{
   public interface IConfigurationTemplateQuery
   {
      IEnumerable<ConfigurationTemplate> FetchAll();
      ConfigurationTemplate Fetch(Guid configurationTemplateGuid);
   }
}
