/*
 * Wraps native tone operator parameters and provides a factory that maps a zero native pointer to
 * null instead of a wrapper.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System;
    using EvnoTec.ZaldeLix.Colors;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGiToneOperatorParameters")]
    public class ToneOperatorParameters : RXObject
    {
      unsafe internal ZcGiToneOperatorParameters* GetUnmanagedObject()
      {
        if (null == this)
        {
          return (ZcGiToneOperatorParameters*)((IntPtr)0);
        }
        else
        {
          return (ZcGiToneOperatorParameters*)UnmanagedObject.ToPointer();
        }
      }

      /// <summary>
      /// A zero pointer yields null, so callers must check the result; any other pointer gets a new
      /// wrapper that carries the given autoDelete flag.
      /// </summary>
      internal static ToneOperatorParameters Create(
        IntPtr unmanagedPointer,
        bool autoDelete)
      {
        ToneOperatorParameters retVal;
        if (IntPtr.Zero == unmanagedPointer)
        {
          retVal = null;
        }
        else
        {
          retVal = new ToneOperatorParameters(unmanagedPointer, autoDelete);
        }
        return retVal;
      }

      protected internal ToneOperatorParameters(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
      {
      }
    }
}
