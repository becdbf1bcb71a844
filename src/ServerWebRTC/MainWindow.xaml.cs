/*
 * Main window that owns one server wrapper, turns it on and off from a single button, and shows
 * the server's error events in message boxes. Starting makes the wrapper load the stored key,
 * listen on port 8080, set the RTP port ranges and register the WebSocket IP. Stopping calls
 * UnInitialize.
 */
using System.Windows;

namespace ServerWebRTC
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Decides what the start button does next; it becomes true only after Initialize succeeds.
		/// </summary>
		private bool m_bServerStarted = false;

		private cZalvinorServerWebRTCEx m_objServerWebRTC;
		private KeyWindow m_hWindow;

		public MainWindow()
		{
			InitializeComponent();

			m_objServerWebRTC = new cZalvinorServerWebRTCEx();
			// Set before any server call because the wrapper's error override calls back through
			// this field.
			m_objServerWebRTC.m_objMainWnd = this;
		}

		private void MainForm_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void BtnStartServer_Click(object sender, System.EventArgs e)
		{
			if (m_bServerStarted)
			{
				BtnStartServer.Content = "Start ZalvinorServerWebRTC";
				m_bServerStarted = false;
				m_objServerWebRTC.UnInitialize();
				return;
			}

			// Empty IP, certificate and path are passed as they stand; on failure the flag stays
			// false, so the next click tries again.
			if (!m_objServerWebRTC.Initialize("", 8080, "", ""))
			{
				MessageBox.Show("Unable to start the server WebRTC. " + m_objServerWebRTC.GetZalvinorErrorMsg(), "VelveRo SIP SDK", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return;
			}

			//additional configuration - optional
			m_objServerWebRTC.SetListenPortRangeRTP(40000, 44000, 46000, 50000);

			//optional - register the WebSocket IP to Redirect DNS-WebSocket
			//server behind NAT
			m_objServerWebRTC.RegisterWebSocketIP();

			// update Start button
			BtnStartServer.Content = "Stop ZalvinorServerWebRTC";
			m_bServerStarted = true;
		}

		private void BtnCopyUrlDemo_Click(object sender, RoutedEventArgs e)
		{
			Clipboard.SetText(EditDemoURL.Text);
		}

		/// <summary>
		/// Runs on each server error event forwarded by the wrapper, showing only the message text.
		/// </summary>
		public void OnZalvinorErrorMsg(string sFuncName, string sErrorMsg, int nErrorCode)
		{
			MessageBox.Show(sErrorMsg, "VelveRo SIP SDK", MessageBoxButton.OK, MessageBoxImage.Exclamation);
		}

		private void BtnAddLicenseKey_Click(object sender, RoutedEventArgs e)
		{
            // show Server Key (License Key) Form
            m_hWindow = new KeyWindow();
            m_hWindow.Show();
		}
	}
}
