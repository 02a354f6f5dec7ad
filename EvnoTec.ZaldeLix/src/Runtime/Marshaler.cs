/*
 * Static helpers that move data between managed wrapper types and native memory. Most methods
 * forward straight to the wrapper type's own conversion: full subentity paths, result buffers, and
 * the backing arrays of point, vector, integer and double collections. Bitmaps are written into an
 * unmanaged block allocated here, and a grip menu context is constructed in a natively allocated
 * block; in both cases this class returns the pointer without freeing it.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using static EvnoTec.ZaldeLix.Runtime.Interop;
using static global::Module1;

namespace EvnoTec.ZaldeLix.Runtime
{
    public sealed class Marshaler
    {
        public static FullSubentityPath CopyToManagedFullSubentityPath(
            IntPtr path)
        {
            return FullSubentityPath.CopyFromUnmanagedObject(path);
        }

        public static void CopyToUnmanagedFullSubentityPath(
            FullSubentityPath path,
            IntPtr newPath)
        {
            path.CopyToUnmanagedObject(newPath);
        }

        /// <summary>
        /// Saves the bitmap in BMP format and skips the 14-byte BMP file header, so the block
        /// starts at the bitmap info header followed by the pixels: a 1078-byte stream gives iSize
        /// 1064. The block comes from Marshal.AllocHGlobal and is not freed here, so the caller
        /// releases it with Marshal.FreeHGlobal.
        /// </summary>
        internal static IntPtr BitmapToBitmapInfo(
            Bitmap bitmap, out int iSize)
        {
            MemoryStream ms = null;
            IntPtr ptr;
            try
            {
                ms = new MemoryStream();
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                iSize = (int)(ms.Length - 14);
                ptr = Marshal.AllocHGlobal(iSize);
                // GetBuffer can be longer than the stream, but only iSize bytes from offset 14 are
                // copied, which ends exactly at the stream's length.
                Marshal.Copy(ms.GetBuffer(), 14, ptr, iSize);
            }
            finally
            {

                ms.Dispose();
            }

            return ptr;
        }

        /// <summary>
        /// Same conversion with the byte count discarded; callers that need the size use the
        /// internal overload.
        /// </summary>
        public static IntPtr BitmapToBitmapInfo(Bitmap bitmap)
        {
            int iWriteLen = 0;
            return BitmapToBitmapInfo(bitmap, out iWriteLen);
        }

        public static unsafe Vector3d[] GetInternalArray(Vector3dCollection col)
        {
            return col.GetInternalArray();
        }

        public static unsafe Vector2d[] GetInternalArray(Vector2dCollection col)
        {
            return col.GetInternalArray();
        }

        public static unsafe Point2d[] GetInternalArray(Point2dCollection col)
        {
            return col.GetInternalArray();
        }

        public static unsafe int[] GetInternalArray(IntegerCollection col)
        {
            return col.GetInternalArray();
        }

        public static unsafe double[] GetInternalArray(DoubleCollection col)
        {
            return col.GetInternalArray();
        }

        public static unsafe object ResbufToObject(IntPtr rb)
        {
            // rb is reinterpreted as a native resbuf pointer with no checking, so it has to point
            // at one.
            return ResultBuffer.ResbufToObject((resbuf*)rb.ToPointer());
        }

        public static unsafe TypedValue[] ResbufToTypedValues(IntPtr rb)
        {
            return ResultBuffer.ResbufToTypedValues((resbuf*)rb.ToPointer());
        }

        public static unsafe void SetInternalArray(Vector3dCollection col,
            Vector3d[] newArray, int count)
        {
            // Hands the array and count to the collection unchanged; nothing is validated here.
            col.SetInternalArray(newArray, count);
        }

        public static unsafe void SetInternalArray(Vector2dCollection col,
            Vector2d[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static unsafe void SetInternalArray(Point2dCollection col,
            Point2d[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static unsafe void SetInternalArray(IntegerCollection col,
            int[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static unsafe void SetInternalArray(DoubleCollection col,
            double[] newArray, int count)
        {
            col.SetInternalArray(newArray, count);
        }

        public static unsafe IntPtr TypedValuesToResbuf(params TypedValue[] values)
        {
            return new IntPtr(ResultBuffer.TypedValuesToResbuf(values));
        }

        internal static unsafe IntPtr IMenuToZcRxObject(
            IEnumerable<IMenuItem> ops)
        {
            // Allocates a 16-byte native block, then runs the grip menu context constructor in
            // place with ops. If that constructor throws, constructed stays false and the finally
            // frees the block before the exception propagates; on success the caller owns the
            // returned pointer. A null allocation yields IntPtr.Zero without constructing
            // anything.
            ZcMgGripMenuContext* ptr = (ZcMgGripMenuContext*)@new(16);
            ZcMgGripMenuContext* context;
            bool constructed = false;
            try
            {
                context = ptr == null ? null : ptr->m_Ctor(ops);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete(ptr, 16);
            }
            return new IntPtr(context);
        }
    }
}
