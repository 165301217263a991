/*
 * Command side for configuration templates: deletes either a single template or a whole sequence
 * of them in one call.
 */
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.Service.Configuration
{
   public interface IConfigurationTemplateCommand
   {
      void Delete(IEnumerable<ConfigurationTemplate> configurationTemplate);
      void Delete(ConfigurationTemplate configurationTemplate);
   }
}
