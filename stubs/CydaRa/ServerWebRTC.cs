// Stand-in for the SDK's COM server object CydaRa.ServerWebRTC, which can't be had here.
// It holds only the members that cZalvinorServerWebRTC calls. It also stands for the server's
// licence check, which can't be reached, so it refuses every licence key and never starts.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace CydaRa
{
	//////////////////////////////////////////////////////////////////////////////////
	public class ServerWebRTC
	{
		private const int ERROR_LICENCE_REFUSED = 1;
		private const int ERROR_NO_LICENCE = 2;
		private const int ERROR_NOT_STARTED = 3;
		private const string NOT_STARTED_MSG = "The server is not started.";

		private string m_sErrorMsg = "";
		private int m_nErrorCode = 0;
		private Queue<string> m_objListenIP = new Queue<string>();

		public event _IServerWebRTCEvents_OnZalvinorErrorMsgEventHandler OnZalvinorErrorMsg;

		private bool SetError(string sErrorMsg, int nErrorCode)
		{
			m_sErrorMsg = sErrorMsg;
			m_nErrorCode = nErrorCode;
			return false;
		}

		public string GetVersionFile()
		{
			return GetType().Assembly.GetName().Version.ToString();
		}

		public string GetVersionSDK()
		{
			return GetVersionFile();
		}

		public bool SetLicenceKey(string sLicenceKey)
		{
			SetError("The licence key was refused: the licence server can't be reached.", ERROR_LICENCE_REFUSED);
			if (OnZalvinorErrorMsg != null)
			{
				OnZalvinorErrorMsg("SetLicenceKey", m_sErrorMsg, m_nErrorCode);
			}
			return false;
		}

		public int GetZalvinorErrorCode()
		{
			return m_nErrorCode;
		}

		public string GetZalvinorErrorMsg()
		{
			return m_sErrorMsg;
		}

		////////////////////////////////////////////////////////////////////////////////
		public bool Initialize(string sListenIP, int nListenPort, string sCertPEM, string sPathURL)
		{
			return SetError("No valid licence key is set.", ERROR_NO_LICENCE);
		}

		public void UnInitialize()
		{
		}

		////////////////////////////////////////////////////////////////////////////////
		public bool KeepAlive(bool bEnable, int nSeconds)
		{
			return SetError(NOT_STARTED_MSG, ERROR_NOT_STARTED);
		}

		public int GetClientCount()
		{
			return 0;
		}

		public bool GetStartListenIP()
		{
			m_objListenIP = new Queue<string>();
			foreach (NetworkInterface objInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				foreach (UnicastIPAddressInformation objAddress in objInterface.GetIPProperties().UnicastAddresses)
				{
					m_objListenIP.Enqueue(objAddress.Address.ToString());
				}
			}
			return m_objListenIP.Count > 0;
		}

		public string GetNextListenIP()
		{
			return m_objListenIP.Count > 0 ? m_objListenIP.Dequeue() : "";
		}

		public string BuildWebSocketURL()
		{
			SetError(NOT_STARTED_MSG, ERROR_NOT_STARTED);
			return "";
		}

		public bool RegisterWebSocketIP()
		{
			return SetError(NOT_STARTED_MSG, ERROR_NOT_STARTED);
		}

		public bool SetListenPortRangeRTP(int nPortMinWebRTC, int nPortMaxWebRTC, int nPortMinSIP, int nPortMaxSIP)
		{
			return SetError(NOT_STARTED_MSG, ERROR_NOT_STARTED);
		}

		public bool DiagnosticLog(bool bEnable)
		{
			return SetError(NOT_STARTED_MSG, ERROR_NOT_STARTED);
		}

		public bool AddNetworkRouteWebRTC(string sAssignedIP, string sRouterIP)
		{
			return SetError(NOT_STARTED_MSG, ERROR_NOT_STARTED);
		}

		public bool AdjustVideoFlowMode(int nModeType)
		{
			return SetError(NOT_STARTED_MSG, ERROR_NOT_STARTED);
		}
	}
}
