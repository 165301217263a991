/*
 * Wraps a COM transformation server for .NET code. It declares interfaces and a coclass for node
 * lists, enums for modes and result codes, and the plumbing that turns the server's status
 * callbacks into .NET delegates. The event provider finds the container's connection point when
 * the first handler is added, advises one sink helper per handler, and each helper forwards
 * OnStatusEvent calls to its delegate. Removing the last handler unadvises it and releases the
 * connection point, so a later add starts over through Init.
 */
namespace TrafoSvrLib
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// COM sink object handed to Advise. The server calls OnStatusEvent on it, and it passes
	/// status, operation and value on to its one delegate, or does nothing while none is set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ITrafoConnectionEvents_SinkHelper : _ITrafoConnectionEvents
	{
		public _ITrafoConnectionEvents_OnStatusEventEventHandler m_OnStatusEventDelegate;

		/// <summary>
		/// Cookie returned by Advise for this sink, kept so Unadvise can detach exactly this sink.
		/// </summary>
		public int m_dwCookie;

		public void OnStatusEvent(ReturnStatus status, Operation operation, uint value)
		{
			if (m_OnStatusEventDelegate != null)
			{
				m_OnStatusEventDelegate(status, operation, value);
				return;
			}
		}

		internal _ITrafoConnectionEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnStatusEventDelegate = null;
		}
	}

	internal sealed partial class _ITrafoConnectionEvents_EventProvider : _ITrafoConnectionEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so the provider does not by itself keep the COM container alive.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// The connection point is looked up by the event interface id, and the point found is
			// kept for all later Advise and Unadvise calls.
			System.Runtime.InteropServices.ComTypes.IConnectionPointContainer connectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target);
			System.Guid guid = new System.Guid(
				0xC8FF4545, 0x0259, 0x4CCA, 0xA2,
				0xA3, 0x50, 0x92, 0x6B, 0x6E, 0x0A, 0x32
				);
			connectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
			this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)(connectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each handler gets its own sink and its own Advise, so adding the same handler twice
		/// makes two subscriptions and the server calls it twice per event.
		/// </summary>
		public void add_OnStatusEvent(_ITrafoConnectionEvents_OnStatusEventEventHandler h)
		{
			lock (this)
			{
				// Lazy setup: the connection point is null before the first add and again after
				// the last remove.
				if (this.m_ConnectionPoint == null)
					Init();
				_ITrafoConnectionEvents_SinkHelper sinkHelper = new _ITrafoConnectionEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnStatusEventDelegate += h;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		public void remove_OnStatusEvent(_ITrafoConnectionEvents_OnStatusEventEventHandler h)
		{
			lock (this)
			{
				// Nothing was ever added, or every handler has already been removed.
				if (this.m_aEventSinkHelpers == null) return;
				int iCount = this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < iCount; i++)
				{
					_ITrafoConnectionEvents_SinkHelper sinkHelper = (_ITrafoConnectionEvents_SinkHelper)(this.m_aEventSinkHelpers[i]);
					// Only the first matching sink is removed per call, so a handler added twice
					// needs two removes.
					if (sinkHelper.m_OnStatusEventDelegate != null && ((_ITrafoConnectionEvents_OnStatusEventEventHandler)(sinkHelper.m_OnStatusEventDelegate)).Equals(h))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// iCount was taken before RemoveAt, so a value of 1 means the list is now
						// empty. The connection point is then released and both fields are reset,
						// so the next add calls Init again.
						if (iCount <= 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		public _ITrafoConnectionEvents_EventProvider(object container)
		{
			this.m_wkConnectionPointContainer = new WeakReference(
				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
		}

		/// <summary>
		/// Runs the Finalize method found by reflection, then suppresses finalization so the
		/// collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			typeof(_ITrafoConnectionEvents_EventProvider)
				.GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}

	public enum ExecutionMode
	{
		NO_EXPORT = 0x0000,
		EXPORT_ONLY = 0x0001,
		EXPORT_TRANSFORM = 0x0002
	}

	[Guid("B802B258-24D6-4FC2-94A0-5BB59E707CD0"),
		ComImport(),
		TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface INodeInfoList
	{
		/// <summary>
		/// Returns the node at the given index; the call is marshalled to the COM object and the
		/// result comes back as a NodeInfo interface.
		/// </summary>
		[DispId(0x00000001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NodeInfo Nodes([In]int i_index);
	}

	[Guid("086BC42D-B022-4ED8-80D9-B04C3B88D50B"),
		TypeLibType(TypeLibTypeFlags.FCanCreate),
		ClassInterface(ClassInterfaceType.None),
		ComImport()]
	public class NodeInfoListClass : INodeInfoList, NodeInfoList
	{
		/// <summary>
		/// Extern and runtime-implemented, so calls go through COM to the created server object.
		/// </summary>
		[DispId(0x00000001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern NodeInfo Nodes([In]int i_index);
	}

	public enum Operation
	{
		NOP = 0x0000,
		TRANSFORM_TO_BINARY = 0x0001,
		TRANSFORM_TO_XML = 0x0002,
		TRANSFORM_X2B2X = 0x0003,
		TRANSFORM_TO_EXPORT = 0x0004,
		XSLT_PROCESS_EXPORT = 0x0005
	}

	public enum PrepareMode
	{
		NO_PREPARE = 0x0000,
		PREPARE_BASIC = 0x0001,
		EXTRACT_NODE = 0x0002,
		NORMALIZE = 0x0003
	}

	public enum PrepareResultCode
	{
		PREPARE_SUCCESS = 0x0000,
		XSLT_NOT_FOUND = 0x0001,
		XSLT_ERROR = 0x0002,
		COM_ERROR = 0x0003
	}

	/// <summary>
	/// Status passed with each OnStatusEvent callback, alongside the Operation it refers to.
	/// </summary>
	public enum ReturnStatus
	{
		SUCCESS = 0x0000,
		PARTIAL_SUCCESS = 0x0001,
		PROCESSING = 0x0002,
		FAILURE = 0x0003,
		PARTIAL_FAILURE = 0x0004
	}

	public enum Status
	{
		/// <summary>
		/// TRAFO_SUCCESS and STATUS_SUCCESS share the value 0, so converting 0 back to a name may
		/// give either one.
		/// </summary>
		TRAFO_SUCCESS = 0x0000,
		STATUS_SUCCESS = 0x0000,
		SOURCE_PATH_INVALID = 0x0001,
		DESTINATION_NOT_ACCESSIBLE = 0x0002,
		NODE_WITHOUT_CONFIGDATA = 0x0003,
		DLL_INDEX_INVALID = 0x0004,
		DLL_LIST_EMPTY = 0x0005,
		LOAD_LIBRARY_FAILED = 0x0006,
		FILE_NOT_FOUND = 0x0007,
		NO_CONFIG_XML_FILE = 0x0008,
		NO_CONFIG_BINARY_FILE = 0x0009,
		TRAFO_EXCEPTION = 0x000A,
		TRAFO_WARNINGS = 0x000B,
		TRAFO_ERRORS = 0x000C,
		TRAFO_FAILED = 0x000D,
		SCHEMA_ERROR = 0x000E,
		XSLT_PROCESS_FAILED = 0x000F,
		COM_SERVER_FAILED = 0x0010
	}
}
