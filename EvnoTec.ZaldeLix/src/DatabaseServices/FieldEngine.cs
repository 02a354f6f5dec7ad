/*
 * Wraps the native field engine. Global wraps the pointer from the native global accessor on every
 * read with autoDelete false, so each read gives a new wrapper around the same native object.
 * GetEvaluatorLoader wraps the native loader at the given index; GetEvaluator and FindEvaluator
 * return null in this class.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Runtime.Remoting;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("OdFdFieldEngine")]
  public class FieldEngine : RXObject
  {
    internal FieldEngine(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcFdFieldEngine* GetUnmanagedObject()
    {
      return this == null ? null : (ZcFdFieldEngine*) UnmanagedObject.ToPointer();
    }

    public virtual unsafe FieldEvaluatorLoader GetEvaluatorLoader(int inputIndex) => new FieldEvaluatorLoaderImp(Module1.pgp(this.GetUnmanagedObject(), inputIndex));

    public virtual FieldEvaluator GetEvaluator(string pszEvalId) => null;

    public virtual FieldEvaluator FindEvaluator(Field pField, ref string pszEvalId)
    {
      return null;
    }

    public static unsafe FieldEngine Global => new FieldEngine(new IntPtr((void*) Module1.zcdbGetFieldEngine()), false);
  }
}
