#region Using Derivatives

using System;
using System.Collections.Generic;
using System.Linq;

using ZalvaVia.Device;
using ZalvaVia.File;

#endregion

namespace ZalvaVia
{
	/// <summary>
	///   Collection of storage devices. Provides the necessary interface to manipulate a series of storage device object
	/// </summary>
	public class DeviceCollection
	{
		#region Member Variables

		/// <summary>
		/// Keyed by device ID plus path, compared case-insensitively by DeviceKeyComparer.
		/// </summary>
		private Dictionary<DeviceKey, IStorageDevice> m_Devices;

		#endregion

		#region Constructors/Destructors

		public DeviceCollection()
		{
			m_Devices = new Dictionary<DeviceKey, IStorageDevice>(new DeviceKeyComparer());
		}

		#endregion

		#region Operations

		public int Count
		{
			get { return m_Devices.Count; }
		}

		public IEnumerable<IStorageDevice> Devices
		{
			get { return m_Devices.Values.ToArray(); }
		}

		/// <summary>
		///   Put a storage device object into the device collection
		/// </summary>
		/// <param name="newDev"> </param>
		/// <returns> </returns>
		public IStorageDevice AddNewDevice(IStorageDevice newDev, FileSystemEvent fileEventHandler)
		{
			// Returns null for a null device or a duplicate key, and only in those cases leaves
			// FileEventHandler unset. Otherwise returns the same instance.
			if (newDev == null) return null;
			DeviceKey key = new DeviceKey(newDev);
			// The ContainsKey check runs outside the lock, so two concurrent adds of one key can
			// both pass it and the second Dictionary.Add would throw.
			if (m_Devices.ContainsKey(key)) return null;
			lock (m_Devices) m_Devices.Add(key, newDev);
			newDev.FileEventHandler = fileEventHandler;
			return newDev;
		}

		/// <summary>
		///   Remove a specific storage device object out of the collection
		/// </summary>
		/// <param name="dev"> </param>
		public void RemoveDevice(IStorageDevice dev)
		{
			if (dev == null) return;
			DeviceKey key = new DeviceKey(dev);
			if (!m_Devices.ContainsKey(key)) return;
			lock (m_Devices) m_Devices.Remove(key);
		}

		public bool HasDevice(IStorageDevice dev)
		{
			if (dev == null) return false;
			DeviceKey key = new DeviceKey(dev);
			return m_Devices.ContainsKey(key);
		}

		public IStorageDevice FindDevice(string id, string path)
		{
			if (string.IsNullOrEmpty(id)) return null;
			// A null path becomes empty inside DeviceKey, so it matches a device whose path is
			// empty.
			DeviceKey key = new DeviceKey(id, path);
			if (m_Devices.ContainsKey(key)) return m_Devices[key];
			return null;
		}

		/// <summary>
		///   Search device by the device name. It is only available when the device object is a dynamic device
		/// </summary>
		/// <param name="devName"> device name, as Sharing name to search </param>
		/// <returns> </returns>
		public IStorageDevice GetDeviceByName(string devName)
		{
			if (string.IsNullOrEmpty(devName)) return null;
			// Linear scan that returns the first device whose Name matches, ignoring case under
			// the current culture.
			foreach (KeyValuePair<DeviceKey, IStorageDevice> pair in m_Devices)
			{
				if (pair.Value != null)
				{
					var name = pair.Value.Name;
					if (!(string.IsNullOrEmpty(name)))
					{
						if (devName.Equals(name, StringComparison.CurrentCultureIgnoreCase)) return pair.Value;
					}
				}
			}
			return null;
		}

		public void Clear()
		{
			if (m_Devices != null)
				m_Devices.Clear();
		}

		#endregion

		#region Nested Types

		/// <summary>
		///   describe how the Dictionary calculate key value, its member consider two DeviceKey is equal only when both the
		///   the member variable m_devID and m_devPath in the two objects is equal
		/// </summary>
		private class DeviceKeyComparer : IEqualityComparer<DeviceKey>
		{
			#region IEqualityComparer<DeviceKey> Members

			public bool Equals(DeviceKey key1, DeviceKey key2)
			{
				return DeviceKey.IsSameKey(key1, key2);
			}

			/// <summary>
			/// The hash ignores case like Equals, so keys that differ only in case land in one bucket.
			/// </summary>
			public int GetHashCode(DeviceKey key)
			{
				if (key == null) throw new Exception("null DeviceKey object");
				return StringComparer.CurrentCultureIgnoreCase.GetHashCode(key.KeyString);
			}

			#endregion
		}

		#endregion
	}
}
