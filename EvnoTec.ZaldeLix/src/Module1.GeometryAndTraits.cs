/*
 * Wraps native geometry, database and graphics-traits objects for managed callers through a few
 * recurring helper shapes. Buffer copy helpers turn element counts into byte sizes. When the
 * buffers are the same they copy through a checked memmove that returns 0 or an errno-style code;
 * otherwise they hand off to a separate routine. Destructor-style helpers run base cleanup, then
 * release 16 bytes only when bit 0 of the delete flags is set. Array helpers wrap find, insert and
 * remove calls. GCHandle helpers keep a handle as a 64-bit integer in a native slot, so a slot
 * must be allocated before its target is set or read, and freed only once.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.GraphicsInterface;

internal partial class Module1
{
    /// <summary>
    /// Copies nCount pointers from pSource into a buffer of nBufLen pointers at 8 bytes per
    /// element. For example, nBufLen 10 and nCount 3 give an 80-byte destination size and a 24-byte
    /// source size.
    /// </summary>
    internal static unsafe void jdk(ZcDb3dSolid** pDest, int nBufLen, ZcDb3dSolid** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        jdo(bSameBuffer, pDest, nBufLen, pSource, nCount);
        // A zero or negative count copies nothing and skips both copy routines, so no byte size is
        // ever computed from a negative count.
        if (nCount <= 0)
        {
            return;
        }

        // Same-buffer copies go through jds, whose memmove tolerates overlapping source and
        // destination ranges.
        if (bSameBuffer)
        {
            jds(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            return;
        }

        // Separate buffers go to jdt; its return code is discarded here, as is the one from jds
        // above.
        jdt(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
    }

    internal static unsafe void jdo([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDb3dSolid** pDest, int nBufLen, ZcDb3dSolid** pSource, int nCount)
    {
    }

    /// <summary>
    /// Checked byte copy. It returns 0 on success, 22 with errno set when either pointer is null,
    /// and 34 with errno set when the destination is smaller than the source. On any error the
    /// destination is left untouched.
    /// </summary>
    internal static unsafe int jds(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-byte copy succeeds before the pointer checks run, so null pointers are accepted
        // when there is nothing to copy.
        if (_SourceSize == 0L)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            // The error is both stored in errno and returned, so a caller may read either one.
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Example: a 10-slot pointer buffer (80 bytes) receiving 11 pointers (88 bytes) fails here
        // with 34, and nothing is copied.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // Only _SourceSize bytes move; any destination bytes past them keep their old contents.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Same flow as jdk, but for 4-byte color elements: nBufLen 5 and nCount 2 yield sizes of 20
    /// and 8 bytes.
    /// </summary>
    internal static unsafe void jea(ZcCmEntityColor* pDest, int nBufLen, ZcCmEntityColor* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        jeb(bSameBuffer, pDest, nBufLen, pSource, nCount);
        // The count test wraps both branches instead of returning early; a count of 0 or less
        // still copies nothing.
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                jeh(pDest, (ulong)nBufLen * 4ul, pSource, (ulong)nCount * 4ul);
            }
            else
            {
                jei(pDest, (ulong)nBufLen * 4ul, pSource, (ulong)nCount * 4ul);
            }
        }
    }

    internal static unsafe void jeb([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcCmEntityColor* pDest, int nBufLen, ZcCmEntityColor* pSource, int nCount)
    {
    }

    /// <summary>
    /// Same null, size and memmove checks and the same return codes as jds, used by the color copy
    /// in jea.
    /// </summary>
    internal static unsafe int jeh(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }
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
        // With 4-byte elements, a 3-slot destination (12 bytes) rejects 4 source colors (16 bytes)
        // with code 34.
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
    /// Passes array, index and value to jdm and hands its result straight back.
    /// </summary>
    internal static unsafe ma* jem(ma* array, int index, ZcDbSubentId** value)
    {
        return jdm(array, index, value);
    }

    /// <summary>
    /// Pointer copy for NURBS surface arrays at 8 bytes per element. It is routed to jey when the
    /// buffers are the same and to jez otherwise.
    /// </summary>
    internal static unsafe void jeu(ZcDbNurbSurface** pDest, int nBufLen, ZcDbNurbSurface** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        jex(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                jey(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
            else
            {
                jez(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
        }
    }

    internal static unsafe void jew([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbSubentId* pDest, int nBufLen, ZcDbSubentId* pSource, int nCount)
    {
    }

    internal static unsafe void jex([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbNurbSurface** pDest, int nBufLen, ZcDbNurbSurface** pSource, int nCount)
    {
    }

    /// <summary>
    /// Checked memmove serving the NURBS surface pointer copy, with the same rules as jds.
    /// </summary>
    internal static unsafe int jey(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }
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
        // An nCount larger than nBufLen makes _SourceSize exceed _DestinationSize, so the call
        // ends here with 34.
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
    /// Passes the table, name, output id pointer and getErasedRecord flag to ool, and returns its
    /// ErrorStatus unchanged.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus jfa(ZcDbSymbolTable* table, char* entryName, ZcDbObjectId* recordId, [MarshalAs(UnmanagedType.U1)] bool getErasedRecord)
    {
        return ool(table, entryName, recordId, getErasedRecord);
    }

    /// <summary>
    /// Pointer copy for text editor paragraph arrays at 8 bytes per element; same-buffer copies use
    /// jfl, others use jfm.
    /// </summary>
    internal static unsafe void jfi(ZcDbTextEditorParagraph** pDest, int nBufLen, ZcDbTextEditorParagraph** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        jfk(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                jfl(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
            else
            {
                jfm(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
        }
    }

    internal static unsafe void jfk([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbTextEditorParagraph** pDest, int nBufLen, ZcDbTextEditorParagraph** pSource, int nCount)
    {
    }

    /// <summary>
    /// Checked memmove used by jfi. A zero-size source returns 0 even when the pointers are null.
    /// </summary>
    internal static unsafe int jfl(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }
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
        // Example: 2 slots (16 bytes) against 3 paragraphs (24 bytes) returns 34.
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
    /// Frees the GCHandle whose value is stored in the slot, then writes 0 so the slot no longer
    /// names the freed handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void jft(lg* handleSlot)
    {
        // The slot is read as a raw 64-bit value, so it must hold a value produced by
        // GCHandle.ToIntPtr. A zeroed slot, for example after an earlier free, makes
        // GCHandle.FromIntPtr throw.
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its value in the slot, ready for a
    /// setter to fill in the target. Any handle already in the slot is overwritten without being
    /// freed, so the slot must not hold a live handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe lg* jfu(lg* handleSlot)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)handleSlot = intPtr.ToInt64();
        return handleSlot;
    }

    /// <summary>
    /// Reinterprets the managed-facing overrule pointer as ZcDbVisibilityOverrule and returns the
    /// visibility that sia reports for the subject.
    /// </summary>
    internal static unsafe ZcDb.Visibility jga(ZcMgVisibilityOverrule* overrule, ZcDbEntity* pSubject)
    {
        return sia((ZcDbVisibilityOverrule*)overrule, pSubject);
    }

    /// <summary>
    /// Forwards the new visibility and the doSubents flag to shz on the reinterpreted overrule, and
    /// returns its status unchanged.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus jgb(ZcMgVisibilityOverrule* overrule, ZcDbEntity* pSubject, ZcDb.Visibility newVal, [MarshalAs(UnmanagedType.U1)] bool doSubents)
    {
        return shz((ZcDbVisibilityOverrule*)overrule, pSubject, newVal, doSubents);
    }

    /// <summary>
    /// Passes the overrule, reinterpreted as mk*, to jge.
    /// </summary>
    internal static unsafe void jgd(ZcMgVisibilityOverrule* overrule)
    {
        jge((mk*)overrule);
    }

    /// <summary>
    /// Decodes the slot's handle and returns its target cast to VisibilityOverrule. A handle with
    /// no target yet gives null, and a target of another type makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe VisibilityOverrule jgf(ml* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        return (VisibilityOverrule)gchandle.Target;
    }

    /// <summary>
    /// Replaces the target on the existing handle. The handle value itself does not change, so the
    /// slot is not rewritten.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ml* jgg(ml* handleSlot, VisibilityOverrule target)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Frees the visibility overrule handle and clears the slot. After this the handle no longer
    /// keeps the managed object reachable.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jgh(ml* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// Runs pan on the overrule viewed as its ZcRxOverrule base.
    /// </summary>
    internal static unsafe void jgo(ZcDbVisibilityOverrule* overrule)
    {
        pan((ZcRxOverrule*)overrule);
    }

    /// <summary>
    /// Allocates an empty handle for a visibility overrule slot. This must happen before jgg or
    /// jgf, which both decode the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ml* jgr(ml* handleSlot)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)handleSlot = intPtr.ToInt64();
        return handleSlot;
    }

    /// <summary>
    /// Same read as jgf: decode the slot and cast the target to VisibilityOverrule.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe VisibilityOverrule jgs(ml* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        return (VisibilityOverrule)gchandle.Target;
    }

    /// <summary>
    /// Copies 2D vectors at 16 bytes each. For example, nBufLen 4 and nCount 4 give 64 and 64
    /// bytes, which pass the size check exactly.
    /// </summary>
    internal static unsafe void jgy(ZcGeVector2d* pDest, int nBufLen, ZcGeVector2d* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        jgz(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                jhd(pDest, (ulong)nBufLen * 16ul, pSource, (ulong)nCount * 16ul);
            }
            else
            {
                jhe(pDest, (ulong)nBufLen * 16ul, pSource, (ulong)nCount * 16ul);
            }
        }
    }

    internal static unsafe void jgz([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGeVector2d* pDest, int nBufLen, ZcGeVector2d* pSource, int nCount)
    {
    }

    /// <summary>
    /// Checked memmove for the vector copy. Equal destination and source sizes are accepted; only a
    /// smaller destination fails.
    /// </summary>
    internal static unsafe int jhd(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }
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
    /// Runs the 2D entity base cleanup som on the bound block; no memory is released.
    /// </summary>
    internal static unsafe void jhg(ZcGeBoundBlock2d* entity)
    {
        som((ZcGeEntity2d*)entity);
    }

    /// <summary>
    /// Deleting-destructor shape: som cleans up the 2D base first, then bit 0 of deleteFlags
    /// decides whether the 16 bytes are released.
    /// </summary>
    internal static unsafe void* jhh(ZcGeLine2d* entity, uint deleteFlags)
    {
        som((ZcGeEntity2d*)entity);
        // Only bit 0 is tested, so flags of 1 or 3 release the storage, while 0 or 2 leave it to
        // the caller.
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        // The pointer is returned either way; after a release it must not be dereferenced.
        return entity;
    }

    /// <summary>
    /// Same cleanup-then-optional-release sequence, applied to a 2D curve.
    /// </summary>
    internal static unsafe void* jhi(ZcGeCurve2d* entity, uint deleteFlags)
    {
        som((ZcGeEntity2d*)entity);
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        return entity;
    }

    /// <summary>
    /// Searches from start through jhn, where -1 means no match. foundAt is written only when a
    /// match exists and otherwise keeps its earlier value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jhj(km* array, ZcGeCurve2d** value, int* foundAt, int start)
    {
        int foundIndex = jhn(array, value, start);
        if (foundIndex == -1)
        {
            return false;
        }
        *foundAt = foundIndex;
        return true;
    }

    /// <summary>
    /// Passes array, index and value to jho and returns its result.
    /// </summary>
    internal static unsafe km* jhk(km* array, int index, ZcGeCurve2d** value)
    {
        return jho(array, index, value);
    }

    /// <summary>
    /// Hands the index jhn reports to jhm. When jhn returns -1, it returns false and jhm is never
    /// called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jhl(km* array, ZcGeCurve2d** value, int start)
    {
        int foundIndex = jhn(array, value, start);
        if (foundIndex == -1)
        {
            return false;
        }
        jhm(array, foundIndex);
        return true;
    }

    /// <summary>
    /// Runs the 3D base cleanup qww on the bound block without releasing memory.
    /// </summary>
    internal static unsafe void jhq(ZcGeBoundBlock3d* entity)
    {
        qww((ZcGeEntity3d*)entity);
    }

    /// <summary>
    /// Plane cleanup through qww, followed by a 16-byte release when bit 0 of deleteFlags is set.
    /// </summary>
    internal static unsafe void* jhr(ZcGePlane* entity, uint deleteFlags)
    {
        qww((ZcGeEntity3d*)entity);
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        return entity;
    }

    /// <summary>
    /// The entity is already typed as ZcGeEntity3d, so qww needs no cast here; the flags behave as
    /// in jhr.
    /// </summary>
    internal static unsafe void* jhs(ZcGeEntity3d* entity, uint deleteFlags)
    {
        qww(entity);
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        return entity;
    }

    /// <summary>
    /// Line cleanup through qww, with the same bit-0 release rule.
    /// </summary>
    internal static unsafe void* jht(ZcGeLine3d* entity, uint deleteFlags)
    {
        qww((ZcGeEntity3d*)entity);
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        return entity;
    }

    /// <summary>
    /// Curve cleanup through qww, with the same bit-0 release rule.
    /// </summary>
    internal static unsafe void* jhu(ZcGeCurve3d* entity, uint deleteFlags)
    {
        qww((ZcGeEntity3d*)entity);
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        return entity;
    }

    /// <summary>
    /// 3D curve search through jia. -1 is the not-found marker; any other result is stored in
    /// foundAt.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jhv(dp* array, ZcGeCurve3d** value, int* foundAt, int start)
    {
        int foundIndex = jia(array, value, start);
        if (foundIndex == -1)
        {
            return false;
        }
        *foundAt = foundIndex;
        return true;
    }

    /// <summary>
    /// Passes array, index and value to jib and returns its result.
    /// </summary>
    internal static unsafe dp* jhw(dp* array, int index, ZcGeCurve3d** value)
    {
        return jib(array, index, value);
    }

    /// <summary>
    /// Removes, via jhy, the entry that jia finds from start. A false result means jhy was not
    /// called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jhx(dp* array, ZcGeCurve3d** value, int start)
    {
        int foundIndex = jia(array, value, start);
        if (foundIndex == -1)
        {
            return false;
        }
        jhy(array, foundIndex);
        return true;
    }

    /// <summary>
    /// Copies 3D curve pointers at 8 bytes each, choosing jig for a shared buffer and jih
    /// otherwise.
    /// </summary>
    internal static unsafe void jhz(ZcGeCurve3d** pDest, int nBufLen, ZcGeCurve3d** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        jie(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                jig(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
            else
            {
                jih(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
        }
    }

    internal static unsafe void jie([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGeCurve3d** pDest, int nBufLen, ZcGeCurve3d** pSource, int nCount)
    {
    }

    /// <summary>
    /// Checked memmove for the 3D curve pointer copy; codes 22 and 34 are also written to errno.
    /// </summary>
    internal static unsafe int jig(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }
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
    /// Curve boundary cleanup goes through srn rather than an entity base cleanup, then releases 16
    /// bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* jii(ZcGeCurveBoundary* boundary, uint deleteFlags)
    {
        srn(boundary);
        if ((deleteFlags & 1) != 0)
        {
            delete(boundary, 16ul);
        }
        return boundary;
    }

    /// <summary>
    /// Runs qww on the position viewed as a 3D entity; nothing is released.
    /// </summary>
    internal static unsafe void jij(ZcGePosition3d* entity)
    {
        qww((ZcGeEntity3d*)entity);
    }

    /// <summary>
    /// Copies 3D entity pointers at 8 bytes each; for example, 6 pointers need a destination of at
    /// least 48 bytes.
    /// </summary>
    internal static unsafe void jim(ZcGeEntity3d** pDest, int nBufLen, ZcGeEntity3d** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        jin(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                jir(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
            else
            {
                jis(pDest, (ulong)nBufLen * 8ul, pSource, (ulong)nCount * 8ul);
            }
        }
    }

    internal static unsafe void jin([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGeEntity3d** pDest, int nBufLen, ZcGeEntity3d** pSource, int nCount)
    {
    }

    /// <summary>
    /// Checked memmove for the entity pointer copy, with the same rules as jds.
    /// </summary>
    internal static unsafe int jir(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }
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
    /// Passes the interval to soj together with the fixed value 1E-12.
    /// </summary>
    internal static unsafe void jit(ZcGeInterval* interval)
    {
        soj(interval, 1E-12);
    }

    /// <summary>
    /// Generic 2D entity form of the cleanup; som is called with no cast.
    /// </summary>
    internal static unsafe void* jiu(ZcGeEntity2d* entity, uint deleteFlags)
    {
        som(entity);
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        return entity;
    }

    /// <summary>
    /// Runs qww on the external surface; nothing is released.
    /// </summary>
    internal static unsafe void jiv(ZcGeExternalSurface* entity)
    {
        qww((ZcGeEntity3d*)entity);
    }

    /// <summary>
    /// Surface cleanup through qww, followed by a 16-byte release when bit 0 is set.
    /// </summary>
    internal static unsafe void* jiw(ZcGeSurface* entity, uint deleteFlags)
    {
        qww((ZcGeEntity3d*)entity);
        if ((deleteFlags & 1) != 0)
        {
            delete(entity, 16ul);
        }
        return entity;
    }

    /// <summary>
    /// Interval cleanup uses ssg, then applies the same bit-0 release rule.
    /// </summary>
    internal static unsafe void* jix(ZcGeInterval* interval, uint deleteFlags)
    {
        ssg(interval);
        if ((deleteFlags & 1) != 0)
        {
            delete(interval, 16ul);
        }
        return interval;
    }

    /// <summary>
    /// Runs som on the 2D point-on-curve without releasing memory.
    /// </summary>
    internal static unsafe void jjk(ZcGePointOnCurve2d* entity)
    {
        som((ZcGeEntity2d*)entity);
    }

    /// <summary>
    /// Runs qww on the 3D point-on-curve without releasing memory.
    /// </summary>
    internal static unsafe void jjl(ZcGePointOnCurve3d* entity)
    {
        qww((ZcGeEntity3d*)entity);
    }

    /// <summary>
    /// Runs qww on the point-on-surface without releasing memory.
    /// </summary>
    internal static unsafe void jjm(ZcGePointOnSurface* entity)
    {
        qww((ZcGeEntity3d*)entity);
    }

    /// <summary>
    /// Sets a Context as the target of the slot's existing handle, so the slot must already hold an
    /// allocated handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ms* jjz(ms* handleSlot, Context target)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Target = target;
        return handleSlot;
    }

    internal static unsafe void jku(ZcGiDistantLightTraits* traits)
    {
    }

    internal static unsafe void jkw(ZcGiStandardLightTraits* traits)
    {
    }

    internal static unsafe void jkx(ZcGiLightTraits* traits)
    {
    }

    internal static unsafe void jky(ZcGiNonEntityTraits* traits)
    {
    }

    internal static unsafe void jkz(ZcGiDrawableTraits* traits)
    {
    }

    internal static unsafe void jla(ZcGiSubEntityTraits* traits)
    {
    }

    /// <summary>
    /// Stores a DistantLightTraits as the target of the slot's handle and returns the same slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe my* jlb(my* handleSlot, DistantLightTraits target)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Frees the distant light handle and zeroes the slot; a second call would then throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void jlc(my* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// Returns the slot's target cast to DistantLightTraits, or null if no target has been set.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DistantLightTraits jlk(my* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        return (DistantLightTraits)gchandle.Target;
    }

    /// <summary>
    /// Allocates an empty handle for a distant light slot, before any call to jlb or jlk.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe my* jll(my* handleSlot)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)handleSlot = intPtr.ToInt64();
        return handleSlot;
    }

    /// <summary>
    /// Sets a DrawableTraits as the target of the existing handle in the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe no* jls(no* handleSlot, DrawableTraits target)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Passes the render settings traits, reinterpreted as nr*, to jlw.
    /// </summary>
    internal static unsafe void jlu(ZcMgRenderSettingsTraits* traits)
    {
        jlw((nr*)traits);
    }

    internal static unsafe void jlz(ZcGiRenderSettingsTraits* traits)
    {
    }

    /// <summary>
    /// Sets a RenderSettingsTraits as the target of the existing handle in the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ns* jmb(ns* handleSlot, RenderSettingsTraits target)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Frees the render settings handle and writes 0 into the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void jmc(ns* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// Returns the slot's target cast to RenderSettingsTraits; a target of another type makes the
    /// cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe RenderSettingsTraits jme(ns* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        return (RenderSettingsTraits)gchandle.Target;
    }

    /// <summary>
    /// Allocates an empty handle for a render settings slot; jmb and jme read the slot afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ns* jmf(ns* handleSlot)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)handleSlot = intPtr.ToInt64();
        return handleSlot;
    }

    internal static unsafe void jml([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGiHatchPatternDefinition* pDest, int nBufLen, ZcGiHatchPatternDefinition* pSource, int nCount)
    {
    }

    /// <summary>
    /// Passes the IBL background traits, reinterpreted as nx*, to jnb.
    /// </summary>
    internal static unsafe void jmo(ZcMgIBLBackgroundTraits* traits)
    {
        jnb((nx*)traits);
    }

    internal static unsafe void jne(ZcGiIBLBackgroundTraits* traits)
    {
    }

    /// <summary>
    /// Returns the slot's target cast to IBLBackgroundTraits.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IBLBackgroundTraits jng(ny* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        return (IBLBackgroundTraits)gchandle.Target;
    }

    /// <summary>
    /// Frees the IBL background handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void jnh(ny* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// Allocates an empty handle for an IBL background slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ny* jnj(ny* handleSlot)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)handleSlot = intPtr.ToInt64();
        return handleSlot;
    }

    /// <summary>
    /// Sets a LightTraits as the target of the existing handle in the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe pj* jnv(pj* handleSlot, LightTraits target)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Frees the light traits handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void jnw(pj* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// Returns the slot's target cast to LightTraits, or null while no target is set.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe LightTraits jnx(pj* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        return (LightTraits)gchandle.Target;
    }

    /// <summary>
    /// Allocates an empty handle for a light traits slot; it must come before jnv and jnx.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe pj* jny(pj* handleSlot)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)handleSlot = intPtr.ToInt64();
        return handleSlot;
    }

    /// <summary>
    /// Line type search through jof. A -1 result returns false and leaves foundAt unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jnz(pm* array, ZcGiLineType* value, int* foundAt, int start)
    {
        int foundIndex = jof(array, value, start);
        if (foundIndex == -1)
        {
            return false;
        }
        *foundAt = foundIndex;
        return true;
    }

    /// <summary>
    /// Passes array, index and value to jog and returns its result.
    /// </summary>
    internal static unsafe pm* joa(pm* array, int index, ZcGiLineType* value)
    {
        return jog(array, index, value);
    }

    /// <summary>
    /// Removes, via joc, the entry jof finds at or after start; joc runs only when an index was
    /// found.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool job(pm* array, ZcGiLineType* value, int start)
    {
        int foundIndex = jof(array, value, start);
        if (foundIndex == -1)
        {
            return false;
        }
        joc(array, foundIndex);
        return true;
    }

    /// <summary>
    /// Copies line types at 4 bytes each; for example, nBufLen 8 and nCount 8 give 32 bytes on both
    /// sides.
    /// </summary>
    internal static unsafe void joe(ZcGiLineType* pDest, int nBufLen, ZcGiLineType* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        joi(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                jok(pDest, (ulong)nBufLen * 4ul, pSource, (ulong)nCount * 4ul);
            }
            else
            {
                jol(pDest, (ulong)nBufLen * 4ul, pSource, (ulong)nCount * 4ul);
            }
        }
    }

    internal static unsafe void joi([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGiLineType* pDest, int nBufLen, ZcGiLineType* pSource, int nCount)
    {
    }

    /// <summary>
    /// Checked memmove for the line type copy, returning 0, 22 or 34 like jds.
    /// </summary>
    internal static unsafe int jok(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0L)
        {
            return 0;
        }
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
    /// Passes the material traits, reinterpreted as ot*, to jqk.
    /// </summary>
    internal static unsafe void jon(ZcMgMaterialTraits* traits)
    {
        jqk((ot*)traits);
    }

    /// <summary>
    /// Returns the slot's target cast to MaterialTraits.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MaterialTraits jqn(ou* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        return (MaterialTraits)gchandle.Target;
    }

    /// <summary>
    /// Frees the material traits handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void jqo(ou* handleSlot)
    {
        IntPtr handle = new IntPtr(*(long*)handleSlot);
        GCHandle gchandle = GCHandle.FromIntPtr(handle);
        gchandle.Free();
        *(long*)handleSlot = 0L;
    }

    /// <summary>
    /// Allocates an empty handle for a material traits slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ou* jqp(ou* handleSlot)
    {
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)handleSlot = intPtr.ToInt64();
        return handleSlot;
    }

    internal static unsafe void jrw(ZcGiPointLightTraits* traits)
    {
    }
}
