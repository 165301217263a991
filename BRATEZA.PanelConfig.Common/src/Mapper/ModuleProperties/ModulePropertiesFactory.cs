using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleProperties
{
    /// <summary>
    /// Picks the module property handler whose Ctn value equals the given CTN text.
    /// </summary>
    public class ModulePropertiesFactory : IModulePropertiesFactory
    {
        private readonly ILogger _logger;
        private readonly IDeviceProperties[] _moduleProperties;

        public ModulePropertiesFactory(ILogger logger, IDeviceProperties[] moduleProperties)
        {
            _logger = logger;
            _moduleProperties = moduleProperties;
        }

        /// <summary>
        /// Get a new instance of the device's module properties.
        /// </summary>
        /// <param name="ctn">CTN to get current module property.</param>
        /// <returns>Returns the current instance of the module properties.</returns>
        public IDeviceProperties CreateInstance(string ctn)
        {
            // An empty or null CTN is logged and gives null, never an exception; callers must
            // check for null.
            if (string.IsNullOrEmpty(ctn))
            {
                _logger.Error("Instance of module properties not returned. CTN value is null or empty.");
                return null;
            }

            if (_moduleProperties.Count(a => a.Ctn.Value == ctn) == 0)
            {
                _logger.Error("Not found any module property for this CTN (" + ctn + "). Instance of module properties not returned.");
                return null;
            }

            // When several handlers share a CTN, the first one in the injected array is returned.
            return _moduleProperties.FirstOrDefault(a => a.Ctn.Value == ctn);
        }
    }
}
