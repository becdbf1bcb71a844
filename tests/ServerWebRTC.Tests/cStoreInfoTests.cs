/*
 * Checks that cStoreInfo keeps the last server key it was given and gives back the trial key when
 * the stored key is empty or absent. The "Registry" collection stops xUnit from running these
 * tests in parallel with the other test classes that share the registry.
 */
using Xunit;

namespace ServerWebRTC.Tests
{
	//////////////////////////////////////////////////////////////////////////////////
	[Collection("Registry")]
	public class cStoreInfoTests
	{
		/// <summary>
		/// Registry path where cStoreInfo keeps the "ServerKey" value; the second test writes to it
		/// directly through cStoreRegistry.
		/// </summary>
		private const string MAIN_INFO_ROOT_PATH = "MainInfo\\";

		[Fact]
		public void SetServerKey_StoresTheLastKeyAndTheTrialKeyForAnEmptyOne()
		{
			cStoreInfo.SetServerKey("KEY-ONE");
			cStoreInfo.SetServerKey("KEY-TWO");
			Assert.Equal("KEY-TWO", cStoreInfo.GetServerKey());

			cStoreInfo.SetServerKey("");
			Assert.Equal("TRIAL-LICENSE-KEY", cStoreInfo.GetServerKey());
		}

		[Fact]
		public void GetServerKey_FallsBackToTheTrialKey()
		{
			cStoreRegistry objRegistry = new cStoreRegistry();
			objRegistry.SetTEXT(MAIN_INFO_ROOT_PATH, "ServerKey", "");
			objRegistry.Close();
			Assert.Equal("TRIAL-LICENSE-KEY", cStoreInfo.GetServerKey());
			// Reading the value again after GetServerKey shows that the trial key is written back
			// to the registry as well as returned.
			string sValueData = "";
			objRegistry = new cStoreRegistry();
			objRegistry.GetTEXT(MAIN_INFO_ROOT_PATH, "ServerKey", ref sValueData, "");
			Assert.Equal("TRIAL-LICENSE-KEY", sValueData);

			objRegistry.DeleteValue(MAIN_INFO_ROOT_PATH, "ServerKey");
			objRegistry.Close();
			Assert.Equal("TRIAL-LICENSE-KEY", cStoreInfo.GetServerKey());
		}
	}
}
