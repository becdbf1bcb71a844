/*
 * Round-trips values through cStoreRegistry under a throwaway root key. It covers the defaults
 * given for missing keys and empty value names, subkey enumeration, and deletion. xUnit builds a
 * new instance for each test and calls Dispose afterwards, so every test begins with no test root
 * key.
 */
using System;
using System.Collections;
using Xunit;

namespace ServerWebRTC.Tests
{
	//////////////////////////////////////////////////////////////////////////////////
	[Collection("Registry")]
	public class cStoreRegistryTests : IDisposable
	{
		private const string TEST_ROOT_PATH = "ServerWebRTCTests";
		private const string TEST_KEY_PATH = TEST_ROOT_PATH + "\\values";

		private cStoreRegistry m_objRegistry = new cStoreRegistry();

		/// <summary>
		/// Deleting the root also removes the nested "values" key, whether or not the test created
		/// it.
		/// </summary>
		public void Dispose()
		{
			m_objRegistry.DeleteSubKey(TEST_ROOT_PATH);
			m_objRegistry.Close();
		}

		[Fact]
		public void StoredValues_RoundTripAndAnyNonzeroIntReadsAsTrue()
		{
			int nValueData = 0;
			bool bValueData = false;
			Assert.True(m_objRegistry.SetINT(TEST_KEY_PATH, "Count", 5));
			Assert.True(m_objRegistry.GetINT(TEST_KEY_PATH, "Count", ref nValueData, 0));
			Assert.Equal(5, nValueData);
			// The stored int 5 is read back through GetBOOL, which shows that any nonzero int is
			// taken as true.
			m_objRegistry.GetBOOL(TEST_KEY_PATH, "Count", ref bValueData, false);
			Assert.True(bValueData);
		}

		[Fact]
		public void MissingKeyOrEmptyValueName_GivesTheDefault()
		{
			int nValueData = 0;
			// A key that is missing makes GetINT return false and write the given default, 7, into
			// the ref argument.
			Assert.False(m_objRegistry.GetINT(TEST_ROOT_PATH + "\\Missing", "Count", ref nValueData, 7));
			Assert.Equal(7, nValueData);

			string sValueData = "";
			// SetTEXT refuses an empty value name, so the next read falls back to its default.
			Assert.False(m_objRegistry.SetTEXT(TEST_KEY_PATH, "", "text"));
			m_objRegistry.GetTEXT(TEST_KEY_PATH, "", ref sValueData, "default");
			Assert.Equal("default", sValueData);
		}

		[Fact]
		public void EnumSubKeys_AppendsToTheListGiven()
		{
			m_objRegistry.SetTEXT(TEST_KEY_PATH, "Name", "text");
			ArrayList objList = new ArrayList { "Kept" };
			// The list already holds "Kept", so the expected result shows that new subkey names
			// are appended, not written over the old ones.
			Assert.True(m_objRegistry.EnumSubKeys(TEST_ROOT_PATH, ref objList));
			Assert.Equal(new ArrayList { "Kept", "values" }, objList);
		}

		[Fact]
		public void DeleteValueAndDeleteSubKey_RemoveWhatWasStored()
		{
			string sValueData = "";
			m_objRegistry.SetTEXT(TEST_KEY_PATH, "Name", "text");
			Assert.True(m_objRegistry.DeleteValue(TEST_KEY_PATH, "Name"));
			m_objRegistry.GetTEXT(TEST_KEY_PATH, "Name", ref sValueData, "default");
			Assert.Equal("default", sValueData);

			// Deleting the root subkey takes its child key with it.
			m_objRegistry.DeleteSubKey(TEST_ROOT_PATH);
			Assert.False(m_objRegistry.IsKeyExist(TEST_KEY_PATH));
		}
	}
}
