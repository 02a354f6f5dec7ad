/*
 * Device subclass that only forwards the native pointer and auto-delete flag to the Device
 * constructor.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsSystem
{
    public class ImpDevice : Device
    {
       protected internal ImpDevice(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        
        {
        }
    }

}
