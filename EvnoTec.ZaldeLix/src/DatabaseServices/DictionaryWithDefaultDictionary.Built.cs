/*
 * Declares the DictionaryWithDefault wrapper, a DBDictionary whose GetImpObj returns the base
 * class's native pointer as the default-dictionary type.
 */
using System;
using System.Reflection;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Implements a CAD Database DictionaryWithDefault object.
  /// </summary>

  [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbDictionaryWithDefault")]
  [DefaultMember("Item")]
  public class DictionaryWithDefaultDictionary : DBDictionary
  {
    /// <summary>
    /// Hides the base GetImpObj and casts the same pointer to the more specific type.
    /// </summary>
    internal new unsafe ZcDbDictionaryWithDefault* GetImpObj()
    {
      return (ZcDbDictionaryWithDefault*)base.GetImpObj();
    }

    protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, 
                                                       bool autoDelete)
        : 
        base(unmanagedPointer, autoDelete) 
    {
      
    }
  }
}
