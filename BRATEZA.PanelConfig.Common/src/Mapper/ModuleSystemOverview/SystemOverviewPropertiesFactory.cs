using Ixdalin.ST.RPS.CrossCutting.Log;
using System;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    /// <summary>
    /// <see cref="SystemOverviewPropertiesFactory"/>
    /// </summary>
    public class SystemOverviewPropertiesFactory : ISystemOverviewPropertiesFactory
    {
        private readonly ILogger _logger;
        private readonly ISystemOverviewProperties[] _systemOverviewProperties;

        /// <summary>
        /// <see cref="SystemOverviewPropertiesFactory"/>
        /// </summary>
        /// <param name="logger">generic logger parameter</param>
        /// <param name="systemOverviewProperties">An array of <see cref="ISystemOverviewProperties"/></param>
        public SystemOverviewPropertiesFactory(ILogger logger, ISystemOverviewProperties[] systemOverviewProperties)
        {
            _systemOverviewProperties = systemOverviewProperties;
            _logger = logger;
        }

        /// <summary>
        /// <see cref="ISystemOverviewPropertiesFactory.CreateInstance"/>
        /// </summary>
        /// <param name="ctn">A module CTN value</param>
        /// <returns>Returns an instance of <see cref="ISystemOverviewProperties"/> or <see langword="null"/> if not found</returns>
        public ISystemOverviewProperties CreateInstance(string ctn)
        {
            // Both null and empty input return null after logging an error, so callers must handle
            // a null result.
            if (string.IsNullOrEmpty(ctn))
            {
                _logger.Error("Instance of system overview properties not returned. CTN value is null or empty.");

                return null;

            }

            // Counting first only decides between the error path and the lookup; when several
            // implementations share a CTN, the first one in array order is returned.
            int countProperties = _systemOverviewProperties.Count(a => a.CtnKey.Value == ctn);

            if (countProperties == 0)
            {
                _logger.Error("Not found any System Overview Property for this CTN (" + ctn + ").Instance of system overview properties not returned.");

                return null;
            }

            // By this point a match exists, so this lookup does not return null.
            return _systemOverviewProperties.FirstOrDefault(a => a.CtnKey.Value == ctn);
        }
    }
}
