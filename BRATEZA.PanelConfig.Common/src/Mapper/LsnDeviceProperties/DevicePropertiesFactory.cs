using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace BRATEZA.PanelConfig.Common.Mapper.LsnDeviceProperties
{
    /// <summary>
    /// OLSN devices properties factory implementation.
    /// </summary>
    public class DevicePropertiesFactory : IDevicePropertiesFactory
    {
        private readonly ILogger _logger;
        private readonly IDeviceProperties[] _deviceProperties;

        /// <summary>
        /// Initializes a new instance of the Device properties factory class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="deviceProperties">List of CTN derived device properties.</param>
        public DevicePropertiesFactory(ILogger logger, IDeviceProperties[] deviceProperties)
        {
            _logger = logger;
            _deviceProperties = deviceProperties;
        }

        /// <summary>
        /// Creates an instance of the device properties by Ctn value.
        /// </summary>
        /// <param name="ctn">The Ctn value of the device property to create.</param>
        /// <returns>An instance other device properties</returns>
        public IDeviceProperties CreateInstance(string ctn)
        {
            // Null or empty CTN is logged and answered with null, so callers must handle a null
            // result.
            if (string.IsNullOrEmpty(ctn))
            {
                _logger.Error("Instance of device properties not returned. CTN value is null or empty.");
                return null;
            }
            // An unknown CTN is logged and null is returned; a DevicePropertiesFlm4Con instance is
            // found here only if it reaches the injected array, since it carries no RegisterAs
            // attribute.
            if (_deviceProperties.Count(a => a.Ctn.Value == ctn) == 0)
            {
                _logger.Error($"Didn't find any device property for CTN ({ctn})." +
                              " Instance of device properties not returned.");
                return null;
            }
            // If several entries share a CTN, the first in the injected array wins.
            return _deviceProperties.FirstOrDefault(a => a.Ctn.Value == ctn);
        }
    }
}
