/*
 * Abstract base for overrules, plus static helpers that register them on native classes.
 * AddOverrule and RemoveOverrule attach or detach an overrule's native object on a target class,
 * HasOverrule asks whether a subject has an overrule for a class, and Overruling reads or sets the
 * global dispatch flag. Each static helper that takes objects checks both of them for null before
 * calling native code. Subclasses must supply all five filter setters, and IsApplicable returns
 * true for every subject unless overridden.
 */
namespace EvnoTec.ZaldeLix.Runtime
{
  using System;
  using System.Runtime.InteropServices;
  using EvnoTec.ZaldeLix.DatabaseServices;

  /// <summary>Exposes functionality for defining and managing Overrule classes.</summary>
  [Wrapper("ZcRxOverrule")]
  public abstract class Overrule : RXObject
  {
    public abstract void SetCustomFilter();

    public abstract void SetExtensionDictionaryEntryFilter(string entryName);

    public abstract void SetIdFilter(ObjectId[] ids);

    public abstract void SetNoFilter();

    public abstract void SetXDataFilter(string registeredApplicationName);

    internal Overrule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcRxOverrule* GetUnmanagedObject() => this == null ? null : (ZcRxOverrule*) this.UnmanagedObject.ToPointer();

    public static unsafe void AddOverrule(
      RXClass targetClass,
      Overrule overrule,
      [MarshalAs(UnmanagedType.U1)] bool bAtLast)
    {
      if (targetClass == null || overrule == null)
        throw new ArgumentNullException();
      // bAtLast is passed through unchanged to the native registration call.
      Module1.uei(targetClass.GetUnmanagedObject(), overrule.GetUnmanagedObject(), bAtLast);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool HasOverrule(RXObject overruledSubject, RXClass targetClass)
    {
      if (targetClass == null || overruledSubject == null)
        throw new ArgumentNullException();
      return Module1.ueh(overruledSubject.GetUnmanagedObject(), targetClass.GetUnmanagedObject());
    }

    public static unsafe void RemoveOverrule(RXClass targetClass, Overrule overrule)
    {
      if (targetClass == null || overrule == null)
        throw new ArgumentNullException();
      // Unlike AddOverrule, removal turns any status other than OK into the library's Exception
      // carrying that status.
      ErrorStatus errorStatus = (ErrorStatus) Module1.ueg(targetClass.GetUnmanagedObject(), overrule.GetUnmanagedObject());
      if (errorStatus != ErrorStatus.OK)
        throw new Exception(errorStatus);
    }

    /// <summary>Gets and sets whether the Dispatcher is enabled or not.</summary>
    public static bool Overruling
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get => Module1.uef();
      [param: MarshalAs(UnmanagedType.U1)]
      set => Module1.uee(value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsApplicable(RXObject overruledSubject) => true;
  }
}
