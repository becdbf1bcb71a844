/*
 * Stores the server key under the MainInfo subkey of the app's registry root and puts the trial
 * key in place whenever the value is empty.
 */
namespace ServerWebRTC
{
	//////////////////////////////////////////////////////////////////////////////////
    class cStoreInfo
    {
		private const string MAIN_INFO_ROOT_PATH = "MainInfo\\";

		public static bool SetServerKey(string sServerKey)
        {
			// An empty key is replaced so that a blank value is never written; the method returns
			// true even if SetTEXT reports failure.
			if (sServerKey.Length == 0)
            {
				sServerKey = "TRIAL-LICENSE-KEY";
            }
			string sKeyName = MAIN_INFO_ROOT_PATH;
			cStoreRegistry objRegistry = new cStoreRegistry();
			objRegistry.SetTEXT(sKeyName, "ServerKey", sServerKey);
			objRegistry.Close();
			return true;
		}
		public static string GetServerKey()
		{
			string sKeyName = MAIN_INFO_ROOT_PATH;
			string sValueData = "";
			cStoreRegistry objRegistry = new cStoreRegistry();
			objRegistry.GetTEXT(sKeyName, "ServerKey", ref sValueData, "TRIAL-LICENSE-KEY");
			objRegistry.Close();
			if (sValueData.Length == 0)
            {
				sValueData = "TRIAL-LICENSE-KEY";
				// Writes the trial key back so later reads find it stored.
				SetServerKey("TRIAL-LICENSE-KEY");
            }
			return sValueData;
		}
	}
}
