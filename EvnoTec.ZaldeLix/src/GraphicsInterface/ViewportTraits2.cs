/*
 * Adds an abstract tone operator setting to ViewportTraits and reads the base native pointer as a
 * ZcGiViewportTraits2. The internal implementation returns null for ToneOperatorParameters and a
 * new default Transparency on every read, discards assignments to both, and rejects layer flags.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("AcGiViewportTraits2")]
	public abstract class ViewportTraits2 : ViewportTraits
	{
		unsafe internal ZcGiViewportTraits2* GetImpObj()
		{
			return (ZcGiViewportTraits2*)base.GetImpObj();
		}

		public abstract ToneOperatorParameters ToneOperatorParameters
		{
			get;
			set;
		}

		protected internal ViewportTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

	}

	internal sealed class ImpViewportTraits2 : ViewportTraits2
	{
		protected sealed override void SetLayerFlags(DrawableTraits.LayerFlags flags)
		{
			// Any call that sets layer flags on this implementation throws NotSupportedException.
			throw new NotSupportedException();
		}

		public override ToneOperatorParameters ToneOperatorParameters
		{
			get
			{
				return null;
			}
			set
			{ }
		}

		public override Transparency Transparency
		{
			get
			{
				return new Transparency();
			}
			set
			{ }
		}

		public ImpViewportTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
