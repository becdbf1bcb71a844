/*
 * Window that fills its key box from cStoreInfo when it opens, saves edits back through
 * cStoreInfo, and copies the key URL text to the clipboard.
 */
using System.Windows;

namespace ServerWebRTC
{
	/// <summary>
	/// Interaction logic for KeyWindow.xaml
	/// </summary>
	public partial class KeyWindow : Window
	{
		public KeyWindow()
		{
			InitializeComponent();
			// GetServerKey never hands back an empty key: a missing or blank stored value becomes
			// the trial key, which is also written back.
			string sServerKey = cStoreInfo.GetServerKey();
			EditServerKey.Text = sServerKey;
		}

		private void BtnCopyUrlKey_Click(object sender, RoutedEventArgs e)
		{
			Clipboard.SetText(EditKeyURL.Text);
		}

		private void BtnServerKeyWebRTC_Click(object sender, RoutedEventArgs e)
		{
			// An empty box is saved as the trial key, and the message below still reports success.
			cStoreInfo.SetServerKey(EditServerKey.Text);
			MessageBox.Show("Server Key added successfully!", "VelveRo SIP SDK", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
    }
}
