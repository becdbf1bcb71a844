/*
 * Wraps the current user's registry: the constructor opens or creates a fixed root key, and
 * string, DWORD and Boolean values are read and written in named subkeys beneath it. Setters
 * create the subkey if needed, getters open it read-only, and both close the subkey they opened.
 * Callers must call Close to release the root handle. After Close, CreateKey and OpenKey return
 * null, so setters return false and getters fall back to their defaults.
 */
using System;
using Microsoft.Win32;

namespace ServerWebRTC
{
	///////////////////////////////////////////////////////////////////////////////////
    class cStoreRegistry
	{
#region GLOBAL_MEMBER_VARIABLES
		/// <summary>
		/// Root under HKEY_CURRENT_USER; every subkey name passed to this class is relative to it.
		/// </summary>
		private const string REGISTRY_ROOT_PATH = "SOFTWARE\\ZalvinorServeWebRTC";

		RegistryKey m_hKey;
#endregion ///////////////////////////////////////////////////////////////////////////

		public cStoreRegistry()
		{
			Open();
		}

		//-------------------------------------------------------------------------------
		#region REGISTRY_GENERAL
		private void Open()
		{
			// The guard stops a second Open from replacing, and so leaking, the existing handle.
			if (m_hKey != null)
			{
				return;
			}

			// CreateSubKey opens the key writable and creates it if it is absent, so the
			// constructor works on a first run.
			m_hKey = Registry.CurrentUser.CreateSubKey( REGISTRY_ROOT_PATH );
		}

		public void Close()
		{
			if (m_hKey != null)
			{
				m_hKey.Close();
				m_hKey = null;
			}
		}

		private RegistryKey CreateKey( string sKeyName)
		{
			if (m_hKey == null)
			{
				return null;
			}
			// An empty name returns null instead of the root, so values are never read or written
			// directly on the root key.
			if (sKeyName.Length==0)
			{
				return null;
			}

			return m_hKey.CreateSubKey( sKeyName );
		}

		private RegistryKey OpenKey( string sKeyName, bool bWritable )
		{
			if (m_hKey == null)
			{
				return null;
			}
			if (sKeyName.Length==0)
			{
				return null;
			}

			// Returns null when the subkey does not exist; the getters then use their defaults.
			return m_hKey.OpenSubKey( sKeyName, bWritable );
		}

		///////////////////////////////////////////////////////////////////////

		public bool SetTEXT( string sKeyName, string sValueName, string sValueData )
		{
			if (sValueName.Length==0)
			{
				return false;
			}

			// For example, "MainInfo\\" creates SOFTWARE\\ZalvinorServeWebRTC\\MainInfo if it is
			// missing.
			RegistryKey hKey = CreateKey( sKeyName );
			if (hKey == null)
			{
				return false;
			}

			//----------------------------------------------------
			hKey.SetValue(sValueName, sValueData, RegistryValueKind.String );
			hKey.Close();

			return true;
		}

		public bool SetINT( string sKeyName, string sValueName, int nValueData )
		{
			if (sValueName.Length==0)
			{
				return false;
			}

			RegistryKey hKey = CreateKey( sKeyName );
			if (hKey == null)
			{
				return false;
			}

			//----------------------------------------------------
			//RegistryValueKind.DWord == 32 bit
			hKey.SetValue(sValueName, nValueData, RegistryValueKind.DWord );
			hKey.Close();

			return true;
		}


		public bool SetBOOL( string sKeyName, string sValueName, bool bValueData )
		{
			//store Boolean as DWORD (32 bit)
			int nValueData = bValueData ? 1 : 0;

			// true is stored as 1 and false as 0.
			return SetINT(sKeyName, sValueName, nValueData);
		}

		//-------------------------------------------------------------------------------

		public void GetTEXT(string sKeyName, string sValueName, ref string sValueData, string sValueDefault)
		{
			if (sValueName.Length==0)
			{
				sValueData = sValueDefault;
				return;
			}

			RegistryKey hKey = OpenKey( sKeyName, false);
			if (hKey == null)
			{
				sValueData = sValueDefault;
				return;
			}

			//----------------------------------------------------
			sValueData = (string)hKey.GetValue(sValueName, sValueDefault);
			hKey.Close();
		}

		public bool GetINT(string sKeyName, string sValueName, ref int nValueData, int nValueDefault)
		{
			// The default is assigned first, so every false return leaves the output holding the
			// default.
			nValueData = nValueDefault;
			if (sValueName.Length==0)
			{
				return false;
			}

			RegistryKey hKey = OpenKey( sKeyName, false);
			if (hKey == null)
			{
				return false;
			}

			//----------------------------------------------------
			nValueData = (int)hKey.GetValue(sValueName, nValueDefault);
			hKey.Close();

			return true;
		}

		public void GetBOOL(string sKeyName, string sValueName, ref bool bValueData, bool bValueDefault)
		{
			//store Boolean as DWORD (32 bit)
			int nValueData=0;
			int nValueDefault = bValueDefault ? 1 : 0;

			//----------------------------------------------------
			if (!GetINT( sKeyName, sValueName, ref nValueData, nValueDefault))
			{
				bValueData = bValueDefault;
				return;
			}
			// Any nonzero DWORD reads as true, not only 1.
			if (nValueData == 0)
			{
				bValueData = false;
				return;
			}
			bValueData = true;
		}


		//-------------------------------------------------------------------------------
		public void DeleteSubKey( string sKeyName )
		{
			if (sKeyName.Length==0)
			{
				return;
			}

			// Deletes the subkey and everything beneath it; because the second argument is false,
			// a missing subkey is ignored.
			m_hKey.DeleteSubKeyTree(sKeyName, false);
		}

		//-------------------------------------------------------------------------------
		public bool DeleteValue(string sKeyRootName, string sValueName)
		{
			if (sValueName.Length == 0)
            {
				return false;
			}

			// Opened writable because deleting a value needs write access.
			RegistryKey hKey = OpenKey( sKeyRootName, true);
			if (hKey == null)
			{
				return false;
			}

			//----------------------------------------------------
			hKey.DeleteValue(sValueName, false);
			hKey.Close();
			return true;
		}

		/// <summary>
		/// Names are appended to the caller's list without clearing it, so repeated calls
		/// accumulate.
		/// </summary>
		public bool EnumSubKeys(string sKeyRootName, ref System.Collections.ArrayList objList)
		{
			RegistryKey hKey = OpenKey( sKeyRootName, false);
			if (hKey == null)
			{
				return false;
			}
			
			string[] sKeys = hKey.GetSubKeyNames();
			for (int n=0; n < sKeys.Length; n++)
			{
				objList.Add( sKeys[n] );
			}
			hKey.Close();

			return true;
		}
        #endregion ///////////////////////////////////////////////////////////////////

        /// <summary>
        /// Tests only that the subkey opens read-only; an empty name or a closed root gives false.
        /// </summary>
        public bool IsKeyExist(string sKeyName)
		{
			RegistryKey hKey = OpenKey( sKeyName, false);
			if (hKey == null)
			{
				return false;
			}

			hKey.Close();
			return true;
		}
    }
}
