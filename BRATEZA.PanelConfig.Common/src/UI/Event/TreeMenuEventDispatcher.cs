/*
 * Passes a context menu under construction to each injected tree-menu listener in turn, so all of
 * them add items to the same menu.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.UI.Event
{
    /// <summary>
    /// Hands the context menu being built to every registered ITreeMenuEventListener, in
    /// registration order.
    /// </summary>
    [RegisterAs(typeof(ITreeMenuEventDispatcher))]
    public class TreeMenuEventDispatcher : ITreeMenuEventDispatcher
    {
        private readonly ITreeMenuEventListener[] _eventListeners;

        public TreeMenuEventDispatcher(IEnumerable<ITreeMenuEventListener> eventListeners)
        {
            // The listeners are copied once here; a null sequence gives an empty array, so
            // OnCreate then calls nothing.
            _eventListeners = eventListeners?.ToArray() ?? new ITreeMenuEventListener[] { };
        }

        public void OnCreate(ContextMenu contextMenu)
        {
            foreach (var eventListener in _eventListeners)
            {
                // An exception from a listener ends the loop, so the listeners after it add
                // nothing.
                eventListener.OnCreate(contextMenu);
            }
        }
    }
}
