/*
 * Provides managed value types and wrappers over native drawing-database handles: an object id
 * kept as a 64-bit integer, a plot style descriptor that pairs that id with a style type, a
 * transparency kept as an int, and a color wrapper whose work is done by Module1 functions on its
 * native pointer. Native status codes returned by those functions go through Interop.Check. Two
 * TypeConverter subclasses let line weights and colors be entered as strings. Abstract graphics
 * trait classes describe per-entity drawing properties, and their internal implementations here
 * return fixed values or throw NotSupportedException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Dynamic;
using EvnoTec.ZaldeLix.Runtime;
using Interop = EvnoTec.ZaldeLix.Runtime.Interop;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbObjectId")]
    public partial struct ObjectId : IDynamicMetaObjectProvider
    {
        /// <summary>
        /// The struct's only state; equality, ordering, hashing, formatting and IsNull all read
        /// this field, and a default-constructed id holds 0, which IsNull reports as null.
        /// </summary>
        internal long m_id;

        /// <summary>
        /// Copies the native id's m_val through the pointer with no null check, so the caller must
        /// pass a valid pointer.
        /// </summary>
        unsafe internal ObjectId(ZcDbObjectId* pId)
        {
            m_id = pId->m_val;
        }

        /// <summary>
        /// ToInt64 widens the pointer-sized value; in a 32-bit process the 32-bit value is
        /// sign-extended into m_id.
        /// </summary>
        public
        ObjectId(IntPtr oldId)
        {
            m_id = oldId.ToInt64();
        }

        /// <summary>
        /// Dynamic member access on an ObjectId is bound by DatabaseProxy, which receives the
        /// binding expression together with this id.
        /// </summary>
        public DynamicMetaObject GetMetaObject(Expression parameter)
        {
            DynamicMetaObject metaObject = new DatabaseProxy(parameter, this);
            return metaObject;
        }

        /// <summary>
        /// Writes m_id as a raw long over the first eight bytes at a and returns a unchanged; the
        /// caller must supply writable storage of at least that size.
        /// </summary>
        unsafe internal ZcDbObjectId* CopyTo(ZcDbObjectId* a)
        {
            *(long*)a = m_id;
            return a;
        }
        /// <summary>
        /// True only when this id is strictly greater than value1, so 5 against 3 gives true while
        /// 3 against 3 gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Compare(ObjectId value1)
        {
            return (m_id > value1.m_id);
        }
        /// <summary>
        /// Agrees with the ==, &lt; and &gt; operators, which also compare m_id directly.
        /// </summary>
        public int CompareTo(ObjectId other)
        {
            // The full 64-bit values are compared, so the sign follows the ordering of the ids.
            return m_id.CompareTo(other.m_id);
        }
        /// <summary>
        /// In the default unchecked context the cast keeps only the low 32 bits, so ids
        /// 0x1_0000_0005 and 5 both hash to 5; equal ids still always hash alike, which keeps the
        /// hash consistent with ==.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(m_id);
        }
        /// <summary>
        /// Forwards to the three-argument GetObject with its last flag set to false.
        /// </summary>
        public DBObject GetObject(OpenMode mode, [MarshalAs(UnmanagedType.U1)]bool openErased)
        {
            return GetObject(mode, openErased, false);
        }

        /// <summary>
        /// Same as the overload above with openErased also false.
        /// </summary>
        public DBObject GetObject(OpenMode mode)
        {
            return GetObject(mode, false, false);
        }
        /// <summary>
        /// Compares only m_id, so two default ids are equal and both report IsNull.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return (a.m_id == b.m_id);
        }

        /// <summary>
        /// Signed comparison of m_id, so an id with its top bit set sorts below zero and below
        /// every positive id.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator >(ObjectId value1, ObjectId value2)
        {
            return (value1.m_id > value2.m_id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return (a.m_id != b.m_id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator <(ObjectId value1, ObjectId value2)
        {
            return (value1.m_id < value2.m_id);
        }


        /// <summary>
        /// Forwards to the three-argument Open with its last flag false; the attribute makes
        /// callers get a compiler warning.
        /// </summary>
        [Obsolete("For advanced use only. Use GetObject instead")]
        public DBObject Open(OpenMode mode, [MarshalAs(UnmanagedType.U1)]bool openErased)
        {
            return Open(mode, openErased, false);
        }

        [Obsolete("For advanced use only. Use GetObject instead")]
        public DBObject Open(OpenMode mode)
        {
            return Open(mode, false, false);
        }
        /// <summary>
        /// Wraps the number in parentheses, so id 42 gives "(42)"; a null provider makes
        /// String.Format use the current culture for the number.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return String.Format(provider, "({0})", m_id);
        }
        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// Returns m_id as stored, without the pointer conversion done by OldIdPtr.
        /// </summary>
        [Obsolete("Use System::IntPtr OldIdPtr")]
        public long OldId
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// In a 32-bit process new IntPtr(long) throws OverflowException when m_id does not fit in
        /// 32 bits.
        /// </summary>
        public IntPtr OldIdPtr
        {
            get
            {
                IntPtr result = new IntPtr(m_id);
                return result;
            }
        }
        /// <summary>
        /// True only when m_id is exactly zero, which is also the value of default(ObjectId).
        /// </summary>
        public bool IsNull
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return (0 == m_id);
            }
        }
    }
    /// <summary>
    /// Strings round-trip: ConvertFrom finds a value by rendering each enum value through ConvertTo
    /// with the same culture and comparing texts.
    /// </summary>
    public class LineWeightConverter : TypeConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Non-string input goes to the base converter; a string is matched case-insensitively
        /// against the text of each LineWeight value, and the first match is returned.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string stringWeight = value as string;

            if (stringWeight == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            // Enum.GetValues orders values by their binary magnitude, so if two values render the
            // same text the lower one wins.
            Array values = Enum.GetValues(typeof(LineWeight));
            for (int i = 0; i < values.Length; ++i)
            {
                // With the invariant culture, an input of "0.25" matches a value whose integer is
                // 25, since ConvertTo renders 25 / 100.0 with N2 as "0.25".
                if (string.Compare(ConvertTo(context, culture, values.GetValue(i), typeof(string)) as string, stringWeight, true, CultureInfo.InvariantCulture) == 0)
                {
                    return values.GetValue(i);
                }
            }

            // Neither a known line weight or unspecified
            throw new FormatException();
        }

        /// <summary>
        /// For string output the value must unbox as LineWeight; anything else throws at the cast,
        /// and null throws NullReferenceException.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                int weight = (int)(LineWeight)value;

                // CultureInfo has no == overload, so this is a reference test against the
                // InvariantCulture singleton; a null culture or a separately built invariant
                // culture takes the Module1 path.
                if (culture == CultureInfo.InvariantCulture)
                {
                    // For consistency, fixed format so that the enum value string can be
                    // parsed in ConvertFrom.  No need to use unmanaged code.
                    //
                    return (weight / 100.0).ToString("N2", culture);
                }

                // Every culture except the singleton gets Module1's text, so ConvertFrom with that
                // same culture compares against the same text.
                return Module1.LwConvertToString(weight);
            }

            // Non-string destinations are handled entirely by the base TypeConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Equality needs both the id and the style type to match, while the hash reads only the id.
    /// </summary>
    public struct PlotStyleDescriptor
    {
        internal ObjectId PlotId;
        internal PlotStyleNameType PlotStyleType;

        public PlotStyleDescriptor(ObjectId id, PlotStyleNameType type)
        {
            PlotId = id;
            PlotStyleType = type;
        }
        /// <summary>
        /// Ignores PlotStyleType and keeps only the low 32 bits of the id, so descriptors that
        /// differ only by type share a hash; this stays consistent with ==, which requires both
        /// fields to be equal.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(PlotId.m_id);
        }

        /// <summary>
        /// Both fields must match; the same id with a different PlotStyleNameType compares unequal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(PlotStyleDescriptor a, PlotStyleDescriptor b)
        {
            return (a.PlotId == b.PlotId && a.PlotStyleType == b.PlotStyleType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(PlotStyleDescriptor a, PlotStyleDescriptor b)
        {
            return (!(a == b));
        }
        /// <summary>
        /// Writes the id and the style type as a parenthesized, comma-separated pair, each
        /// formatted by its own ToString.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return String.Format(provider, "({0},{1})", PlotId, PlotStyleType);
        }
        public override string ToString()
        {
            return ToString(null);
        }
        public ObjectId Id
        {
            get
            {
                return PlotId;
            }
        }
        public PlotStyleNameType Type
        {
            get
            {
                return PlotStyleType;
            }
        }
    }

}



namespace EvnoTec.ZaldeLix.Colors
{
    /// <summary>
    /// Reports strings as convertible and leaves every other source type to the base converter.
    /// </summary>
    public class ColorConverter : TypeConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }
    }
    [TypeConverter(typeof(ColorConverter))]
    [Wrapper("ZcCmColor")]
    public sealed partial class Color : DisposableWrapper, IComparable, ICloneable
    {
        /// <summary>
        /// autoDelete is passed through to DisposableWrapper together with the native pointer.
        /// </summary>
        internal Color(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        /// <summary>
        /// Returns false for null and for non-Color objects; otherwise Module1.nqi decides using
        /// both native pointers, so two distinct wrappers can compare equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public sealed override bool Equals(object obj)
        {
            Color other = obj as Color;

            if ((object)other == null)
            {
                return false;
            }

            return Module1.nqi(GetUnmanagedObject(), other.GetUnmanagedObject());
        }
        /// <summary>
        /// Defined as the negation of ==, so it keeps that operator's null handling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Color a, Color b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The casts to object make these reference null tests instead of calls back into this
        /// operator, which would recurse; two nulls are equal, and one null is unequal to any
        /// color.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Color a, Color b)
        {
            if ((object)a == null)
            {
                return ((object)b == null);
            }

            return a.Equals(b);
        }

        /// <summary>
        /// These return CompareTo's int rather than a bool, and &gt; swaps the operands, so a &gt;
        /// b is b.CompareTo(a); a null left operand throws NullReferenceException.
        /// </summary>
        public static int operator <(Color a, Color b)
        {
            return a.CompareTo(b);
        }

        public static int operator >(Color a, Color b)
        {
            return b.CompareTo(a);
        }
        /// <summary>
        /// Forwards a null argument to the one-argument ToString overload.
        /// </summary>
        public sealed override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// A null or non-Color argument gives -1, so this color orders before it; otherwise
        /// Module1.mxh compares the two native objects.
        /// </summary>
        unsafe public int CompareTo(object obj)
        {
            Color color = obj as Color;

            // Uses the overloaded ==, which tests null by reference without calling Equals.
            if (color == (Color)null)
            {
                return (-1);
            }

            return Module1.mxh(GetUnmanagedObject(), color.GetUnmanagedObject());
        }
        /// <summary>
        /// Needs exactly one '$': "Book$Red" calls FromNames("Red", "Book"), putting the part after
        /// the '$' first; "Red" or "A$B$C" throws FormatException, and a null name throws
        /// NullReferenceException.
        /// </summary>
        public static Color FromDictionaryName(String name)
        {
            String[] components = name.Split(new char[] { '$' });

            if (components.Length != 2)
            {
                throw new FormatException();
            }

            return Color.FromNames(components[1], components[0]);
        }

        /// <summary>
        /// A disposed color is skipped silently; otherwise the native status from Module1.mxt is
        /// passed to Interop.Check.
        /// </summary>
        unsafe public void Audit(AuditInfo auditInfo)
        {
            if (!IsDisposed)
            {
                Interop.Check((int)Module1.mxt(GetUnmanagedObject(), auditInfo.GetUnmanagedObject()));
            }
        }

        /// <summary>
        /// Fills a fresh Color from the filer through Module1.mxs; if Interop.Check throws, the
        /// caller never receives the partly read color.
        /// </summary>
        unsafe static public Color DwgIn(DwgFiler inputFiler)
        {
            Color color = new Color();
            Interop.Check((int)Module1.mxs(color.GetUnmanagedObject(), inputFiler.GetUnmanagedObject()));
            return color;
        }

        /// <summary>
        /// Does nothing after disposal; otherwise writes through Module1.mxr and checks the status.
        /// </summary>
        unsafe public void DwgOut(DwgFiler outputFiler)
        {
            if (!IsDisposed)
            {
                Interop.Check((int)Module1.mxr(GetUnmanagedObject(), outputFiler.GetUnmanagedObject()));
            }
        }

        /// <summary>
        /// Like DwgIn, but through Module1.mxq, with groupCodeOffset passed to the native call
        /// unchanged.
        /// </summary>
        unsafe static public Color DxfIn(DxfFiler inputFiler, int groupCodeOffset)
        {
            Color color = new Color();
            Interop.Check((int)Module1.mxq(color.GetUnmanagedObject(), inputFiler.GetUnmanagedObject(), groupCodeOffset));
            return color;
        }

        /// <summary>
        /// Does nothing after disposal; otherwise writes through Module1.mxp, with the same
        /// groupCodeOffset handling as DxfIn.
        /// </summary>
        unsafe public void DxfOut(DxfFiler outputFiler, int groupCodeOffset)
        {
            if (!IsDisposed)
            {
                Interop.Check((int)Module1.mxp(GetUnmanagedObject(), outputFiler.GetUnmanagedObject(), groupCodeOffset));
            }
        }

        /// <summary>
        /// Reinterprets UnmanagedObject without checking IsDisposed; Audit, DwgOut and DxfOut check
        /// it first.
        /// </summary>
        unsafe internal ZcCmColor* GetUnmanagedObject()
        {
            IntPtr temp = UnmanagedObject;
            return (ZcCmColor*)temp.ToPointer();
        }
        /// <summary>
        /// Module1.nqg receives the target pointer first and this color's native object second.
        /// </summary>
        unsafe internal void CopyToUmgObj(IntPtr unmanagedPointer)
        {
            Module1.nqg((ZcCmColor*)unmanagedPointer.ToPointer(), GetUnmanagedObject());
        }
        /// <summary>
        /// The pointer returned by Module1.nqf is the one wrapped, with autoDelete true, so the new
        /// Color owns it.
        /// </summary>
        unsafe internal static Color CopyFromUnmanagedObject(IntPtr unmanagedPointer)
        {
            ZcCmColor* pColor = (ZcCmColor*)Module1.@new(64);

            bool deleteOnFailure = false;
            ZcCmColor* pClone;

            try
            {
                if (null != pColor)
                {
                    pClone = Module1.nqf(pColor, (ZcCmColor*)unmanagedPointer.ToPointer());
                    deleteOnFailure = true;
                }
                else
                {
                    // When the allocation returns null, no native call is made and the wrapper is
                    // built from a zero pointer.
                    pClone = null;
                    deleteOnFailure = true;
                }
            }
            finally
            {
                // deleteOnFailure is still false only if Module1.nqf throws, so this branch
                // releases the allocation in that case alone.
                if (!deleteOnFailure)
                {
                    Module1.delete(pColor, 64);
                }
            }

            IntPtr otherPtr = new IntPtr(pClone);
            return new Color(otherPtr, true);
        }

        /// <summary>
        /// Bits 0 to 7 of the native value become red, bits 8 to 15 green and bits 16 to 23 blue,
        /// with alpha 255 and the top byte dropped; 0x00FF8000 gives R 0, G 128, B 255.
        /// </summary>
        unsafe public System.Drawing.Color ColorValue
        {
            get
            {
                uint val = Module1.mxg(GetUnmanagedObject());
                return System.Drawing.Color.FromArgb((int)((byte)(val >> 0)),
                                                     (int)((byte)(val >> 8)),
                                                     (int)((byte)(val >> 16)));
            }
        }
        /// <summary>
        /// Returns Module1.nqc's result for the native color.
        /// </summary>
        unsafe public bool IsNone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.nqc(GetUnmanagedObject()) ? true : false;
            }
        }
        /// <summary>
        /// Reads the value from Module1.nqa on the native color.
        /// </summary>
        unsafe public int DictionaryKeyLength
        {
            get
            {
                return Module1.nqa(GetUnmanagedObject());
            }
        }
    }

    [Wrapper("OdCmTransparency")]
    public partial struct Transparency
    {
        /// <summary>
        /// The struct's only state; equality, hashing, formatting and the native copy all use it.
        /// </summary>
        internal int mWhole;
        public override int GetHashCode()
        {
            return mWhole;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Transparency a, Transparency b)
        {
            return (a.mWhole == b.mWhole);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Transparency a, Transparency b)
        {
            return (a.mWhole != b.mWhole);
        }
        /// <summary>
        /// Formats the raw integer in parentheses, so 255 gives "(255)".
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            object[] objArray0 = new object[] { mWhole };
            return String.Format(provider, "({0})", objArray0);
        }
        public override string ToString()
        {
            return ToString(null);
        }
        /// <summary>
        /// Builds the value through the IntPtr constructor from the given native object.
        /// </summary>
        public static Transparency CopyFromUnmanagedObject(IntPtr unmanagedObject)
        {
            Transparency nativeTrans = new Transparency(unmanagedObject);
            return nativeTrans;
        }

        /// <summary>
        /// The cast to uint reinterprets the bits, so an mWhole of -1 is passed to Module1.mxl as
        /// 0xFFFFFFFF.
        /// </summary>
        unsafe public void CopyToUmgObj(IntPtr unmanagedObject)
        {
            Module1.mxl((ZcCmTransparency*)unmanagedObject.ToPointer(), (uint)mWhole);
        }
        /// <summary>
        /// Returns false for every mWhole.
        /// </summary>
        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return false; }
        }
    }
}


namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Only ShadowFlags has storage here; every other trait is left to derived classes.
    /// </summary>
    [Wrapper("ZcGiSubEntityTraits")]
    abstract public class SubEntityTraits : RXObject
    {
        /// <summary>
        /// ShadowFlags reads and writes only this managed field, and it holds the enum's default
        /// value until it is set.
        /// </summary>
        ShadowFlags m_shadowFlags;
        protected SubEntityTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        /// <summary>
        /// Being private protected, this constructor is reachable only from derived classes in this
        /// assembly, such as DrawableTraits and, through it, ImpDrawableTraits2.
        /// </summary>
        private protected SubEntityTraits() { }

        /// <summary>
        /// Reinterprets UnmanagedObject as the native sub-entity traits pointer.
        /// </summary>
        unsafe internal ZcGiSubEntityTraits* GetUnmanagedObject()
        {
            if (null == this)
            {
                return null;
            }

            IntPtr temp = UnmanagedObject;
            return (ZcGiSubEntityTraits*)temp.ToPointer();
        }

        public abstract void SetSelectionMarker(IntPtr markerId);

        public abstract short Color
        {
            get;
            set;
        }

        public abstract int DrawFlags
        {
            get;
            set;
        }

        public abstract Fill Fill
        {
            get;
            set;
        }

        public abstract FillType FillType
        {
            get;
            set;
        }

        public abstract ObjectId Layer
        {
            get;
            set;
        }

        public abstract ObjectId LineType
        {
            get;
            set;
        }

        public abstract double LineTypeScale
        {
            get;
            set;
        }

        public abstract LineWeight LineWeight
        {
            get;
            set;
        }

        public abstract Mapper Mapper
        {
            get;
            set;
        }

        public abstract ObjectId Material
        {
            get;
            set;
        }

        public abstract PlotStyleDescriptor PlotStyleDescriptor
        {
            get;
            set;
        }

        public abstract bool Sectionable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public abstract bool SelectionOnlyGeometry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public abstract double Thickness
        {
            get;
            set;
        }

        public abstract EntityColor TrueColor
        {
            get;
            set;
        }
        public abstract ObjectId VisualStyle
        {
            get;
            set;
        }
        public abstract Transparency Transparency
        {
            get;
            set;
        }


        /// <summary>
        /// Virtual, so a derived class may replace the field-backed storage.
        /// </summary>
        public virtual ShadowFlags ShadowFlags
        {
            get
            {
                return m_shadowFlags;
            }

            set
            {
                m_shadowFlags = value;
            }
        }
    }
    internal sealed partial class ImpSubEntityTraits : SubEntityTraits
    {
        public ImpSubEntityTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        /// <summary>
        /// The getter returns a default descriptor, with a null id and the zero PlotStyleNameType,
        /// and the setter discards its value, so a set is never read back.
        /// </summary>
        public sealed override PlotStyleDescriptor PlotStyleDescriptor
        {
            get
            {
                PlotStyleDescriptor plotStyle = new PlotStyleDescriptor();
                return plotStyle;
            }
            set
            {
            }
        }

    }
    /// <summary>
    /// Adds drawable-level operations such as layer flags, lights and highlight properties on top
    /// of the sub-entity traits.
    /// </summary>
    [Wrapper("ZcGiDrawableTraits")]
    abstract public class DrawableTraits : SubEntityTraits
    {
        private protected DrawableTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        private protected DrawableTraits() { }
        /// <summary>
        /// Reinterprets UnmanagedObject as the native drawable traits pointer, hiding the base
        /// class's accessor of the same name.
        /// </summary>
        unsafe internal ZcGiDrawableTraits* GetUnmanagedObject()
        {
            if (null == this)
            {
                return null;
            }

            IntPtr temp = UnmanagedObject;
            return (ZcGiDrawableTraits*)temp.ToPointer();
        }

        protected abstract void SetLayerFlags(LayerFlags flags);

        /// <summary>
        /// Casts the raw byte to LayerFlags before dispatching, so 3 arrives as Off | Frozen; both
        /// implementations here throw NotSupportedException.
        /// </summary>
        internal void SetLayerFlagsInternal(byte flags)
        {
            SetLayerFlags((LayerFlags)flags);
        }

        /// <summary>
        /// Bit values that combine, so Off | Zero is 5; None is 0, so it can only be tested by
        /// equality, not as a set bit.
        /// </summary>
        [Flags]
        [Wrapper("ZcGiDrawableTraits::LayerFlags")]
        public enum LayerFlags
        {
            Frozen = 0x00000002,

            None = 0x00000000,

            Off = 0x00000001,

            Zero = 0x00000004,
        }

        public abstract void AddLight(ObjectId lightId);

        public abstract void SetupForEntity(Entity entity);

        public abstract SelectionFlags SelectionFlags
        {
            get;
            set;
        }
        public abstract object GetHighlightProperty(HighlightProperty propertyType);

        public abstract void SetHighlightProperty(HighlightProperty propertyType, object value);

        public abstract Linetype LinePattern
        {
            get;
            set;
        }
        /// <summary>
        /// Carries the Flags attribute but has a single member, whose value is 0.
        /// </summary>
        [Flags]
        [Wrapper("ZcGiDrawableTraits::HighlightProperty")]
        public enum HighlightProperty
        {
            VertexRolloverHighlightSize = 0,


        }
    }
    internal sealed partial class ImpDrawableTraits : DrawableTraits
    {
        /// <summary>
        /// Overrides only SetLayerFlags and SetupForEntity in this part, and both throw.
        /// </summary>
        public ImpDrawableTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        protected sealed override void SetLayerFlags(LayerFlags flags)
        {
            throw new NotSupportedException();
        }
        public sealed override void SetupForEntity(Entity entity)
        {
            throw new NotSupportedException();
        }
    }
    internal sealed partial class ImpDrawableTraits2 : DrawableTraits
    {
        /// <summary>
        /// Has no native pointer, since it uses the parameterless base constructor; every member
        /// overridden here throws NotSupportedException, while ShadowFlags still works through the
        /// base field.
        /// </summary>
        public ImpDrawableTraits2()
        {
        }
        protected sealed override void SetLayerFlags(LayerFlags flags)
        {
            throw new NotSupportedException();
        }
        public sealed override void AddLight(ObjectId lightId)
        {
            throw new NotSupportedException();
        }
        public sealed override void SetupForEntity(Entity entity)
        {
            throw new NotSupportedException();
        }
        public sealed override object GetHighlightProperty(HighlightProperty propertyType)
        {
            throw new NotSupportedException();
        }
        public sealed override void SetHighlightProperty(HighlightProperty propertyType, object value)
        {
            throw new NotSupportedException();
        }
        public sealed override SelectionFlags SelectionFlags
        {
            get
            {
                throw new NotSupportedException();
            }

            set
            {
                throw new NotSupportedException();
            }
        }
        public sealed override Linetype LinePattern
        {
            get
            {
                throw new NotSupportedException();
            }

            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override short Color
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override int DrawFlags
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override FillType FillType
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override ObjectId Layer
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override ObjectId LineType
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override double LineTypeScale
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override LineWeight LineWeight
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override Mapper Mapper
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override ObjectId Material
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override PlotStyleDescriptor PlotStyleDescriptor
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override bool Sectionable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new NotSupportedException();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override bool SelectionOnlyGeometry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new NotSupportedException();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override double Thickness
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override EntityColor TrueColor
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        public sealed override ObjectId VisualStyle
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        public sealed override Transparency Transparency
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

    }
    /// <summary>
    /// Gives fixed answers: both int callbacks return 1, SubWorldDraw returns true, SubViewportDraw
    /// draws nothing, and the drawable reports no database identity.
    /// </summary>
    internal sealed class ImpDrawable : Drawable
    {
        protected internal ImpDrawable(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        protected internal sealed override int SubSetAttributes(DrawableTraits traits)
        {
            return 1;
        }
        protected internal sealed override void SubViewportDraw(ViewportDraw vd)
        {
        }
        protected internal sealed override int SubViewportDrawLogicalFlags(ViewportDraw vd)
        {
            return 1;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        protected internal sealed override bool SubWorldDraw(WorldDraw wd)
        {
            return true;
        }
        /// <summary>
        /// Returns a default ObjectId, so callers see IsNull as true.
        /// </summary>
        public override ObjectId Id
        {
            get
            {
                ObjectId temp = new ObjectId();
                return temp;
            }
        }
        /// <summary>
        /// Always false for this drawable.
        /// </summary>
        public override bool IsPersistent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
    }
}
