/*
 * Bridges native drawing-database objects and their managed wrappers through four kinds of static
 * helpers. Thin forwarders cast a native pointer to the type an odd-named routine expects and
 * return that routine's result unchanged. Handle helpers treat the first 8 bytes of a native
 * struct as the integer form of a GCHandle. Alloc creates a handle with a null target and stores
 * it there; Set and Get replace or read the managed object it refers to; Free releases it and
 * writes 0 back. Calls must therefore run Alloc first, then any Set and Get, then Free once. Copy
 * helpers move arrays of pointers, 64-bit integers or floats between native buffers, and one
 * switch maps managed grip return codes to native ones.
 */
using System;
using System.Runtime.InteropServices;

#nullable disable
internal partial class Module1
{
    /// <summary>
    /// Reinterprets the managed-side overrule pointer as the native overrule type without
    /// converting any data. It passes that pointer, the dimension and the style id to paq and
    /// returns paq's ErrorStatus unchanged, so callers see exactly the status paq produced.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus DimStyleOverruleApplyStyleId(
        EvnoTec.ZaldeLix.DatabaseServices.ZcMgDimensionStyleOverrule* overrule,
        ZcDbDimension* pSubject,
        ZcDbObjectId dimStyleId)
    {
        return paq((ZcDbDimensionStyleOverrule*) overrule, pSubject, dimStyleId);
    }

    /// <summary>
    /// Uses the same cast-and-forward shape as the method above, here calling pap. pRecord is a
    /// pointer to a pointer, so any record pointer that pap writes lands in the caller's own
    /// variable.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus DimStyleOverruleGetRecord(
        EvnoTec.ZaldeLix.DatabaseServices.ZcMgDimensionStyleOverrule* overrule,
        ZcDbDimension* pSubject,
        ZcDbDimStyleTableRecord** pRecord)
    {
        return pap((ZcDbDimensionStyleOverrule*) overrule, pSubject, pRecord);
    }

    /// <summary>
    /// This is one of two overloads that forward to pao. This one passes an already-resolved record
    /// pointer, and the next passes an object id. C# overload resolution on the third argument
    /// decides which pao is called.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus DimStyleOverruleSetStyle(
        EvnoTec.ZaldeLix.DatabaseServices.ZcMgDimensionStyleOverrule* overrule,
        ZcDbDimension* pSubject,
        ZcDbDimStyleTableRecord* pRecord)
    {
        return pao((ZcDbDimensionStyleOverrule*) overrule, pSubject, pRecord);
    }

    /// <summary>
    /// This is the id-based overload. Apart from the type of the third argument, it behaves like
    /// the record-pointer version above.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus DimStyleOverruleSetStyle(
        EvnoTec.ZaldeLix.DatabaseServices.ZcMgDimensionStyleOverrule* overrule,
        ZcDbDimension* pSubject,
        ZcDbObjectId dimstyleId)
    {
        return pao((ZcDbDimensionStyleOverrule*) overrule, pSubject, dimstyleId);
    }

    /// <summary>
    /// Casts the overrule pointer to iz* and passes it to ier. Nothing else happens here, so
    /// whatever release the pointer receives is done entirely by ier.
    /// </summary>
    internal static unsafe void DisposeMgDimensionStyleOverrule(
        EvnoTec.ZaldeLix.DatabaseServices.ZcMgDimensionStyleOverrule* overrule)
    {
        ier((iz*) overrule);
    }

    /// <summary>
    /// Reads the 64-bit value at the start of the native struct, turns it back into a GCHandle and
    /// casts its Target. A handle that was allocated but never set yields null. A slot already
    /// zeroed by Free makes the GCHandle conversion throw InvalidOperationException, and a target
    /// of some other type throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.DatabaseServices.DimensionStyleOverrule GetDimensionStyleOverruleTarget(
        ja* handle)
    {
        // *(long*)handle takes the first 8 bytes of ja as the stored handle value. Every handle
        // helper in this group reads and writes that same slot, so its position must stay at the
        // start of the struct.
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.DatabaseServices.DimensionStyleOverrule) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Replaces the object that the existing handle refers to, without allocating a new handle.
    /// GCHandle is a struct, but setting Target writes through to the runtime's handle table.
    /// Changing it on this local copy is therefore seen by every later read of the same slot.
    /// Returns the pointer it was given.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ja* SetDimensionStyleOverruleTarget(
        ja* handle,
        EvnoTec.ZaldeLix.DatabaseServices.DimensionStyleOverrule t)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        gcHandle.Target = (object) t;
        return handle;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot, so a stale value cannot be turned back into a
    /// GCHandle. After this, a Get, Set or second Free on the same struct throws at the conversion
    /// rather than reaching a released handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDimensionStyleOverruleHandle(ja* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        ((GCHandle) gcHandle).Free();
        *(long*) handle = 0L;
    }

    internal static unsafe void DestroyDimensionStyleOverrule(ZcDbDimensionStyleOverrule* overrule)
    {
        pan((ZcRxOverrule*) overrule);
    }

    /// <summary>
    /// Allocates a Normal GCHandle with a null target, which keeps no object alive yet, and records
    /// its value in the struct. This must run before any Get, Set or Free on that struct. Calling
    /// it again overwrites the slot and leaves the earlier handle allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe ja* AllocDimensionStyleOverruleHandle(ja* handle)
    {
        // ToPointer gives the handle's pointer-sized value, and the long cast stores it in the
        // 8-byte slot. The later IntPtr conversions read that value back.
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    /// <summary>
    /// Performs the same read as GetDimensionStyleOverruleTarget: it converts the stored value to a
    /// GCHandle and casts its target. The result is null before any Set has run.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.DatabaseServices.DimensionStyleOverrule DimensionStyleOverruleFromHandle(
        ja* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.DatabaseServices.DimensionStyleOverrule) ((GCHandle) gcHandle).Target;
    }

    internal static unsafe void DwgFilerSetError(
        EvnoTec.ZaldeLix.DatabaseServices.OdMgDwgFiler* filer,
        Zcad.ErrorStatus status)
    {
    }

    /// <summary>
    /// Follows the same slot layout and lifecycle as the dimension-style helpers, but over jj and
    /// typed to DwgFiler. A target that is not a DwgFiler fails the cast with InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.DatabaseServices.DwgFiler GetDwgFilerTarget(jj* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.DatabaseServices.DwgFiler) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Points the DwgFiler handle at t through the handle table and returns the same jj pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe jj* SetDwgFilerTarget(
        jj* handle,
        EvnoTec.ZaldeLix.DatabaseServices.DwgFiler t)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        gcHandle.Target = (object) t;
        return handle;
    }

    /// <summary>
    /// Frees the DwgFiler handle and zeroes its slot. Any later use of this jj needs a new Alloc
    /// first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDwgFilerHandle(jj* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        ((GCHandle) gcHandle).Free();
        *(long*) handle = 0L;
    }

    /// <summary>
    /// Creates the DwgFiler handle with a null target, so a Get before any Set returns null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe jj* AllocDwgFilerHandle(jj* handle)
    {
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    /// <summary>
    /// Reads the DxfFiler stored behind the jm slot. The result is null until SetDxfFilerTarget has
    /// stored an object.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.DatabaseServices.DxfFiler GetDxfFilerTarget(jm* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.DatabaseServices.DxfFiler) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Swaps the DxfFiler behind the existing handle; the handle value in the slot stays the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe jm* SetDxfFilerTarget(
        jm* handle,
        EvnoTec.ZaldeLix.DatabaseServices.DxfFiler t)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        gcHandle.Target = (object) t;
        return handle;
    }

    /// <summary>
    /// Frees the DxfFiler handle, then writes 0 so the slot no longer names a released handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDxfFilerHandle(jm* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        ((GCHandle) gcHandle).Free();
        *(long*) handle = 0L;
    }

    /// <summary>
    /// Allocates the DxfFiler handle; it must precede the other jm helpers.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe jm* AllocDxfFilerHandle(jm* handle)
    {
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    internal static unsafe void CheckEvalVariantCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbEvalVariant* pDest,
        int nBufLen,
        ZcDbEvalVariant* pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Copies nCount pointers into a buffer with room for nBufLen of them, converting both counts
    /// to bytes at 8 per element. For nBufLen 10 and nCount 3, that is 80 bytes of room and 24
    /// bytes to copy. A count of zero or less returns before any copy. bSameBuffer sends the copy
    /// to the checked memmove, which handles overlapping ranges; separate buffers go to ijx with
    /// the same four arguments.
    /// </summary>
    internal static unsafe void CopyDimDataPointers(
        ZcDbDimData** pDest,
        int nBufLen,
        ZcDbDimData** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckDimDataCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            // Widening to ulong before multiplying keeps the product in 64 bits, so a positive
            // count up to int.MaxValue cannot overflow the byte size.
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedDimData(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            ijx(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckDimDataCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbDimData** pDest,
        int nBufLen,
        ZcDbDimData** pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Validates the arguments and then moves bytes, returning 0 on success or an errno-style code.
    /// The zero-size test runs first, so copying nothing succeeds even with null pointers. A null
    /// destination or source sets errno to 22 (EINVAL), calls the CRT invalid-parameter handler and
    /// returns 22.
    /// </summary>
    internal static unsafe int MemMoveCheckedDimData(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Only a strictly smaller destination is rejected, with errno 34 (ERANGE) and nothing
        // moved. For example, 16 bytes of room and 24 to copy fails here, while 24 and 24 passes.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove, unlike memcpy, gives a correct result when source and destination overlap. That
        // is the case the same-buffer branch of the callers sends here.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Has the same shape as CopyDimDataPointers, but for entity pointers. It uses 8 bytes per
    /// element, returns early when nCount is 0 or less, and calls MemMoveCheckedEntity for one
    /// shared buffer and iky for two.
    /// </summary>
    internal static unsafe void CopyEntityPointers(
        ZcDbEntity** pDest,
        int nBufLen,
        ZcDbEntity** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckEntityCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedEntity(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            iky(Destination, DestinationSize, Source, SourceSize);
        }
    }

    /// <summary>
    /// Copies 64-bit integers at 8 bytes each, the same element size as the pointer copies. It
    /// calls the same MemMoveCheckedEntity and iky as the entity copy, since those only see untyped
    /// byte counts. For example, nCount 5 moves 40 bytes.
    /// </summary>
    internal static unsafe void CopyInt64Values(
        long* pDest,
        int nBufLen,
        long* pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckInt64Copy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedEntity(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            iky(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckEntityCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbEntity** pDest,
        int nBufLen,
        ZcDbEntity** pSource,
        int nCount)
    {
    }

    internal static unsafe void CheckFullSubentPathCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbFullSubentPath* pDest,
        int nBufLen,
        ZcDbFullSubentPath* pSource,
        int nCount)
    {
    }

    internal static unsafe void CheckInt64Copy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        long* pDest,
        int nBufLen,
        long* pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Runs the same checks in the same order as MemMoveCheckedDimData. It works on untyped bytes,
    /// so both the entity and the int64 copies pass through it.
    /// </summary>
    internal static unsafe int MemMoveCheckedEntity(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Passes the text style table to ool as its base symbol-table type, along with the entry name
    /// as a native char pointer and recordId as the place for the result. getErasedRecord is
    /// marshalled as a single byte because of U1. ool's ErrorStatus is returned unchanged.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus GetTextStyleTableRecordId(
        ZcDbTextStyleTable* table,
        char* entryName,
        ZcDbObjectId* recordId,
        [MarshalAs(UnmanagedType.U1)] bool getErasedRecord)
    {
        return ool((ZcDbSymbolTable*) table, entryName, recordId, getErasedRecord);
    }

    /// <summary>
    /// Forwards target and text to ojx and returns ojx's pointer result unchanged.
    /// </summary>
    internal static unsafe ZcString* AssignZcString(
        ZcString* target,
        char* text)
    {
        return ojx(target, text);
    }

    /// <summary>
    /// Reinterprets the field value as ZcValue* and hands it to oeb. Only the pointer type changes.
    /// </summary>
    internal static unsafe void DestroyFieldValue(ZcFdFieldValue* value)
    {
        oeb((ZcValue*) value);
    }

    /// <summary>
    /// Reads the FieldEvaluatorLoader behind the jr slot. It returns null after Alloc and before
    /// Set, and throws if the slot was zeroed.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.DatabaseServices.FieldEvaluatorLoader GetFieldEvaluatorLoaderTarget(
        jr* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.DatabaseServices.FieldEvaluatorLoader) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Replaces the loader object behind the existing jr handle and returns the same pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe jr* SetFieldEvaluatorLoaderTarget(
        jr* handle,
        EvnoTec.ZaldeLix.DatabaseServices.FieldEvaluatorLoader t)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        gcHandle.Target = (object) t;
        return handle;
    }

    /// <summary>
    /// Allocates the jr handle with a null target; it must run before the Get and Set helpers for
    /// jr.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe jr* AllocFieldEvaluatorLoaderHandle(jr* handle)
    {
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    /// <summary>
    /// Stores t as the target of the GCHandle held in the first 8 bytes of js. The slot must
    /// already hold an allocated handle, or the conversion throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe js* SetFieldEvaluatorTarget(
        js* handle,
        EvnoTec.ZaldeLix.DatabaseServices.FieldEvaluator t)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        gcHandle.Target = (object) t;
        return handle;
    }

    /// <summary>
    /// Copies field pointers at 8 bytes each. Overlapping ranges in one buffer go through
    /// MemMoveCheckedField, and separate buffers go to ilx. With nBufLen 4 and nCount 4, both sizes
    /// are 32 bytes and the size check passes.
    /// </summary>
    internal static unsafe void CopyFieldPointers(
        ZcDbField** pDest,
        int nBufLen,
        ZcDbField** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckFieldCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedField(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            ilx(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckFieldCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbField** pDest,
        int nBufLen,
        ZcDbField** pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Applies the zero-size, null-pointer and size checks before memmove, returning 0, 22 or 34 in
    /// that order of precedence.
    /// </summary>
    internal static unsafe int MemMoveCheckedField(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Reinterprets the parameter pointer as ZcString* and passes it to nrx, so whatever nrx does
    /// to a ZcString is what this parameter gets.
    /// </summary>
    internal static unsafe void DestroyGeoProjectionParameter(ZcDbGeoProjectionParameter* parameter)
    {
        nrx((ZcString*) parameter);
    }

    /// <summary>
    /// Copies coordinate-system category pointers at 8 bytes each. It returns early for nCount 0 or
    /// less, and chooses MemMoveCheckedGeoCategory for a shared buffer or imi for two buffers.
    /// </summary>
    internal static unsafe void CopyGeoCategoryPointers(
        ZcDbGeoCoordinateSystemCategory** pDest,
        int nBufLen,
        ZcDbGeoCoordinateSystemCategory** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckGeoCategoryCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedGeoCategory(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            imi(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckGeoCategoryCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbGeoCoordinateSystemCategory** pDest,
        int nBufLen,
        ZcDbGeoCoordinateSystemCategory** pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Treats a zero source size as success before looking at either pointer. A null pointer
    /// returns 22, and a too-small destination returns 34.
    /// </summary>
    internal static unsafe int MemMoveCheckedGeoCategory(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Copies coordinate-system pointers at 8 bytes each, using MemMoveCheckedGeoSystem for one
    /// shared buffer and imt otherwise.
    /// </summary>
    internal static unsafe void CopyGeoSystemPointers(
        ZcDbGeoCoordinateSystem** pDest,
        int nBufLen,
        ZcDbGeoCoordinateSystem** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckGeoSystemCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedGeoSystem(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            imt(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckGeoSystemCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbGeoCoordinateSystem** pDest,
        int nBufLen,
        ZcDbGeoCoordinateSystem** pSource,
        int nCount)
    {
    }

    internal static unsafe void CheckGeoProjectionParameterCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbGeoProjectionParameter* pDest,
        int nBufLen,
        ZcDbGeoProjectionParameter* pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Uses the same validation sequence as the other checked moves. Its int result reports 0, 22
    /// or 34, and errno is set on either failure.
    /// </summary>
    internal static unsafe int MemMoveCheckedGeoSystem(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Copies crossing pointers at 8 bytes each. bSameBuffer picks MemMoveCheckedCrossing, which
    /// tolerates overlap, and separate buffers go to ind.
    /// </summary>
    internal static unsafe void CopyCrossingPointers(
        ZcDbMPolygonCrossing** pDest,
        int nBufLen,
        ZcDbMPolygonCrossing** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckCrossingCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedCrossing(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            ind(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckCrossingCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbMPolygonCrossing** pDest,
        int nBufLen,
        ZcDbMPolygonCrossing** pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Zero bytes succeed immediately. Otherwise both pointers must be non-null, and the
    /// destination size must be at least the source size before memmove runs.
    /// </summary>
    internal static unsafe int MemMoveCheckedCrossing(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Reinterprets the colors pointer as kb* and passes it to iof; nothing else is done here.
    /// </summary>
    internal static unsafe void DestroyMgContextualColors(
        ZcMgContextualColors* colors)
    {
        iof((kb*) colors);
    }

    internal static unsafe void DestroyContextualColors2(ZcGiContextualColors2* colors)
    {
    }

    internal static unsafe void DestroyContextualColors(ZcGiContextualColors* colors)
    {
    }

    /// <summary>
    /// Reads the ContextualColors behind the kc slot, giving null until a target has been stored.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.GraphicsInterface.ContextualColors GetContextualColorsTarget(
        kc* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.GraphicsInterface.ContextualColors) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Frees the kc handle and writes 0 so the slot cannot be reused without a new Alloc.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeContextualColorsHandle(kc* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        ((GCHandle) gcHandle).Free();
        *(long*) handle = 0L;
    }

    /// <summary>
    /// Allocates the kc handle with a null target and stores its value in the struct.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe kc* AllocContextualColorsHandle(kc* handle)
    {
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    internal static unsafe void DestroyGdiDrawObject(ZcGiGdiDrawObject* drawObject)
    {
    }

    /// <summary>
    /// Reads the GdiDrawObject behind the kh slot. A target of another type throws
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.GraphicsInterface.GdiDrawObject GetGdiDrawObjectTarget(
        kh* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.GraphicsInterface.GdiDrawObject) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Releases the kh handle, then clears the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGdiDrawObjectHandle(kh* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        ((GCHandle) gcHandle).Free();
        *(long*) handle = 0L;
    }

    /// <summary>
    /// Creates the kh handle with no target; it must run before any read of the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe kh* AllocGdiDrawObjectHandle(kh* handle)
    {
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    /// <summary>
    /// Reinterprets the glyph as ZcGiDrawable* and passes it to pnc.
    /// </summary>
    internal static unsafe void DestroyGlyph(ZcGiGlyph* glyph)
    {
        pnc((ZcGiDrawable*) glyph);
    }

    /// <summary>
    /// Reads the Glyph behind the fz slot, giving null after Alloc and before Set.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.GraphicsInterface.Glyph GetGlyphTarget(fz* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.GraphicsInterface.Glyph) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Points the existing fz handle at t and returns fz unchanged.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe fz* SetGlyphTarget(
        fz* handle,
        EvnoTec.ZaldeLix.GraphicsInterface.Glyph t)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        gcHandle.Target = (object) t;
        return handle;
    }

    /// <summary>
    /// Frees the fz handle and zeroes it. A second Free then throws at the conversion.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGlyphHandle(fz* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        ((GCHandle) gcHandle).Free();
        *(long*) handle = 0L;
    }

    /// <summary>
    /// Allocates the fz handle with a null target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe fz* AllocGlyphHandle(fz* handle)
    {
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    /// <summary>
    /// Maps each managed grip result to the native enum member with the matching meaning. For
    /// example, NoRedrawGrip becomes eNoRedrawGrip and GripHotToWarm becomes eGripHotToWarm.
    /// </summary>
    internal static ZcDbGripOperations.ReturnValue ToNativeGripReturnValue(
        EvnoTec.ZaldeLix.DatabaseServices.GripData.ReturnValue rtValue)
    {
        switch (rtValue)
        {
            case EvnoTec.ZaldeLix.DatabaseServices.GripData.ReturnValue.Ok:
                return ZcDbGripOperations.ReturnValue.eOk;
            case EvnoTec.ZaldeLix.DatabaseServices.GripData.ReturnValue.Failure:
                return ZcDbGripOperations.ReturnValue.eFailure;
            case EvnoTec.ZaldeLix.DatabaseServices.GripData.ReturnValue.NoRedrawGrip:
                return ZcDbGripOperations.ReturnValue.eNoRedrawGrip;
            case EvnoTec.ZaldeLix.DatabaseServices.GripData.ReturnValue.GripHotToWarm:
                return ZcDbGripOperations.ReturnValue.eGripHotToWarm;
            default:
                // GetNewGripPoints is matched here rather than in its own case. Every value not
                // listed, including an out-of-range cast such as (ReturnValue)99, maps to
                // eFailure.
                ZcDbGripOperations.ReturnValue num = rtValue == EvnoTec.ZaldeLix.DatabaseServices.GripData.ReturnValue.GetNewGripPoints ? ZcDbGripOperations.ReturnValue.eGetNewGripPoints : ZcDbGripOperations.ReturnValue.eFailure;
                return num;
        }
    }

    /// <summary>
    /// Reads the GripData behind the jp slot, giving null if no target has been set.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe EvnoTec.ZaldeLix.DatabaseServices.GripData GetGripDataTarget(
        jp* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        return (EvnoTec.ZaldeLix.DatabaseServices.GripData) ((GCHandle) gcHandle).Target;
    }

    /// <summary>
    /// Changes which GripData the jp handle refers to; the handle value itself is kept.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe jp* SetGripDataTarget(
        jp* handle,
        EvnoTec.ZaldeLix.DatabaseServices.GripData t)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        gcHandle.Target = (object) t;
        return handle;
    }

    /// <summary>
    /// Frees the jp handle and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGripDataHandle(jp* handle)
    {
        GCHandle gcHandle = (GCHandle) new System.IntPtr(*(long*) handle);
        ((GCHandle) gcHandle).Free();
        *(long*) handle = 0L;
    }

    /// <summary>
    /// Allocates the jp handle with a null target; it must precede any Get or Set on it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe jp* AllocGripDataHandle(jp* handle)
    {
        System.IntPtr hglobal = (System.IntPtr) GCHandle.Alloc((object) null);
        *(long*) handle = (long) hglobal.ToPointer();
        return handle;
    }

    /// <summary>
    /// Searches the array from startIndex and removes one match. It returns true only when
    /// something was removed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RemoveGripData(dq* array, ZcDbGripData** value, int startIndex)
    {
        int index = iqo(array, value, startIndex);
        // A result of -1 from iqo is taken as no match, so false is returned and iqp is never
        // called. Any other value is passed to iqp as the index to remove.
        if (index == -1)
            return false;
        iqp(array, index);
        return true;
    }

    /// <summary>
    /// Copies grip-data pointers at 8 bytes each, choosing MemMoveCheckedGripData for overlapping
    /// use of one buffer and iqx for separate buffers.
    /// </summary>
    internal static unsafe void CopyGripDataPointers(
        ZcDbGripData** pDest,
        int nBufLen,
        ZcDbGripData** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckGripDataCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            MemMoveCheckedGripData(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            iqx(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckGripDataCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbGripData** pDest,
        int nBufLen,
        ZcDbGripData** pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Validates in the same order as the other checked moves: zero size succeeds, a null pointer
    /// returns 22, and a short destination returns 34.
    /// </summary>
    internal static unsafe int MemMoveCheckedGripData(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe void CheckGripModeCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcDbMultiModesGripPE.GripMode* pDest,
        int nBufLen,
        ZcDbMultiModesGripPE.GripMode* pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Copies floats, so both counts become bytes at 4 per element rather than 8. For example,
    /// nBufLen 6 and nCount 5 give 24 bytes of room and 20 to copy.
    /// </summary>
    internal static unsafe void CopyFloatValues(
        float* pDest,
        int nBufLen,
        float* pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        CheckFloatCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 4UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 4UL;
            MemMoveCheckedFloat(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 4UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 4UL;
            irs(Destination, DestinationSize, Source, SourceSize);
        }
    }

    internal static unsafe void CheckFloatCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        float* pDest,
        int nBufLen,
        float* pSource,
        int nCount)
    {
    }

    internal static unsafe void CheckColorCopy(
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
        ZcCmColor* pDest,
        int nBufLen,
        ZcCmColor* pSource,
        int nCount)
    {
    }

    /// <summary>
    /// Uses the same checks as the pointer variants. Sizes arrive already in bytes, so the 4-byte
    /// element width does not affect the checks here.
    /// </summary>
    internal static unsafe int MemMoveCheckedFloat(
        void* _Destination,
        ulong _DestinationSize,
        void* _Source,
        ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
            return 0;
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Copies 2D curve pointers at 8 bytes each. It first calls iry with the same arguments,
    /// returns for nCount 0 or less, then calls irz when bSameBuffer is true and isa otherwise.
    /// </summary>
    internal static unsafe void CopyCurve2dPointers(
        ZcGeCurve2d** pDest,
        int nBufLen,
        ZcGeCurve2d** pSource,
        int nCount,
        [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        iry(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
            return;
        if (bSameBuffer)
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            irz(Destination, DestinationSize, Source, SourceSize);
        }
        else
        {
            ulong num = (ulong) nBufLen * 8UL;
            void* Destination = (void*) pDest;
            ulong DestinationSize = num;
            void* Source = (void*) pSource;
            ulong SourceSize = (ulong) nCount * 8UL;
            isa(Destination, DestinationSize, Source, SourceSize);
        }
    }
}
