/*
 * Adds abstract material settings to MaterialTraits, among them color bleed, final gather, global
 * illumination, luminance, normal map and two-sided rendering, and reads the base pointer as a
 * ZcGiMaterialTraits2. The sealed implementation overrides NormalMap so that every get returns a
 * newly constructed default component and every set is discarded.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("AcGiMaterialTraits2")]
	public abstract class MaterialTraits2 : MaterialTraits
	{
		public abstract double ColorBleedScale
		{
			get;
			set;
		}

		unsafe internal ZcGiMaterialTraits2* GetImpObj()
		{
			return (ZcGiMaterialTraits2*)base.GetImpObj();
		}

		public abstract FinalGatherMode FinalGather
		{
			get;
			set;
		}

		public abstract GlobalIlluminationMode GlobalIllumination
		{
			get;
			set;
		}

		public abstract double IndirectBumpScale
		{
			get;
			set;
		}

		public abstract double Luminance
		{
			get;
			set;
		}

		public abstract LuminanceMode LuminanceMode
		{
			get;
			set;
		}

		public abstract MaterialNormalMapComponent NormalMap
		{
			get;
			set;
		}

		public abstract double ReflectanceScale
		{
			get;
			set;
		}

		public abstract double TransmittanceScale
		{
			get;
			set;
		}

		public abstract bool TwoSided
		{
			get;
			set;
		}

		protected internal MaterialTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

	}

	internal sealed partial class ImpMaterialTraits2 : MaterialTraits2
	{
		public override MaterialNormalMapComponent NormalMap
		{
			get
			{
				// Because a new value is made on every read, changes made to a returned component
				// do not carry over to later reads.
				return new MaterialNormalMapComponent();
			}
			set
			{ }
		}

		public ImpMaterialTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
