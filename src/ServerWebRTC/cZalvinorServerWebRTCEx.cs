/*
 * Subclass that loads the stored server key into the SDK before each start and forwards the
 * server's error events to the main window.
 */
namespace ServerWebRTC
{
	internal class cZalvinorServerWebRTCEx : cZalvinorServerWebRTC
	{
		public MainWindow m_objMainWnd;

		public cZalvinorServerWebRTCEx() : base()
		{ }

		public bool Initialize(string sListenIP, int nListenPort, string sCertPEM, string sPathURL)
		{
			string sServerKey = cStoreInfo.GetServerKey();
			// The key is set before base Initialize so that the start uses it.
			SetLicenceKey(sServerKey);

			return base.Initialize(sListenIP, nListenPort, sCertPEM, sPathURL);
		}

		protected override void OnZalvinorErrorMsg(string sFuncName, string sErrorMsg, int nErrorCode)
		{
			// Relies on m_objMainWnd being assigned before any server call raises an error.
			m_objMainWnd.OnZalvinorErrorMsg(sFuncName, sErrorMsg, nErrorCode);
		}
	}
}
