using System;
using System.Collections;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Owns the links of one communication partner: physical connections and connection type
	/// processors, registered in pairs under the same type name by CreateAllObjects. The handler
	/// is kept in the environment under its name. Its timer gives up requests whose reply does
	/// not come in time. It also holds the session state of the panel link (who is logged in
	/// where).
	/// </summary>
	public abstract class CCommunicationHandler
	{
		protected IEnvironment m_oEnv;
		protected string m_sName;

		/// <summary>Timer period in milliseconds</summary>
		protected double m_iDuration;
		protected System.Threading.Timer m_oTimer;

		/// <summary>Physical connections by type name</summary>
		protected SortedList m_oPhysicalConnection;

		/// <summary>Connection type processors by type name</summary>
		protected SortedList m_oConnentionTypeProcessors;

		/// <summary>Folder for the files the links write, and the files written there</summary>
		protected string m_sTempPath;
		protected ArrayList m_oTempFileCollection;

		protected Form m_oWaitMessage;
		protected bool m_bBeingDisposed;
		protected bool m_bLoggedIn;
		protected byte m_iConnectedPanel;
		protected byte m_iConnectedNetwork;
		protected IConfigurationNode m_oPanelConnectedTo;
		protected string m_sLinkIdentifier;
		protected string m_sPassword;
		protected string m_sOperatorId;

		public string Name{get{return m_sName;}}
		public string TempPath{get{return m_sTempPath;} set{m_sTempPath = value;}}

		/// <summary>Wait message shown while the link is set up</summary>
		public Form WaitMessage{get{return m_oWaitMessage;} set{m_oWaitMessage = value;}}

		/// <summary>True while the communication is being stopped</summary>
		public bool BeingDisposed{get{return m_bBeingDisposed;}}

		public bool LoggedIn{get{return m_bLoggedIn;} set{m_bLoggedIn = value;}}
		public byte ConnectedPanel{get{return m_iConnectedPanel;} set{m_iConnectedPanel = value;}}
		public byte ConnectedNetwork{get{return m_iConnectedNetwork;} set{m_iConnectedNetwork = value;}}
		public IConfigurationNode PanelConnectedTo{get{return m_oPanelConnectedTo;} set{m_oPanelConnectedTo = value;}}
		public string LinkIdentifier{get{return m_sLinkIdentifier;} set{m_sLinkIdentifier = value;}}
		public string Password{get{return m_sPassword;} set{m_sPassword = value;}}
		public string OperatorId{get{return m_sOperatorId;} set{m_sOperatorId = value;}}

		protected CCommunicationHandler(IEnvironment oEnv, double iDuration, string sName)
		{
			m_oEnv = oEnv;
			m_iDuration = iDuration;
			m_sName = sName;
			m_oPhysicalConnection = new SortedList();
			m_oConnentionTypeProcessors = new SortedList();
			m_oTempFileCollection = new ArrayList();
			m_bBeingDisposed = false;
			m_bLoggedIn = false;
			if(m_oEnv != null && sName != null)
			{
				m_oEnv.AttachObject(sName, this);
			}
		}

		/// <summary>Creates the physical connections and connection type processors.</summary>
		public abstract void CreateAllObjects();

		/// <summary>Starts the links; the base only starts the time-out timer.</summary>
		public virtual void StartCommunication()
		{
			StartTimer();
		}

		/// <summary>
		/// Stops the timer, closes all connections and clears their per-connection state.
		/// </summary>
		public virtual void StopCommunication()
		{
			m_bBeingDisposed = true;
			try
			{
				StopTimer();
				foreach(CPhysicalConnection oConnection in m_oPhysicalConnection.Values)
				{
					oConnection.ClosePhysicalConnection();
				}
				ResetConnectionTypeProcessors();
				m_bLoggedIn = false;
				SocketDisposed();
			}
			finally
			{
				m_bBeingDisposed = false;
			}
		}

		/// <summary>
		/// The connection was closed by the other end.
		/// </summary>
		public virtual void ConnectionLost(CPhysicalConnection oConnection)
		{
			CConnectionTypeProcessor oProcessor = GetConnectionTypeProcessor(oConnection.TypeName);
			if(oProcessor != null)
			{
				oProcessor.ClearSentMessages();
				oProcessor.InitOver = false;
				oProcessor.Reset();
			}
			m_bLoggedIn = false;
			SocketDisposed();
		}

		/// <summary>
		/// The panel ended the session.
		/// </summary>
		public virtual void LoggedOut()
		{
			m_bLoggedIn = false;
		}

		public CConnectionTypeProcessor GetConnectionTypeProcessor(string sTypeName)
		{
			return m_oConnentionTypeProcessors[sTypeName] as CConnectionTypeProcessor;
		}

		public CPhysicalConnection GetPhysicalConnection(string sTypeName)
		{
			return m_oPhysicalConnection[sTypeName] as CPhysicalConnection;
		}

		/// <summary>Called when the connections have been closed: closes the wait message.</summary>
		protected virtual void SocketDisposed()
		{
			Form oWaitMessage = m_oWaitMessage;
			m_oWaitMessage = null;
			if(oWaitMessage != null)
			{
				try
				{
					if(oWaitMessage.InvokeRequired)
					{
						oWaitMessage.BeginInvoke(new MethodInvoker(oWaitMessage.Close));
					}
					else
					{
						oWaitMessage.Close();
					}
				}
				catch(Exception)
				{
				}
			}
		}

		protected void StartTimer()
		{
			StopTimer();
			int iPeriod = Math.Max(1, (int)m_iDuration);
			m_oTimer = new System.Threading.Timer(OnTimer, null, iPeriod, iPeriod);
		}

		protected void StopTimer()
		{
			if(m_oTimer != null)
			{
				m_oTimer.Dispose();
				m_oTimer = null;
			}
		}

		private void OnTimer(object oState)
		{
			DateTime oNow = DateTime.Now;
			foreach(CConnectionTypeProcessor oProcessor in new ArrayList(m_oConnentionTypeProcessors.Values))
			{
				try
				{
					oProcessor.CheckTimeOuts(oNow);
				}
				catch(Exception oException)
				{
					CExceptionLogger.WriteException(ToString(), oException, false);
				}
			}
		}

		private void ResetConnectionTypeProcessors()
		{
			foreach(CConnectionTypeProcessor oProcessor in m_oConnentionTypeProcessors.Values)
			{
				oProcessor.ClearSentMessages();
				oProcessor.InitOver = false;
				oProcessor.Reset();
			}
		}
	}
}
