/*
 * Thin layer over the COM server object: each public method passes its arguments to the method of
 * the same name and returns that result unchanged. The constructor creates the server and
 * subscribes its error event to the virtual OnZalvinorErrorMsg, which is empty here, so a subclass
 * overrides it to act on errors.
 */
using System.Windows;

//////////////////////////////////////////////////////////////////////////////////
internal class cZalvinorServerWebRTC
{
    public const int ZALVINOR_PAUSE_FLOW_MODE_TYPE = 0;
    public const int ZALVINOR_STOP_FLOW_MODE_TYPE = 1;

	/// <summary>
	/// The same literal that cStoreInfo stores when no key is set.
	/// </summary>
	public const string TRIAL_30_DAYS_KEY = "TRIAL-LICENSE-KEY";

	/// <summary>
	/// Created with the wrapper, which hands the server's error event on to OnZalvinorErrorMsg.
	/// </summary>
	private CydaRa.ServerWebRTC m_objWebRTC;

	public cZalvinorServerWebRTC()
	{
		m_objWebRTC = new CydaRa.ServerWebRTC();
		// The delegate binds the virtual method, so a subclass override receives the event;
		// subscribing here covers errors from the first server call onward.
		m_objWebRTC.OnZalvinorErrorMsg += new CydaRa._IServerWebRTCEvents_OnZalvinorErrorMsgEventHandler(OnZalvinorErrorMsg);
	}

	public string GetVersionFile()
	{
		return m_objWebRTC.GetVersionFile();
	}

	public string GetVersionSDK()
	{
		return m_objWebRTC.GetVersionSDK();
	}

	public bool SetLicenceKey(string sLicenceKey)
	{
		return m_objWebRTC.SetLicenceKey(sLicenceKey);
	}

	public int GetZalvinorErrorCode()
	{
		return m_objWebRTC.GetZalvinorErrorCode();
	}

	public string GetZalvinorErrorMsg()
	{
		return m_objWebRTC.GetZalvinorErrorMsg();
	}

	////////////////////////////////////////////////////////////////////////////////
	public bool Initialize(string sListenIP, int nListenPort, string sCertPEM, string sPathURL)
    {
		return m_objWebRTC.Initialize(sListenIP, nListenPort, sCertPEM, sPathURL);
	}

	public void UnInitialize()
    {
		m_objWebRTC.UnInitialize();
	}

	////////////////////////////////////////////////////////////////////////////////
	public bool KeepAlive(bool bEnable, int nSeconds)
    {
		return m_objWebRTC.KeepAlive(bEnable, nSeconds);
	}

	public int GetClientCount()
    {
		return m_objWebRTC.GetClientCount();

	}

	public bool GetStartListenIP()
    {
		return m_objWebRTC.GetStartListenIP();

	}

	public string GetNextListenIP()
    {
		return m_objWebRTC.GetNextListenIP();

	}

	public string BuildWebSocketURL()
    {
		return m_objWebRTC.BuildWebSocketURL();

	}

	public bool RegisterWebSocketIP()
    {
		return m_objWebRTC.RegisterWebSocketIP();

	}

	/// <summary>
	/// The main window passes 40000–44000 and 46000–50000 as the two ranges.
	/// </summary>
	public bool SetListenPortRangeRTP(int nPortMinWebRTC, int nPortMaxWebRTC, int nPortMinSIP, int nPortMaxSIP)
    {
		return m_objWebRTC.SetListenPortRangeRTP(nPortMinWebRTC, nPortMaxWebRTC, nPortMinSIP, nPortMaxSIP);
	}

	public bool DiagnosticLog(bool bEnable)
    {
		return m_objWebRTC.DiagnosticLog(bEnable);
	}

	public bool AddNetworkRouteWebRTC(string sAssignedIP, string sRouterIP)
    {
		return m_objWebRTC.AddNetworkRouteWebRTC(sAssignedIP, sRouterIP);
	}

	public bool AdjustVideoFlowMode(int nModeType)
	{
		return m_objWebRTC.AdjustVideoFlowMode(nModeType);
	}

	////////////////////////////////////////////////////////////////////////////////
	protected virtual void OnZalvinorErrorMsg(string sFuncName, string sErrorMsg, int nErrorCode)
	{

	}
}
