/*
 * Wraps native database objects in managed classes: each wrapper keeps a native pointer in
 * UnmanagedObject, and most declare a GetUnmanagedObject that casts it to the matching native type
 * before calling into Module1. SymbolTableEnumerator drives a native iterator behind IEnumerator,
 * using a before-first flag so the first MoveNext reports the position set at construction or
 * Reset. Dimension exposes several style values as properties: prefix and suffix are the parts of
 * a template string split around "<>", and zero-suppression options are single bits or a two-bit
 * code, read and rewritten in place. The sealed Imp classes give the abstract wrappers a form that
 * can be constructed.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbSymbolTableIterator")]
    public partial class SymbolTableEnumerator : DisposableWrapper, System.Collections.IEnumerator
    {
        /// <summary>
        /// Set by the constructor and by Reset, and cleared by the first MoveNext. While it is
        /// true, MoveNext does not call nsc, so the element the iterator was positioned on is
        /// reported first instead of being stepped over.
        /// </summary>
        private bool m_bBeforeFirst;
        /// <summary>
        /// Fixed at construction and passed as the last argument to both nsa and nsc, so Reset and
        /// every step use the same skip setting as the first positioning.
        /// </summary>
        private bool m_bSkipDeleted;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool MoveNext()
        {
            // Example: on a new enumerator, the first MoveNext only clears the flag and then
            // checks nsb. The second call is the first one that calls nsc.
            if (this.m_bBeforeFirst)
            {
                this.m_bBeforeFirst = false;
            }
            else
            {
                Module1.nsc(GetUnmanagedObject(), true, this.m_bSkipDeleted);
            }
            // The result is the negation of nsb, so enumeration continues only while nsb returns
            // false for this iterator.
            return !Module1.nsb(GetUnmanagedObject());
        }

        public virtual unsafe void Reset()
        {
            // The flag is restored before repositioning so that the next MoveNext reports the
            // element nsa positions on instead of moving past it.
            this.m_bBeforeFirst = true;
            Module1.nsa(GetUnmanagedObject(), true, this.m_bSkipDeleted);
        }

        /// <summary>
        /// Hides the base GetUnmanagedObject with new and casts the stored IntPtr to the iterator
        /// type. MoveNext, Reset and the constructor pass this typed pointer to the Module1 calls.
        /// </summary>
        internal unsafe new ZcDbSymbolTableIterator* GetUnmanagedObject() => 
            ((ZcDbSymbolTableIterator*) base.UnmanagedObject.ToPointer());

        internal unsafe SymbolTableEnumerator(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, [MarshalAs(UnmanagedType.U1)] bool skipDeleted) : base(unmanagedPointer, autoDelete)
        {
            // flag records whether the whole try block finished. If nsa or any other step throws,
            // the finally block calls base.Dispose(true) before the exception leaves the
            // constructor.
            bool flag = false;
            try
            {
                this.m_bSkipDeleted = skipDeleted;
                // Positions the native iterator once, with the same arguments Reset uses, so a new
                // enumerator and a reset one start in the same state.
                Module1.nsa(GetUnmanagedObject(), true, skipDeleted);
                this.m_bBeforeFirst = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The non-generic IEnumerator.Current is implemented explicitly and forwards to the
        /// class's own Current member, returning its value as object.
        /// </summary>
        object System.Collections.IEnumerator.Current =>
                this.Current;
    }

}
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbSymbolTable")]
    public abstract partial class SymbolTable : DBObject, System.Collections.IEnumerable
    {
        /// <summary>
        /// Set to true in the constructor and exposed read-only to derived types through
        /// SkipDeleted.
        /// </summary>
        private bool m_skipDeleted;

        internal unsafe new ZcDbSymbolTable* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbSymbolTable*) 0L;
            }
            return ((ZcDbSymbolTable*) base.UnmanagedObject.ToPointer());
        }

        /// <summary>
        /// private protected limits construction to derived types in this assembly, such as the Imp
        /// and AbstractViewTable classes below. It uses the same try/finally pattern as the
        /// enumerator: if the try block does not finish, base.Dispose(true) runs before the
        /// exception propagates.
        /// </summary>
        private protected SymbolTable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
            bool flag = false;
            try
            {
                this.m_skipDeleted = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The explicit IEnumerable.GetEnumerator routes through this virtual hook, so a derived
        /// class can change what non-generic enumeration returns without reimplementing the
        /// interface. By default it calls the class's GetEnumerator.
        /// </summary>
        private protected virtual System.Collections.IEnumerator IEnumerable_GetEnumerator() => 
            this.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => 
            this.IEnumerable_GetEnumerator();

        /// <summary>
        /// Always returns m_skipDeleted, which the constructor sets to true. There is no setter.
        /// </summary>
        private protected bool SkipDeleted
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                this.m_skipDeleted;
        }
    }
    /// <summary>
    /// Sealed concrete subclass that only forwards its arguments to the base constructor, so an
    /// instance of the abstract SymbolTable can be constructed.
    /// </summary>
    internal sealed class ImpSymbolTable : SymbolTable
    {
        protected internal ImpSymbolTable(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
    /// <summary>
    /// Abstract SymbolTable subtype with a protected internal constructor, so ImpAbstractViewTable
    /// below can derive from it and be instantiated.
    /// </summary>
    [Wrapper("ZcDbAbstractViewTable")]
    public abstract class AbstractViewTable : SymbolTable
    {
        protected internal AbstractViewTable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

    internal sealed class ImpAbstractViewTable : AbstractViewTable
    {
        protected internal ImpAbstractViewTable(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

}
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiShadowParameters")]
    public partial class ShadowParameters : RXObject
    {
        protected internal ShadowParameters(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Always returns a new wrapper. Two calls with the same pointer give distinct objects that
        /// still compare equal through Equals.
        /// </summary>
        internal static ShadowParameters Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete) => 
            new ShadowParameters(unmanagedPointer, bAutoDelete);

        internal unsafe ZcGiShadowParameters* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcGiShadowParameters*) 0L;
            }
            return ((ZcGiShadowParameters*) base.UnmanagedObject.ToPointer());
        }

        /// <summary>
        /// Equality means the same native object. Any argument that is not a ShadowParameters,
        /// including null, gives false, and two wrappers are equal only when their typed native
        /// pointers are the same address, whatever autoDelete each was given.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            ShadowParameters parameters = obj as ShadowParameters;
            if (parameters == null)
            {
                return false;
            }
            return (GetUnmanagedObject() == parameters.GetUnmanagedObject());
        }

        /// <summary>
        /// Hashes the same UnmanagedObject value that Equals compares, so equal wrappers also have
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode() => 
            base.UnmanagedObject.GetHashCode();
    }
}
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbSun")]
    public class Sun : DBObject
    {
        internal unsafe new ZcDbSun* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbSun*) 0L;
            }
            return ((ZcDbSun*) base.UnmanagedObject.ToPointer());
        }

        protected internal Sun(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Write-only property with no getter. The setter passes the native pointer of the given
        /// SkyParameters to rpw.
        /// </summary>
        public unsafe SkyParameters SkyParameters
        {
            set
            {
                Module1.rpw(GetUnmanagedObject(), value.GetUnmanagedObject());
            }
        }
    }
    [Wrapper("ZcDbMTextFragment")]
    public sealed class MTextFragment : DisposableWrapper
    {
        internal unsafe new ZcDbMTextFragment* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbMTextFragment*) 0L;
            }
            return ((ZcDbMTextFragment*) base.UnmanagedObject.ToPointer());
        }

        /// <summary>
        /// Unlike the other wrappers here, the caller cannot choose autoDelete, because the base
        /// constructor always receives false for this buffer pointer.
        /// </summary>
        internal MTextFragment(IntPtr buffer) : base(buffer, false)
        {
        }
    }
    /// <summary>
    /// The type description provider is named by an assembly-qualified generic type string and is
    /// resolved by name when component-model code asks for this type's descriptor. The string has
    /// to keep matching the provider type and assembly name.
    /// </summary>
    [Wrapper("ZcDbMText")]
    [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.DatabaseServices.MText, EvtaRen]], EvtaRen")]
    public class MText : Entity
    {
        internal unsafe new ZcDbMText* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbMText*) 0L;
            }
            return ((ZcDbMText*) base.UnmanagedObject.ToPointer());
        }

        internal MText(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Write-only. The managed ColumnType is cast directly to the native ZcDbMText.ColumnType,
        /// so the two enumerations must keep the same numeric values for the intended column type
        /// to be set.
        /// </summary>
        public unsafe ColumnType ColumnType
        {
            set
            {
                Module1.qpw(GetUnmanagedObject(), (ZcDbMText.ColumnType) value);
            }
        }

        /// <summary>
        /// Each access builds a new managed string from the pointer returned by qpv. Nothing is
        /// cached, so every read copies the native text again.
        /// </summary>
        public static unsafe string StrikethroughOff =>
            new string(Module1.qpv());

        /// <summary>
        /// Same pattern as StrikethroughOff, using the pointer from qpu.
        /// </summary>
        public static unsafe string StrikethroughOn =>
            new string(Module1.qpu());
    }
    [Wrapper("ZcDbDimStyleTableRecord")]
    public class DimStyleTableRecord : SymbolTableRecord
    {
        internal unsafe new ZcDbDimStyleTableRecord* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbDimStyleTableRecord*) 0L;
            }
            return ((ZcDbDimStyleTableRecord*) base.UnmanagedObject.ToPointer());
        }

        protected internal DimStyleTableRecord(IntPtr obj, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(obj, autoDelete)
        {
        }

        /// <summary>
        /// Read-only. The result of nuc is returned directly and marshaled as a one-byte bool.
        /// </summary>
        public unsafe bool IsModifiedForRecompute
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                Module1.nuc(GetUnmanagedObject());
        }
    }
    [Wrapper("ZcDbDimension")]
    [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.DatabaseServices.Dimension, EvtaRen]], EvtaRen")]
    public abstract partial class Dimension : Entity
    {
        internal unsafe new ZcDbDimension* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbDimension*) 0L;
            }
            return ((ZcDbDimension*) base.UnmanagedObject.ToPointer());
        }

        protected internal Dimension(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Calls paf with only the dimension pointer. Nothing is cached on the managed side.
        /// </summary>
        public unsafe void ResetTextDefinedSize()
        {
            Module1.paf(GetUnmanagedObject());
        }

        [Category("Lines & Arrows")]
        public DimensionCenterMarkType CenterMarkType
        {
            get
            {
                // Reads CenterMarkSize once and maps its sign: 0.09 gives Mark, -0.09 gives Line,
                // and exactly 0.0 gives None. A NaN size fails both comparisons and gives Line.
                double centerMarkSize = this.CenterMarkSize;
                return ((centerMarkSize != 0.0) ? ((centerMarkSize > 0.0) ? DimensionCenterMarkType.Mark : DimensionCenterMarkType.Line) : DimensionCenterMarkType.None);
            }
        }

        /// <summary>
        /// Prefix and suffix share one Dimapost string. The getter takes the text before
        /// "&lt;&gt;", and the setter rebuilds Dimapost through WriteDimensionPrefix, which keeps
        /// the existing suffix.
        /// </summary>
        [Category("Alternate Units")]
        public virtual string AlternatePrefix
        {
            get => 
                ReadDimensionPrefix(this.Dimapost);
            set
            {
                this.Dimapost = WriteDimensionPrefix(this.Dimapost, value);
            }
        }

        /// <summary>
        /// Rewrites Dimapost through WriteDimensionSuffix, keeping the text before "&lt;&gt;" and
        /// replacing everything after it.
        /// </summary>
        [Category("Alternate Units")]
        public virtual string AlternateSuffix
        {
            get => 
                ReadDimensionSuffix(this.Dimapost);
            set
            {
                this.Dimapost = WriteDimensionSuffix(this.Dimapost, value);
            }
        }

        /// <summary>
        /// The leading and trailing setters change only bit 2 or bit 3 of Dimaltz. The feet and
        /// inches properties decode the low two bits together, as ReadSuppressZeroFeet and
        /// ReadSuppressZeroInches show.
        /// </summary>
        [Category("Alternate Units")]
        public virtual bool AltSuppressLeadingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressLeadingZeros(this.Dimaltz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimaltz = WriteSuppressLeadingZeros(this.Dimaltz, value);
        }

        [Category("Alternate Units")]
        public virtual bool AltSuppressTrailingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressTrailingZeros(this.Dimaltz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimaltz = WriteSuppressTrailingZeros(this.Dimaltz, value);
        }

        [Category("Alternate Units")]
        public virtual bool AltSuppressZeroFeet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroFeet(this.Dimaltz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimaltz = WriteSuppressZeroFeet(this.Dimaltz, value);
        }

        [Category("Alternate Units")]
        public virtual bool AltSuppressZeroInches
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroInches(this.Dimaltz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimaltz = WriteSuppressZeroInches(this.Dimaltz, value);
        }

        /// <summary>
        /// The alternate tolerance flags use the same bit layout as the Alt* flags above, but apply
        /// it to Dimalttz instead of Dimaltz.
        /// </summary>
        [Category("Tolerances")]
        public virtual bool AltToleranceSuppressLeadingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressLeadingZeros(this.Dimalttz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimalttz = WriteSuppressLeadingZeros(this.Dimalttz, value);
        }

        [Category("Tolerances")]
        public virtual bool AltToleranceSuppressTrailingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressTrailingZeros(this.Dimalttz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimalttz = WriteSuppressTrailingZeros(this.Dimalttz, value);
        }

        [Category("Tolerances")]
        public virtual bool AltToleranceSuppressZeroFeet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroFeet(this.Dimalttz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimalttz = WriteSuppressZeroFeet(this.Dimalttz, value);
        }

        [Category("Tolerances")]
        public virtual bool AltToleranceSuppressZeroInches
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroInches(this.Dimalttz);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimalttz = WriteSuppressZeroInches(this.Dimalttz, value);
        }

        /// <summary>
        /// Primary-unit counterparts of AlternatePrefix and AlternateSuffix, reading and writing
        /// Dimpost.
        /// </summary>
        [Category("Primary Units")]
        public virtual string Prefix
        {
            get => 
                ReadDimensionPrefix(this.Dimpost);
            set
            {
                this.Dimpost = WriteDimensionPrefix(this.Dimpost, value);
            }
        }

        [Category("Primary Units")]
        public virtual string Suffix
        {
            get => 
                ReadDimensionSuffix(this.Dimpost);
            set
            {
                this.Dimpost = WriteDimensionSuffix(this.Dimpost, value);
            }
        }

        /// <summary>
        /// The angular flags use bits 0 and 1 of Dimazin. In the linear integers, those same two
        /// low bits hold the combined feet and inches code instead.
        /// </summary>
        [Category("Primary Units")]
        public virtual bool SuppressAngularLeadingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressAngularLeadingZeros(this.Dimazin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimazin = WriteSuppressAngularLeadingZeros(this.Dimazin, value);
        }

        [Category("Primary Units")]
        public virtual bool SuppressAngularTrailingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressAngularTrailingZeros(this.Dimazin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimazin = WriteSuppressAngularTrailingZeros(this.Dimazin, value);
        }

        /// <summary>
        /// The linear leading and trailing flags use bits 2 and 3 of Dimzin. The tolerance versions
        /// further down apply the same layout to Dimtzin.
        /// </summary>
        [Category("Primary Units")]
        public virtual bool SuppressLeadingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressLeadingZeros(this.Dimzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimzin = WriteSuppressLeadingZeros(this.Dimzin, value);
        }

        [Category("Primary Units")]
        public virtual bool SuppressTrailingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressTrailingZeros(this.Dimzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimzin = WriteSuppressTrailingZeros(this.Dimzin, value);
        }

        /// <summary>
        /// Feet and inches do not have independent bits. ReadSuppressZeroFeet shows how the low two
        /// bits of Dimzin are decoded.
        /// </summary>
        [Category("Primary Units")]
        public virtual bool SuppressZeroFeet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroFeet(this.Dimzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimzin = WriteSuppressZeroFeet(this.Dimzin, value);
        }

        [Category("Primary Units")]
        public virtual bool SuppressZeroInches
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroInches(this.Dimzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimzin = WriteSuppressZeroInches(this.Dimzin, value);
        }

        [Category("Tolerances")]
        public virtual bool ToleranceSuppressLeadingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressLeadingZeros(this.Dimtzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimtzin = WriteSuppressLeadingZeros(this.Dimtzin, value);
        }

        [Category("Tolerances")]
        public virtual bool ToleranceSuppressTrailingZeros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressTrailingZeros(this.Dimtzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimtzin = WriteSuppressTrailingZeros(this.Dimtzin, value);
        }

        [Category("Tolerances")]
        public virtual bool ToleranceSuppressZeroFeet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroFeet(this.Dimtzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimtzin = WriteSuppressZeroFeet(this.Dimtzin, value);
        }

        [Category("Tolerances")]
        public virtual bool ToleranceSuppressZeroInches
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                ReadSuppressZeroInches(this.Dimtzin);
            [param: MarshalAs(UnmanagedType.U1)]
            set => 
                this.Dimtzin = WriteSuppressZeroInches(this.Dimtzin, value);
        }

        /// <summary>
        /// Write-only. Unlike the other setters here, the native status returned by nta is passed
        /// to Interop.Check instead of being discarded.
        /// </summary>
        public unsafe DimStyleTableRecord DimstyleData
        {
            set
            {
                Interop.Check((int)Module1.nta(GetUnmanagedObject(), value.GetUnmanagedObject()));
            }
        }

        /// <summary>
        /// Write-only. The vector is passed to nsy as its separate X and Y doubles.
        /// </summary>
        [Category("Text")]
        public unsafe Vector2d TextDefinedSize
        {
            set
            {
                Module1.nsy(GetUnmanagedObject(), value.X, value.Y);
            }
        }

        /// <summary>
        /// Returns the text before the first "&lt;&gt;". For "R&lt;&gt;mm" the index is 1, giving
        /// "R". A template that starts with "&lt;&gt;" (index 0) or has none (index -1) gives an
        /// empty prefix, because only an index above 0 is accepted.
        /// </summary>
        private static string ReadDimensionPrefix(string sysvar)
        {
            int index = sysvar.IndexOf("<>");
            return ((index > 0) ? sysvar.Substring(0, index) : string.Empty);
        }

        /// <summary>
        /// Returns the text after the first "&lt;&gt;". For "R&lt;&gt;mm", index 1 becomes 3, which
        /// is below the length 5, so "mm" is returned. For "R&lt;&gt;", the moved index equals the
        /// length and the result is empty, as it is when there is no "&lt;&gt;".
        /// </summary>
        private static string ReadDimensionSuffix(string sysvar)
        {
            int index = sysvar.IndexOf("<>");
            if (index >= 0)
            {
                index += 2;
                if (index < sysvar.Length)
                {
                    return sysvar.Substring(index);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Each Read* bit helper shifts the wanted bit down to position 0 and tests it: bit 0 here,
        /// then bits 1, 2 and 3 below. Example: 12 (binary 1100) gives false for both angular flags
        /// and true for leading and trailing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool ReadSuppressAngularLeadingZeros(int value) => 
            ((byte) (value & 1)) != 0;

        [return: MarshalAs(UnmanagedType.U1)]
        private static bool ReadSuppressAngularTrailingZeros(int value) => 
            ((byte) ((value >> 1) & 1)) != 0;

        [return: MarshalAs(UnmanagedType.U1)]
        private static bool ReadSuppressLeadingZeros(int value) => 
            ((byte) ((value >> 2) & 1)) != 0;

        [return: MarshalAs(UnmanagedType.U1)]
        private static bool ReadSuppressTrailingZeros(int value) => 
            ((byte) ((value >> 3) & 1)) != 0;

        /// <summary>
        /// Feet are suppressed when the low two bits are 0 or 3. Example: 5 has low bits 1, so
        /// neither feet nor inches is suppressed; 7 has low bits 3, feet only; 6 has low bits 2,
        /// inches only; 4 has low bits 0, both.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool ReadSuppressZeroFeet(int value) => 
            (ReadSuppressZeroFeetAndInches(value) || ((value & 3) == 3));

        /// <summary>
        /// Low-bit code 0 means both feet and inches are suppressed, and ReadSuppressZeroFeet and
        /// ReadSuppressZeroInches each accept this case first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool ReadSuppressZeroFeetAndInches(int value) => 
            ((value & 3) == 0);

        /// <summary>
        /// Inches are suppressed for low-bit codes 0 and 2.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool ReadSuppressZeroInches(int value) => 
            (ReadSuppressZeroFeetAndInches(value) || ((value & 3) == 2));

        /// <summary>
        /// The current suffix is read before the new string is built so that it survives. For an
        /// empty or null sysvar, the prefix is returned followed by "&lt;&gt;". Setting "x" on ""
        /// stores "x&lt;&gt;", and a later Prefix read returns "x".
        /// </summary>
        private static string WriteDimensionPrefix(string sysvar, string prefix)
        {
            string str = ReadDimensionSuffix(sysvar);
            // With a non-empty template, the result is the prefix, "<>", and the saved suffix:
            // setting "D" on "R<>mm" gives "D<>mm". A template without "<>" has an empty suffix,
            // so setting "D" on "mm" gives "D<>" and the old text is lost.
            return (string.IsNullOrEmpty(sysvar) ? (prefix + "<>") : (prefix + "<>" + str));
        }

        /// <summary>
        /// Keeps only the current prefix. Setting "cm" on "R&lt;&gt;mm" gives "R&lt;&gt;cm", while
        /// on "mm" (no "&lt;&gt;") the prefix is empty and the result is "&lt;&gt;cm".
        /// </summary>
        private static string WriteDimensionSuffix(string sysvar, string suffix) => 
            (ReadDimensionPrefix(sysvar) + "<>" + suffix);

        /// <summary>
        /// Each Write* bit helper sets its bit with OR or clears it with AND against the
        /// complement. The values -2, -3, -5 and -9 are ~1, ~2, ~4 and ~8, so no other bit changes.
        /// Example: WriteSuppressLeadingZeros(12, false) gives 12 &amp; -5 = 8, and
        /// WriteSuppressLeadingZeros(8, true) gives 12 again.
        /// </summary>
        private static int WriteSuppressAngularLeadingZeros(int previousValue, [MarshalAs(UnmanagedType.U1)] bool newValue) => 
            ((!newValue ? (previousValue & -2) : (previousValue | 1)));

        private static int WriteSuppressAngularTrailingZeros(int previousValue, [MarshalAs(UnmanagedType.U1)] bool newValue) => 
            ((!newValue ? (previousValue & -3) : (previousValue | 2)));

        private static int WriteSuppressLeadingZeros(int previousValue, [MarshalAs(UnmanagedType.U1)] bool newValue) => 
            ((!newValue ? (previousValue & -5) : (previousValue | 4)));

        private static int WriteSuppressTrailingZeros(int previousValue, [MarshalAs(UnmanagedType.U1)] bool newValue) => 
            ((!newValue ? (previousValue & -9) : (previousValue | 8)));
    }
    /// <summary>
    /// Sealed subclass that only forwards to the base constructor, so an instance of the abstract
    /// Dimension can be created.
    /// </summary>
    internal sealed class ImpDimension : Dimension
    {
        protected internal ImpDimension(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.DatabaseServices.AlignedDimension, EvtaRen]], EvtaRen"), Wrapper("ZcDbAlignedDimension")]
    public class AlignedDimension : Dimension
    {
        internal unsafe new ZcDbAlignedDimension* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbAlignedDimension*) 0L;
            }
            return ((ZcDbAlignedDimension*) base.UnmanagedObject.ToPointer());
        }

        protected internal AlignedDimension(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
    /// <summary>
    /// Abstract wrapper with an internal constructor, so only this assembly can derive from it;
    /// ImpObjectContext and AnnotationScale below both do.
    /// </summary>
    [Wrapper("ZcDbObjectContext")]
    public abstract class ObjectContext : RXObject
    {
        internal ObjectContext(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe new ZcDbObjectContext* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbObjectContext*) 0L;
            }
            return ((ZcDbObjectContext*) base.UnmanagedObject.ToPointer());
        }
    }
    internal sealed class ImpObjectContext : ObjectContext
    {
        internal ImpObjectContext(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
    [Wrapper("ZcDbAnnotationScale")]
    public class AnnotationScale : ObjectContext
    {
        internal AnnotationScale(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Hides ObjectContext.GetUnmanagedObject with a version typed to the annotation scale. A
        /// reference statically typed as AnnotationScale gets this pointer type, while a reference
        /// typed as ObjectContext still calls the base version.
        /// </summary>
        internal unsafe new ZcDbAnnotationScale* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbAnnotationScale*) 0L;
            }
            return ((ZcDbAnnotationScale*) base.UnmanagedObject.ToPointer());
        }
    }
}
