/*
 * Managed wrapper for a native OLE frame entity, whose one property forwards reads and writes to
 * native calls through the typed pointer from GetUnmanagedObject.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<Ole2Frame>))]
    [Wrapper("ZcDbOle2Frame")]
    public class Ole2Frame : Entity
    {
        internal unsafe ZcDbOle2Frame* GetUnmanagedObject()
        {
            if (null == this)
                return null;

            System.IntPtr ptr = UnmanagedObject;
            return (ZcDbOle2Frame*)ptr.ToPointer();
        }

        #region Wrapper framework code != referenced outside wrapper framework
        internal Ole2Frame(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        #endregion
        #region Constants
        /// <summary>
        /// Kinds of OLE item, numbered from 1, so no member has the value 0.
        /// </summary>
        public enum ItemType
        {
            Link = 1,
            Embedded = 2,
            Static = 3
        }

        #endregion

        #region Properties
        /// <summary>
        /// Exposes a native boolean as a byte: the getter yields 1 for true and 0 for false, and
        /// the setter treats any nonzero value as true, so assigning 5 and reading back gives 1.
        /// </summary>
        public unsafe byte AutoOutputQuality
        {
            get
            {
                bool val = false;
                val =
                    NativeMethods.Ole2FrameGetAutoOutputQuality(GetUnmanagedObject())
                ;
                return (byte)(val ? 1 : 0);
            }
            set
            {
                bool val = System.Convert.ToBoolean(value);
                // The native status is converted to int and passed to Interop.Check.
                Interop.Check(
                    (int)NativeMethods.Ole2FrameSetAutoOutputQuality(GetUnmanagedObject(), val)
                );
            }
        }


        #endregion
        #region Methods
        #endregion


        #region Overriden methods
        #endregion

    }
}
