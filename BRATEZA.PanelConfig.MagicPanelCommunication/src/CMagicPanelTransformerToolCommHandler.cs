using System;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransformerToolMessages;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// The link to the transformer tool: starts the tool program on this machine with the flags
	/// and a free local port, connects to it and holds the transformer message processors, all
	/// under MessageHandlerTypes.TransformerTool. The environment keeps it under its name.
	/// </summary>
	public class CMagicPanelTransformerToolCommHandler : CCommunicationHandler
	{
		/// <summary>Name the environment keeps the handler under</summary>
		public const string TransformerToolManager = "TRANSFORMERTOOLMANAGER";

		private string m_sExeFlags;
		private string m_sTransformerTool;

		/// <summary>Set by the transformer tool dialog before CreateAllObjects</summary>
		public bool DummyObject { get; set; }

		/// <summary>Path of the tool program; from the communication settings in the registry</summary>
		public string TransformerTool
		{
			get { return m_sTransformerTool; }
			set
			{
				m_sTransformerTool = value;
				if (ToolConnection != null)
				{
					ToolConnection.TransformerTool = value;
				}
			}
		}

		/// <summary>Flags the tool program is started with (the port is added at the start)</summary>
		public string ExeFlags
		{
			get { return m_sExeFlags; }
			set
			{
				m_sExeFlags = value;
				if (ToolConnection != null)
				{
					ToolConnection.ExeFlags = value;
				}
			}
		}

		private CTransformerToolPhysicalConnection ToolConnection
		{
			get { return GetPhysicalConnection(MessageHandlerTypes.TransformerTool) as CTransformerToolPhysicalConnection; }
		}

		public CMagicPanelTransformerToolCommHandler(IEnvironment oEnv, double iDuration, string sName)
			: base(oEnv, iDuration, sName)
		{
			m_sExeFlags = "";
			m_sTempPath = CMagicPanelCommunicationHandler.TempFolderName;
			try
			{
				RegistryKey oKey = Registry.LocalMachine.OpenSubKey(CEnvironmentClass.CommunicationRegistryKeyPath);
				m_sTransformerTool = oKey?.GetValue("TransformerToolExe")?.ToString() ?? "";
			}
			catch (Exception)
			{
				m_sTransformerTool = "";
			}
		}

		public override void CreateAllObjects()
		{
			CTransformerToolPhysicalConnection oConnection = new CTransformerToolPhysicalConnection(this, MessageHandlerTypes.TransformerTool, m_oEnv)
			{
				TransformerTool = m_sTransformerTool,
				ExeFlags = m_sExeFlags
			};
			CConnectionTypeProcessorTransformerTool oProcessor = new CConnectionTypeProcessorTransformerTool(this, MessageHandlerTypes.TransformerTool, m_oEnv)
			{
				TempPath = m_sTempPath
			};
			m_oPhysicalConnection[MessageHandlerTypes.TransformerTool] = oConnection;
			m_oConnentionTypeProcessors[MessageHandlerTypes.TransformerTool] = oProcessor;
		}

		/// <summary>
		/// Starts the tool on a free port of this machine and connects to it; the connection then
		/// sends the init message.
		/// </summary>
		public override void StartCommunication()
		{
			base.StartCommunication();
			ToolConnection.InitPhysicalConnection(FreeLocalPort(), IPAddress.Loopback);
		}

		private static int FreeLocalPort()
		{
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
			oListener.Stop();
			return iPort;
		}
	}
}
