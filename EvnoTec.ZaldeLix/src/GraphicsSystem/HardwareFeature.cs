namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	/// <summary>
	/// Hardware feature codes. The values run 0 to 4, then jump to 10 for HardwareFeatures.
	/// </summary>
	[EvnoTec.ZaldeLix.Runtime.Wrapper("AcGsConfig::GsHwFeature")]
	public enum HardwareFeature
	{
		/// <summary>Hardware shadows.</summary>
		HardwareShadows = 4, 
		/// <summary>Gooch hardware.</summary>
		HardwareGooch = 3, 
		/// <summary>Accelerated geometry hardware.</summary>
		HardwareGeometryAcceleration = 1, 
		/// <summary>Hardware features.</summary>
		HardwareFeatures = 10, 
		/// <summary>Hardware antialiasing.</summary>
		HardwareAntiAliasing = 2, 
		/// <summary>Hardware acceleration.</summary>
		HardwareAcceleration = 0
	}
}
