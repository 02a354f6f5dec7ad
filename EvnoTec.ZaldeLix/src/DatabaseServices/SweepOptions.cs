/*
 * Wraps a native ZcDbSweepOptions, checks path and sweep entities against it, and supports
 * cloning. Clone builds a second native object from this one and wraps it with autoDelete set to
 * true. DeleteUnmanagedObject is the matching teardown: it runs Module1.pes and then
 * Module1.delete, using the same 8ul argument that Clone passes when allocating.
 */
using System;
using System.Runtime;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- SweepOptions.cs : Declaration of the SweepOptions
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbSweepOptions")]
    public partial class SweepOptions : DisposableWrapper, ICloneable
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal unsafe ZcDbSweepOptions* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbSweepOptions*)UnmanagedObject.ToPointer();
        }
        protected internal SweepOptions(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public unsafe void CheckPathCurve(Entity pathEnt, bool displayErrorMessages)
        {
            // The status from rsi is compared with OK, and any other status becomes a
            // Runtime.Exception that carries it as ErrorStatus.
            Zcad.ErrorStatus uRet = Module1.rsi(GetUnmanagedObject(), pathEnt.GetUnmanagedObject(), displayErrorMessages);
            if (uRet != Zcad.ErrorStatus.OK)
                throw new Runtime.Exception((ErrorStatus)uRet, "Failed CheckPathCurve");
        }

        public SweepOptionsCheckSweepCurveOut CheckSweepCurve(Entity sweepEnt, bool displayErrorMessages)
        {
            // Makes no native call here: the options object, the entity and the flag are passed to
            // a new SweepOptionsCheckSweepCurveOut, which is returned.
            return new SweepOptionsCheckSweepCurveOut(this, sweepEnt, displayErrorMessages);
        }

        public unsafe object Clone()
        {
            ZcDbSweepOptions* retval = (ZcDbSweepOptions*)Module1.@new(8ul);
            bool constructed = false;
            ZcDbSweepOptions* copy = null;
            try
            {
                if (retval != null)
                {
                    // pfl builds the copy in the block obtained from Module1.@new, using this
                    // object's native data. The constructed flag is set only after this step
                    // succeeds.
                    copy = Module1.pfl(retval, this.GetUnmanagedObject());
                }
                constructed = true;
            }
            finally
            {
                // If pfl throws, the flag is still false, so the raw block is returned to
                // Module1.delete instead of being lost. On success, the block belongs to the new
                // wrapper instead.
                if (!constructed)
                {
                    Module1.delete((void*)retval, 8ul);
                }
            }
            IntPtr point = new IntPtr((void*)copy);
            return new SweepOptions(point, true);
        }

        protected override unsafe sealed void DeleteUnmanagedObject()
        {
            ZcDbSweepOptions* value = this.GetUnmanagedObject();
            // The null check skips both calls when there is no native object to tear down.
            if (value != null)
            {
                Module1.pes(value);
                Module1.delete((void*)value, 8uL);
            }
        }
    };
}
