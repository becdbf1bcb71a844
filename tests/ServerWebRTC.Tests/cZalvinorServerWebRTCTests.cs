/*
 * Runs the server wrapper's start sequence with a subclass that records every error callback by
 * function name. The test checks that setting the stored key fails and reports through the
 * callback, and that Initialize then fails with an error message.
 */
using System.Collections.Generic;
using Xunit;

namespace ServerWebRTC.Tests
{
	//////////////////////////////////////////////////////////////////////////////////
	[Collection("Registry")]
	public class cZalvinorServerWebRTCTests
	{
		/// <summary>
		/// Records the error callbacks, as cZalvinorServerWebRTCEx hands them to MainWindow.
		/// </summary>
		private class cZalvinorServerWebRTCRecorder : cZalvinorServerWebRTC
		{
			public List<string> m_objFuncNames = new List<string>();

			/// <summary>
			/// The override only collects function names, so the test can check both which calls
			/// reported and how many did.
			/// </summary>
			protected override void OnZalvinorErrorMsg(string sFuncName, string sErrorMsg, int nErrorCode)
			{
				m_objFuncNames.Add(sFuncName);
			}
		}

		[Fact]
		public void Start_RefusesTheStoredKeyAndReportsWhyItCannotStart()
		{
			cZalvinorServerWebRTCRecorder objServerWebRTC = new cZalvinorServerWebRTCRecorder();

			Assert.False(objServerWebRTC.SetLicenceKey(cStoreInfo.GetServerKey()));
			// The list must hold exactly one entry, so the refused key fires the callback once.
			Assert.Equal(new List<string> { "SetLicenceKey" }, objServerWebRTC.m_objFuncNames);

			Assert.False(objServerWebRTC.Initialize("", 8080, "", ""));
			// The test checks only that some message is set, not what it says.
			Assert.NotEqual("", objServerWebRTC.GetZalvinorErrorMsg());
		}
	}
}
