using System;
using System.Runtime.InteropServices;
using BRATEZA.DataBaseManager;


namespace BRATEZA
{
	
	/// <summary>
	/// Reads and changes the configuration of a Windows service.
	/// </summary>
	internal class CService
	{
		#region APIs

		[DllImport("kernel32.dll")]
		public static extern int GetLastError();

		[DllImport("advapi32.dll")]
		public static extern int OpenSCManager( string machineName, string databaseName, ServiceControlAccessRights desiredAccess);

		[DllImport("advapi32.dll")]
		public static extern bool CloseServiceHandle(int hSCObject);

		[DllImport("advapi32.dll")]
		public static extern int OpenService( int hSCManager, string serviceName, ServiceControlAccessRights desiredAccess ) ;

		[DllImport("advapi32.dll")]
		private static extern bool ChangeServiceConfig(int hService, ServiceControlType dwServiceType, 
			int dwStartType, int dwErrorControl, string lpBinaryPathName, string lpLoadOrderGroup, 
			IntPtr lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, 
			string lpDisplayName);

		[DllImport("advapi32.dll")]
		private static extern bool QueryServiceConfig(int hService, [Out]IntPtr pServiceConfig, 
			int cbBufSize, out int pcbBytesNeeded);

		[DllImport("advapi32.dll")]
		public static extern int LockServiceDatabase(int handle);

		[DllImport("advapi32.dll")]
		public static extern bool UnlockServiceDatabase(int handle);

		#endregion

		#region Constants

		[Flags]
		public enum ServiceControlType
		{
			None = -1,
			OwnProcess = 0x00000010, 
			ShareProcess = 0x00000020,
			KernelDriver = 0x00000001,
			FileSystemDriver = 0x00000002, 
			InteractiveProcess = 0x00000100 
		}

		[Flags]
		public enum ServiceControlAccessRights
		{
			StandardRightsRequired = 0xF0000,
			Connect = 0x0001,
			CreateService = 0x0002,
			EnumerateService = 0x0004,
			Lock = 0x0008,
			QueryLockStatus = 0x0010,
			ModifyBootConfig = 0x0020,
			AllAccess = (StandardRightsRequired|
				Connect |
				CreateService |
				EnumerateService |
				Lock |
				QueryLockStatus |
				ModifyBootConfig
				),
		}
		#endregion

		#region ChangeServiceType Method

		/// <summary>
		/// Method to change the service 'type' dynamically.
		/// </summary>
		/// <param name="sServiceName">Service name to be changed.</param>
		/// <param name="eServiceType">Type to be set 'Manual, Automatic, Disable'.</param>
		/// <param name="eAccountType">Type of Account, admin or given user.</param>
		/// <returns>Returns the status of change.</returns>
		public static bool ChangeServiceType( string sServiceName, ServiceType eServiceType, AccountType eAccountType,
			SLogonDetails oLogonDetails )
		{
			int iService = 0, iSCManager = 0;

			try
			{
				string sUserName = "";

				//If it is local system, no need for domain name in the account name.
				if ( oLogonDetails.sName == "LocalSystem" )
				{
					sUserName = "LocalSystem";
				}
				else
				{
					sUserName = oLogonDetails.sDomain + "\\" + oLogonDetails.sName;
				}

				// -1 is the Win32 "no change" value for ChangeServiceConfig, so the service type
				// and error control are left as they are. The null path, group, dependencies and
				// display name are also left unchanged.
				ServiceControlType eServiceTypeUnchanged = ServiceControlType.None;
				int iErrorControlUnchanged = -1;
				// All-access rights usually need administrator rights. If either open fails, the
				// handle is 0 and ChangeServiceConfig returns false instead of throwing.
				iSCManager = OpenSCManager(null, null, ServiceControlAccessRights.AllAccess);
				iService = OpenService(iSCManager, sServiceName, ServiceControlAccessRights.AllAccess);

				// The ServiceType value is passed straight through as the Win32 start type.
				bool bStatus = ChangeServiceConfig(iService, eServiceTypeUnchanged, (int)eServiceType, iErrorControlUnchanged, null,
					null, IntPtr.Zero, null, sUserName, oLogonDetails.sPassword, null);

				return bStatus;
			}
			catch ( Exception oException )
			{
				CErrorLog.GetInstance().ShowMessage( oException );
				return false;
			}
			finally
			{
				CloseServiceHandle(iService);
				CloseServiceHandle(iSCManager);
			}
		}

		#endregion

		#region QueryServiceType Method

		/// <summary>
		/// Method to open the service via API and get the credentials for the service.
		/// </summary>
		/// <param name="sServiceName">Service Name to be queried.</param>
		/// <param name="eServiceType">Service Type 'Manual, Automatic, Disabled'.</param>
		/// <param name="oLogonDetails">Receives the account name of the service.</param>
		public static void QueryServiceType( string sServiceName, out ServiceType eServiceType, 
			ref SLogonDetails oLogonDetails )
		{
			QUERY_SERVICE_CONFIG oQueryServiceConfig = new QUERY_SERVICE_CONFIG();
			int iNeededLength = 0;
			int iSCManager = OpenSCManager(null, null, ServiceControlAccessRights.AllAccess);
			int iService = OpenService(iSCManager, sServiceName, ServiceControlAccessRights.AllAccess);
			byte[] dummy = new byte[1];
			IntPtr pServiceConfig = IntPtr.Zero;
            
			//This call will get the required size needed and put it in iNeededLength
			bool bSucceeded = QueryServiceConfig(iService,IntPtr.Zero, 0,out iNeededLength);
			// The config is read only on this path. If the sizing call succeeds or the second call
			// fails, the results below come from a default-constructed struct.
			if (bSucceeded == false)
			{
				int ier = GetLastError();

				//Allocate required memory
				pServiceConfig = Marshal.AllocCoTaskMem(iNeededLength);

				//Call QueryServiceConfig with the pointer to allocated memory
				bSucceeded = QueryServiceConfig(iService,pServiceConfig, iNeededLength,out iNeededLength);
				if (bSucceeded == true)
				{
					oQueryServiceConfig = (QUERY_SERVICE_CONFIG)Marshal.PtrToStructure(pServiceConfig, typeof(QUERY_SERVICE_CONFIG));
				}
			}
			CloseServiceHandle(iService);
			CloseServiceHandle(iSCManager);

			eServiceType = (ServiceType)oQueryServiceConfig.dwStartType;
			// Only the account name is filled in. sDomain and sPassword keep whatever the caller
			// passed.
			oLogonDetails.sName = oQueryServiceConfig.lpServiceStartName;
		}

		#endregion
	}
}
