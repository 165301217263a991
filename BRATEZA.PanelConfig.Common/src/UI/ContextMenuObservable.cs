using System;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// Tells the parts that watch the configuration tree's context menu that it is being built
	/// (they may add entries).
	/// </summary>
	public interface IContextMenuCreateObservable
	{
		event Action<ContextMenuCreateObserverContext> Created;

		void Notify(ContextMenuCreateObserverContext context);
	}

	/// <summary>
	/// Tells the parts that watch the configuration tree's context menu that an entry was chosen
	/// (they may queue work and transfer-tool messages in the context); AfterNotify follows once
	/// the queued work ran.
	/// </summary>
	public interface IContextMenuSelectObservable
	{
		event Action<ContextMenuSelectObserverContext> Selected;

		event Action SelectionDone;

		void Notify(ContextMenuSelectObserverContext context);

		void AfterNotify();
	}

	/// <summary>
	/// The context-menu observable of the configuration tree: the watchers subscribe to its events.
	/// </summary>
	[RegisterAs(typeof(IContextMenuCreateObservable), typeof(IContextMenuSelectObservable))]
	public class ContextMenuObservable : IContextMenuCreateObservable, IContextMenuSelectObservable
	{
		public event Action<ContextMenuCreateObserverContext> Created;

		public event Action<ContextMenuSelectObserverContext> Selected;

		public event Action SelectionDone;

		public void Notify(ContextMenuCreateObserverContext context)
		{
			Created?.Invoke(context);
		}

		public void Notify(ContextMenuSelectObserverContext context)
		{
			Selected?.Invoke(context);
		}

		public void AfterNotify()
		{
			SelectionDone?.Invoke();
		}
	}
}
