using System;

using ZalvaVia.Device;
using ZalvaVia.File;

namespace ZalvaVia
{
	/// <summary>
	/// The device key in the device collection, concatenated by the combination of 
	/// device id and the corresponding static path of the device
	/// </summary>
	public class DeviceKey
	{
		#region Member Variables

		private string m_devID;
		private string m_devPath;

		public DeviceKey(string id, string path)
		{
			// An empty ID is rejected. A null path is stored as empty.
			if (string.IsNullOrEmpty(id)) throw new Exception("null device id");

			m_devID = id;
			m_devPath = path == null ? string.Empty : path;
		}

		public DeviceKey(IStorageDevice dev)
		{
			if (dev == null || string.IsNullOrEmpty(dev.ID)) throw new Exception("null device id");

			m_devID = dev.ID;
			// Unlike the string constructor, this copies dev.Path unchanged, including null.
			// KeyString treats null and empty alike.
			m_devPath = dev.Path;
		}
		
		#region Properties

		public string ID
		{
			get { return m_devID; }
		}

		public string Path
		{
			get { return m_devPath; }
		}

		public string KeyString
		{
			// Plain concatenation: ID "a" with path "bc" equals ID "ab" with path "c".
			get { return ID + Path; }
		}

		public static bool IsSameKey(DeviceKey key1, DeviceKey key2)
		{
			if (key1 == null)
			{
				if (key2 == null) return true;
				return false;
			}
			if (key2 == null) return false;
			if (ReferenceEquals(key1, key2)) return true;
			// Comparison ignores case under the current culture.
			return key1.KeyString.Equals(key2.KeyString, StringComparison.CurrentCultureIgnoreCase);
		}

		#endregion

		#endregion
	}
}
