/*
 * Defines a contract for supplying property descriptors for any given object instance.
 */
using System.ComponentModel;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.ComponentModel
{
  public interface IPropertyProvider
  {
    PropertyDescriptorCollection GetProperties(object instance);
  }
}
