/*
 * Plain property bag for one graphics card's certification record, holding five strings and four
 * integers. Each setter stores its value as given and each getter returns it unchanged, with no
 * validation and no links between properties.
 */
namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	/// <summary>
	/// Until a caller sets them, a new instance holds null for every string property and 0 for
	/// every integer property.
	/// </summary>
	public sealed class CertificationData
	{
		private string cardName;

		private string driverVersion;

		private string productDriverURL;

		private string tuningDate;

		/// <summary>
		/// Kept as one string; nothing here splits or parses its contents.
		/// </summary>
		private string failedDevices;

		private int hardwareFeatureLevel;

		private int softwareFeatureLevel;

		private int certificationStatus;

		private int hardwareID;

		public int HardwareID
		{
			get
			{
				return hardwareID;
			}
			set
			{
				hardwareID = value;
			}
		}

		public int CertificationStatus
		{
			get
			{
				return certificationStatus;
			}
			set
			{
				certificationStatus = value;
			}
		}

		public int SoftwareFeatureLevel
		{
			get
			{
				return softwareFeatureLevel;
			}
			set
			{
				softwareFeatureLevel = value;
			}
		}

		public int HardwareFeatureLevel
		{
			get
			{
				return hardwareFeatureLevel;
			}
			set
			{
				hardwareFeatureLevel = value;
			}
		}

		public string FailedDevices
		{
			get
			{
				return failedDevices;
			}
			set
			{
				failedDevices = value;
			}
		}

		public string TuningDate
		{
			get
			{
				return tuningDate;
			}
			set
			{
				tuningDate = value;
			}
		}

		public string ProductDriverURL
		{
			get
			{
				return productDriverURL;
			}
			set
			{
				productDriverURL = value;
			}
		}

		public string DriverVersion
		{
			get
			{
				return driverVersion;
			}
			set
			{
				driverVersion = value;
			}
		}

		public string CardName
		{
			get
			{
				return cardName;
			}
			set
			{
				cardName = value;
			}
		}
	}
}
