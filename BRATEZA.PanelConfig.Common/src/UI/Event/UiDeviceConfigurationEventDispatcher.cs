/*
 * Registered as the dialog event dispatcher. It receives every listener, sorts them once by
 * GetPriority, and on Dispatch writes a trace line and calls each listener in that order with the
 * same event object. Shared state such as the event's cancel flag therefore flows from earlier
 * listeners to later ones.
 */
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common.Domain;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    [RegisterAs(typeof(IUiDeviceConfigurationEventDispatcher))]
    public class UiDeviceConfigurationEventDispatcher : IUiDeviceConfigurationEventDispatcher
    {
        private readonly ILogger _logger;
        private readonly IUiDeviceConfigurationEventListener[] _eventListeners;

        public UiDeviceConfigurationEventDispatcher(
            IEnumerable<IUiDeviceConfigurationEventListener> eventListeners,
            ILogger logger)
        {
            _logger = logger;
            // Sorting is ascending and stable, so equal priorities keep their injected order. A
            // null listener sequence becomes an empty array.
            _eventListeners = eventListeners?.OrderBy(item => item.GetPriority()).ToArray() ?? new IUiDeviceConfigurationEventListener[] { };
        }

        public void Dispatch(UiDeviceConfigurationEvent uiDeviceConfigurationEvent)
        {
            // An event without a dialog is dropped before logging, and no listener sees it.
            if (uiDeviceConfigurationEvent?.Dialog == null)
            {
                return;
            }

            _logger.Trace("`{Event}` on {DialogName} for {ConfigurationNode}, resource={Resource}", uiDeviceConfigurationEvent.EventName.ToString("G"), uiDeviceConfigurationEvent.Dialog.GetType().Name, uiDeviceConfigurationEvent.Dialog.ConfigurationNode?.GetDeviceName(), uiDeviceConfigurationEvent.DialogResource);

            // Exceptions are not caught here, so a throwing listener stops the ones after it.
            foreach (var eventListener in _eventListeners)
            {
                eventListener.OnEvent(uiDeviceConfigurationEvent);
            }
        }
    }
}
