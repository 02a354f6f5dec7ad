/*
 * Wraps a native graphics configuration object and defines DriverInfo, an immutable description of
 * a display driver. Only construction, the Create factory and the raw pointer accessor do any
 * work. Every driver property and every feature-mode, registry and restore method throws
 * NotSupportedException, so callers must catch that exception or avoid these members.
 */
using System;

using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	public struct DriverInfo
	{
		internal bool m_hardwareAccelerated;

		internal string m_path;

		internal string m_driver;

		public bool HardwareAccelerated => m_hardwareAccelerated;

		public string Path => m_path;

		public string Driver => m_driver;

		/// <summary>
		/// This two-argument form marks the driver as hardware accelerated; a software driver needs
		/// the three-argument form, for example new DriverInfo(false, path, driver).
		/// </summary>
		public DriverInfo(string path, string driver)
		{
			m_hardwareAccelerated = true;
			m_path = path;
			m_driver = driver;
		}

		public DriverInfo(bool hardwareAccelerated, string path, string driver)
		{
			m_hardwareAccelerated = hardwareAccelerated;
			m_path = path;
			m_driver = driver;
		}
	}

	[Wrapper("ZcGsConfig")]
	public class Configuration : DisposableWrapper
	{
		public DriverInfo DefaultHardwareAcceleratedDriver => throw new NotSupportedException();

		public DriverInfo HardwareAcceleratedDriver
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public DriverInfo CurrentDisplayDriver => throw new NotSupportedException();

		public string DriverSearchPath
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public string DriverName => throw new NotSupportedException();

		/// <summary>
		/// Reinterprets the base wrapper's pointer as the native type; a zero IntPtr comes back as
		/// a null pointer.
		/// </summary>
		internal unsafe ZcGsConfig* GetUnmanagedObject()
		{
			return (ZcGsConfig*)UnmanagedObject.ToPointer();
		}

		protected internal Configuration(IntPtr unmanagedObjPtr, bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// Does the same as the constructor, which is protected internal, so code outside the
		/// assembly creates the wrapper through this factory.
		/// </summary>
		public static Configuration Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			return new Configuration(unmanagedPointer, autoDelete);
		}

		public FeatureModeType GetFeatureMode()
		{
			throw new NotSupportedException();
		}

		public int GetFeatureModeAvailable()
		{
			throw new NotSupportedException();
		}

		public int GetFeatureUsedVal(UniqueString feature)
		{
			throw new NotSupportedException();
		}

		public bool IsInConfiguring()
		{
			throw new NotSupportedException();
		}

		public void Restore()
		{
			throw new NotSupportedException();
		}

		public void SaveToRegistry()
		{
			throw new NotSupportedException();
		}

		public void SetFeatureMode(FeatureModeType type)
		{
			throw new NotSupportedException();
		}

		public void SetFeatureUsedVal(UniqueString feature, int value)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The body is empty, so this class releases nothing itself when the native object is
		/// deleted.
		/// </summary>
		protected override void DeleteUnmanagedObject()
		{
		}
	}
}
