using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The dimension variables of a dimension (EvtaRen.DatabaseObjects.cs) that its unit,
    // zero-suppression and center-mark properties read and write, and the enumeration of symbol
    // tables.
    public abstract partial class Dimension
    {
        public virtual unsafe int Dimzin
        {
            get => Module1.DimensionDimzin(GetUnmanagedObject());
            set => Interop.Check((int)Module1.DimensionSetDimzin(GetUnmanagedObject(), value));
        }

        public virtual unsafe int Dimtzin
        {
            get => Module1.DimensionDimtzin(GetUnmanagedObject());
            set => Interop.Check((int)Module1.DimensionSetDimtzin(GetUnmanagedObject(), value));
        }

        public virtual unsafe int Dimaltz
        {
            get => Module1.DimensionDimaltz(GetUnmanagedObject());
            set => Interop.Check((int)Module1.DimensionSetDimaltz(GetUnmanagedObject(), value));
        }

        public virtual unsafe int Dimalttz
        {
            get => Module1.DimensionDimalttz(GetUnmanagedObject());
            set => Interop.Check((int)Module1.DimensionSetDimalttz(GetUnmanagedObject(), value));
        }

        public virtual unsafe int Dimazin
        {
            get => Module1.DimensionDimazin(GetUnmanagedObject());
            set => Interop.Check((int)Module1.DimensionSetDimazin(GetUnmanagedObject(), value));
        }

        public virtual unsafe string Dimpost
        {
            get => new string(Module1.DimensionDimpost(GetUnmanagedObject()));
            set
            {
                fixed (char* pValue = value)
                {
                    Interop.Check((int)Module1.DimensionSetDimpost(GetUnmanagedObject(), pValue));
                }
            }
        }

        public virtual unsafe string Dimapost
        {
            get => new string(Module1.DimensionDimapost(GetUnmanagedObject()));
            set
            {
                fixed (char* pValue = value)
                {
                    Interop.Check((int)Module1.DimensionSetDimapost(GetUnmanagedObject(), pValue));
                }
            }
        }

        public virtual unsafe double CenterMarkSize
        {
            get => Module1.DimensionDimcen(GetUnmanagedObject());
            set => Interop.Check((int)Module1.DimensionSetDimcen(GetUnmanagedObject(), value));
        }

        /// <summary>
        /// Rewrites the two-bit feet and inches code of bits 0-1 (see ReadSuppressZeroInches),
        /// keeping the inches half.
        /// </summary>
        private static int WriteSuppressZeroFeet(int previousValue, [MarshalAs(UnmanagedType.U1)] bool newValue) =>
            WriteSuppressZeroFeetAndInches(previousValue, newValue, ReadSuppressZeroInches(previousValue));

        private static int WriteSuppressZeroInches(int previousValue, [MarshalAs(UnmanagedType.U1)] bool newValue) =>
            WriteSuppressZeroFeetAndInches(previousValue, ReadSuppressZeroFeet(previousValue), newValue);

        /// <summary>
        /// Code 0 suppresses both, 1 neither, 2 inches only and 3 feet only; the other bits stay.
        /// </summary>
        private static int WriteSuppressZeroFeetAndInches(int previousValue, bool feet, bool inches) =>
            (previousValue & -4) | (feet ? (inches ? 0 : 3) : (inches ? 2 : 1));
    }

    public partial class SymbolTableEnumerator
    {
        public unsafe ObjectId Current
        {
            get
            {
                ZcDbObjectId id = new ZcDbObjectId();
                Interop.Check((int)Module1.SymbolTableIteratorGetRecordId(GetUnmanagedObject(), &id));
                return new ObjectId(&id);
            }
        }
    }

    public abstract partial class SymbolTable
    {
        /// <summary>
        /// A new iterator over the records, from the start, skipping erased ones unless the table
        /// is set to show them.
        /// </summary>
        public unsafe SymbolTableEnumerator GetEnumerator()
        {
            ZcDbSymbolTableIterator* pIterator = null;
            Interop.Check((int)Module1.SymbolTableNewIterator(GetUnmanagedObject(), &pIterator, true, m_skipDeleted));
            return new SymbolTableEnumerator((IntPtr)pIterator, true, m_skipDeleted);
        }

        /// <summary>
        /// A second wrapper of the same native table (not owning it) that skips erased records as
        /// this one does.
        /// </summary>
        private protected virtual SymbolTable Copy()
        {
            SymbolTable table = (SymbolTable)RXObject.Create(UnmanagedObject, false);
            table.m_skipDeleted = m_skipDeleted;
            return table;
        }
    }
}
