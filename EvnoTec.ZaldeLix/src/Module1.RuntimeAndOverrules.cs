/*
 * Bridges native structures to managed objects and provides allocation, copy and overrule
 * call-through helpers for Module1. Each *Root struct keeps a GCHandle in its first eight bytes as
 * a 64-bit integer. The lifecycle of a root runs Alloc, Set, Get, Free: an Alloc method creates a
 * handle with a null target, a Set method points it at a managed object, a Get or ...Of method
 * casts the target back, and a Free method releases the handle and zeroes the slot. The allocation
 * helpers turn an element count into a byte size, saturate on overflow and choose hvj, @new or
 * null by size. The overrule methods cast a ZcMg wrapper pointer to its ZcDb overrule base and
 * forward their arguments unchanged.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

internal partial class Module1
{
    /// <summary>
    /// Rebuilds the GCHandle from the integer in the slot and frees it. It then writes zero so the
    /// slot no longer names a released handle. The root must hold a handle from AllocFactoryRoot
    /// and must be freed only once, because the handle is gone after the first call.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeFactoryRoot(FactoryRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Creates a Normal handle whose target is null and stores its integer form in the root's first
    /// eight bytes. Whatever the slot held before is overwritten without being freed. The same
    /// pointer is returned so the call can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FactoryRoot* AllocFactoryRoot(FactoryRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    /// <summary>
    /// Reports false for every factory pointer, null included, because the argument is never read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FactoryIsEnabled(ZcMgObjectFactoryBase* factory)
    {
        return false;
    }

    /// <summary>
    /// Runs ExtensionLoader.Terminate and discards any exception it throws, so the cleanup steps
    /// that follow still run when termination fails.
    /// </summary>
    internal static void PreCleanUp()
    {
        try
        {
            ExtensionLoader.Terminate();
        }
        catch (global::System.Exception)
        {
        }
    }

    /// <summary>
    /// Accepts every pointer, null included, as a valid item.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsItemValid(NativeItem* item)
    {
        return true;
    }

    /// <summary>
    /// Accepts every pointer, null included, as a valid entry.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEntryValid(NativeEntry* entry)
    {
        return true;
    }

    /// <summary>
    /// Uses the same free-then-zero sequence as FreeFactoryRoot, applied to a ValueRoot slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeValueRoot(ValueRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Uses the same free-then-zero sequence, applied to a DisposableWrapperRoot slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDisposableWrapperRoot(DisposableWrapperRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Gives root a new handle of its own to the object that r's handle targets. Both roots then
    /// refer to one DisposableWrapper, but each must be freed separately, and freeing r leaves root
    /// usable. Root's previous slot value is overwritten, not freed.
    /// </summary>
    [SpecialName]
    internal static unsafe DisposableWrapperRoot* CopyDisposableWrapperRoot(DisposableWrapperRoot* root, DisposableWrapperRoot* r)
    {
        IntPtr ptr = new IntPtr(*(long*)r);
        GCHandle gCHandle = (GCHandle)ptr;
        // Allocates a fresh handle on the target rather than copying r's integer. Sharing one
        // integer would leave the second root naming a released handle once the first root is
        // freed.
        IntPtr t = (IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(long*)root = t.ToInt64();
        return root;
    }

    /// <summary>
    /// Casts the handle target back to OsnapOverrule. A root that was only allocated yields null,
    /// and a target of another type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe OsnapOverrule OsnapOverruleOf(OsnapOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (OsnapOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Views the segment as its ZcGeEntity2d base and passes it to som; the pointer cast keeps the
    /// same address.
    /// </summary>
    internal static unsafe void ReleaseLineSeg2d(ZcGeLineSeg2d* segment)
    {
        som((ZcGeEntity2d*)(void*)segment);
    }

    /// <summary>
    /// Handles the arc the same way as ReleaseLineSeg2d: it is viewed as its ZcGeEntity2d base and
    /// passed to som.
    /// </summary>
    internal static unsafe void ReleaseCircArc2d(ZcGeCircArc2d* arc)
    {
        som((ZcGeEntity2d*)(void*)arc);
    }

    /// <summary>
    /// Replaces the target of the root's existing handle while the integer in the slot stays the
    /// same, so the root must already hold a handle from an Alloc call. GCHandle is a struct, but
    /// setting Target on the local copy updates the shared handle entry, so later Get calls see t.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ProgressCallbackRoot* SetExtractionProgressCallback(ProgressCallbackRoot* root, IPointCloudExtractionProgressCallback t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }

    internal static unsafe void ValidateProfileCurveCopy([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ProfileCurve2d* pDest, int nBufLen, ProfileCurve2d* pSource, int nCount)
    {
    }

    internal static unsafe void DestroyFactoryVector(std.FactoryPointerVector* vector)
    {
        mfh(vector);
    }

    internal static unsafe void DestroyFactoryRange(std.FactoryPointerVector* vector, ZcMgObjectFactoryBase** _First, ZcMgObjectFactoryBase** _Last)
    {
    }

    /// <summary>
    /// Each element is an eight-byte pointer, so the byte size is _Count * 8. A count above
    /// 2305843009213693951, which is ulong.MaxValue / 8, would wrap the product, so the size is
    /// forced to ulong.MaxValue instead of a small wrapped value.
    /// </summary>
    internal static unsafe ZcMgObjectFactoryBase** AllocateFactoryPointers(std.FactoryPointerAllocator* allocator, ulong _Count)
    {
        ulong num = _Count * 8;
        if (2305843009213693951uL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* block;
        // Requests of 4096 bytes or more go to hvj and smaller nonzero requests go to @new. For
        // example, 3 pointers need 24 bytes and use @new, 512 pointers need exactly 4096 bytes and
        // use hvj, and a count of 0 returns null without allocating.
        if (num >= 4096)
        {
            block = hvj(num);
        }
        else if (num != 0L)
        {
            block = @new(num);
        }
        else
        {
            block = null;
        }
        return (ZcMgObjectFactoryBase**)block;
    }

    /// <summary>
    /// Writes the node pointer into the holder's first eight bytes and returns the holder for
    /// chaining.
    /// </summary>
    internal static unsafe std.ListNodeHolder* InitNodeHolder(std.ListNodeHolder* holder, std.ListNode* _Pnode, std.ListData* _Plist)
    {
        *(long*)holder = (long)_Pnode;
        return holder;
    }

    /// <summary>
    /// Passes the range bounds and the destination to mgi, handing over the vector's address typed
    /// as its allocator.
    /// </summary>
    internal static unsafe void MoveFactoryPointers(std.FactoryPointerVector* vector, ZcMgObjectFactoryBase** _First, ZcMgObjectFactoryBase** _Last, ZcMgObjectFactoryBase** _Dest)
    {
        mgi(_First, _Last, _Dest, (std.FactoryPointerAllocator*)vector);
    }

    /// <summary>
    /// Releases the node with a size of 64, which matches the 64 bytes per node that
    /// AllocateListNodes reserves. A change to the node size has to be made in both places.
    /// </summary>
    internal static unsafe void DeallocateListNode(std.ListNodeAllocator* _Al, std.ListNode* _Ptr)
    {
        delete((void*)_Ptr, 64uL);
    }

    /// <summary>
    /// Reuses DeallocateListNode by retyping the allocator pointer; the allocator itself is not
    /// read.
    /// </summary>
    internal static unsafe void FreeListNode(std.ListAllocator* allocator, std.ListNode* _Pnode)
    {
        DeallocateListNode((std.ListNodeAllocator*)allocator, _Pnode);
    }

    internal static unsafe std.ListNode* AllocateListNodes(std.ListNodeAllocator* allocator, ulong _Count)
    {
        ulong num = _Count * 64;
        if (288230376151711743uL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* block;
        if (num >= 4096)
        {
            block = hvj(num);
        }
        else if (num != 0L)
        {
            block = @new(num);
        }
        else
        {
            block = null;
        }
        return (std.ListNode*)block;
    }

    internal static unsafe void ReleaseAlignment(ZcDbAlignment* alignment)
    {
    }

    /// <summary>
    /// Reads the slot exactly as GetRXClass does, so both return the same object for a given root.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe RXClass RXClassOf(RXClassRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (RXClass)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe RXClass GetRXClass(RXClassRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (RXClass)gCHandle.Target;
    }

    /// <summary>
    /// Frees the RXClass root's handle and zeroes the slot; RXClassOf or GetRXClass must not be
    /// called on the root afterward without a new AllocRXClassRoot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRXClassRoot(RXClassRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Creates a null-target handle for an RXClass root and overwrites the slot with its integer
    /// form.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe RXClassRoot* AllocRXClassRoot(RXClassRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    /// <summary>
    /// Casts the handle target to DisposableWrapper. A root produced by CopyDisposableWrapperRoot
    /// returns the same object as its source root.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DisposableWrapper GetDisposableWrapper(DisposableWrapperRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (DisposableWrapper)gCHandle.Target;
    }

    /// <summary>
    /// Copies nCount path pointers into a buffer that holds nBufLen pointers, converting both
    /// counts to bytes at eight per pointer. A count of zero or less copies nothing. For example,
    /// nBufLen 4 and nCount 3 give 32 destination bytes and 24 source bytes.
    /// </summary>
    internal static unsafe void CopySubentPaths(ZcDbFullSubentPath** pDest, int nBufLen, ZcDbFullSubentPath** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        ValidateSubentPathCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount <= 0)
        {
            return;
        }
        // When source and destination are the same buffer, the copy goes through
        // CopyMemoryChecked, whose memmove handles overlapping ranges. Separate buffers go to mhl
        // with the same byte sizes.
        if (bSameBuffer)
        {
            CopyMemoryChecked((void*)pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
        }
        else
        {
            mhl((void*)pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
        }
    }

    internal static unsafe void ValidateSubentPathCopy([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbFullSubentPath** pDest, int nBufLen, ZcDbFullSubentPath** pSource, int nCount)
    {
    }

    /// <summary>
    /// Returns 0 for a zero-length copy before any pointer is checked, so null pointers pass when
    /// nothing is copied. A null destination or source sets errno to 22 (EINVAL), and a destination
    /// smaller than the source sets 34 (ERANGE). Each of these cases calls
    /// _invalid_parameter_noinfo and returns that code without copying anything.
    /// </summary>
    internal static unsafe int CopyMemoryChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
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
        // Uses memmove rather than memcpy so that overlapping source and destination ranges, as in
        // the same-buffer path of CopySubentPaths, copy correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe void OnVariableChanging(ZcRxVariableReactor* reactor, ZcRxVariable* sender, ZcRxVariableChangingEventArgs* args)
    {
    }

    internal static unsafe void OnVariableChanged(ZcRxVariableReactor* reactor, ZcRxVariable* sender, ZcRxVariableChangedEventArgs* args)
    {
    }

    internal static unsafe void ReleaseVariableReactor(ZcRxVariableReactor* reactor)
    {
    }

    /// <summary>
    /// Retargets the Variable root's existing handle to t without changing the slot. The root must
    /// already have been set up by AllocVariableRoot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe VariableRoot* SetVariable(VariableRoot* root, Variable t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the Variable root's handle and zeroes the slot; GetVariable needs a new
    /// AllocVariableRoot after this call.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeVariableRoot(VariableRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Returns the handle target as a Variable, which is null until SetVariable has stored an
    /// object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Variable GetVariable(VariableRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (Variable)gCHandle.Target;
    }

    /// <summary>
    /// Creates a null-target handle for a Variable root and stores its integer form in the slot.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe VariableRoot* AllocVariableRoot(VariableRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    internal static unsafe void ReleaseBitStorage(std.BitVectorValue._Bxty* storage)
    {
    }

    internal static unsafe void ReleaseContainer(std.ContainerValue* container)
    {
    }

    /// <summary>
    /// Returns a fixed limit, one less than long.MaxValue, whatever container is passed.
    /// </summary>
    internal static unsafe ulong MaxStringSize(std.ContainerBase* container)
    {
        return 9223372036854775806uL;
    }

    internal static unsafe char* AllocateChars(std.CharAllocator* allocator, ulong _Count)
    {
        ulong num = _Count * 2;
        if (9223372036854775807uL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* block;
        if (num >= 4096)
        {
            block = hvj(num);
        }
        else if (num != 0L)
        {
            block = @new(num);
        }
        else
        {
            block = null;
        }
        return (char*)block;
    }

    /// <summary>
    /// Retargets the Variables root's handle to t while the slot keeps the same handle integer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe VariablesRoot* SetVariables(VariablesRoot* root, Variables t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the Variables root's handle and zeroes the slot so that it is not freed twice through
    /// the same value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeVariablesRoot(VariablesRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Returns the handle target cast to Variables; a target of another type throws
    /// InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Variables GetVariables(VariablesRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (Variables)gCHandle.Target;
    }

    /// <summary>
    /// Creates a null-target handle for a Variables root; SetVariables is expected before
    /// GetVariables returns anything but null.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe VariablesRoot* AllocVariablesRoot(VariablesRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    /// <summary>
    /// Reads the node's first eight bytes as a 64-bit value and passes that value, not the node's
    /// address, to nso.
    /// </summary>
    internal static unsafe void FreeContextNode(msclr.interop.details.ContextNode* node)
    {
        nso(*(long*)node);
    }

    /// <summary>
    /// Each test adds a constant so that the ushort result wraps to the character's offset from the
    /// start of a range: 65439 is 65536 - 97 for 'a' to 'z', 65471 is 65536 - 65 for 'A' to 'Z',
    /// and 65488 is 65536 - 48 for '0' to '9'. For 'c' (99) the first sum wraps to 2, within 25, so
    /// it is accepted. For '@' (64) the sums are 65503, 65535 and 16, all out of range, and '@' is
    /// not '_', so it is rejected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsIdentifierChar([MarshalAs(UnmanagedType.U2)] char ch)
    {
        return ((ushort)(ch + 65439) <= 25 || (ushort)(ch + 65471) <= 25 || (ushort)(ch + 65488) <= 9 || ch == '_') ? true : false;
    }

    /// <summary>
    /// Views the wrapper as its ZcDbGeometryOverrule base and forwards every argument to uak,
    /// returning its status unchanged. The overload below differs only by the extra projection
    /// plane.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus IntersectWith(ZcMgGeometryOverrule* pDbGeometryOverruleWrapper, ZcDbEntity* pThisEnt, ZcDbEntity* pEnt, ZcDb.Intersect intType, ZcGePoint3dArray* points, long thisGsMarker, long otherGsMarker)
    {
        return uak((ZcDbGeometryOverrule*)pDbGeometryOverruleWrapper, pThisEnt, pEnt, intType, points, thisGsMarker, otherGsMarker);
    }

    internal static unsafe Zcad.ErrorStatus IntersectWith(ZcMgGeometryOverrule* pDbGeometryOverruleWrapper, ZcDbEntity* pThisEnt, ZcDbEntity* pEnt, ZcDb.Intersect intType, ZcGePlane* projPlane, ZcGePoint3dArray* points, long thisGsMarker, long otherGsMarker)
    {
        return uak((ZcDbGeometryOverrule*)pDbGeometryOverruleWrapper, pThisEnt, pEnt, intType, projPlane, points, thisGsMarker, otherGsMarker);
    }

    /// <summary>
    /// Applies the same cast and forwards the subject and extents to uaj.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus GetGeomExtents(ZcMgGeometryOverrule* pDbGeometryOverruleWrapper, ZcDbEntity* pSubject, ZcDbExtents* extents)
    {
        return uaj((ZcDbGeometryOverrule*)pDbGeometryOverruleWrapper, pSubject, extents);
    }

    /// <summary>
    /// Passes the wrapper, typed as NativeGeometryOverrule, to mjv.
    /// </summary>
    internal static unsafe void DestroyGeometryOverrule(ZcMgGeometryOverrule* overrule)
    {
        mjv((NativeGeometryOverrule*)overrule);
    }

    /// <summary>
    /// Reads the slot exactly as GetGeometryOverrule does, so both return the same object for a
    /// given root.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe GeometryOverrule GeometryOverruleOf(GeometryOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (GeometryOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the geometry overrule root's handle to t; the slot's handle integer is unchanged.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GeometryOverruleRoot* SetGeometryOverrule(GeometryOverruleRoot* root, GeometryOverrule t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the geometry overrule root's handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGeometryOverruleRoot(GeometryOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Like the other Release*Overrule methods, passes the overrule to pan viewed as its
    /// ZcRxOverrule base.
    /// </summary>
    internal static unsafe void ReleaseGeometryOverrule(ZcDbGeometryOverrule* overrule)
    {
        pan((ZcRxOverrule*)(void*)overrule);
    }

    /// <summary>
    /// Creates a null-target handle for a geometry overrule root.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GeometryOverruleRoot* AllocGeometryOverruleRoot(GeometryOverruleRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe GeometryOverrule GetGeometryOverrule(GeometryOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (GeometryOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Casts the wrapper to ZcDbGripOverrule and forwards to uaq. This overload takes point and int
    /// arrays, while the next takes Grips data with view unit size, grip size, view direction and
    /// flags.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus GetGripPoints(ZcMgGripOverrule* pDbGripOverruleWrapper, ZcDbEntity* pSubject, ZcGePoint3dArray* gripPoints, ZcDbIntArray* osnapModes, ZcDbIntArray* geomIds)
    {
        return uaq((ZcDbGripOverrule*)pDbGripOverruleWrapper, pSubject, gripPoints, osnapModes, geomIds);
    }

    internal static unsafe Zcad.ErrorStatus GetGripPoints(ZcMgGripOverrule* pDbGripOverruleWrapper, ZcDbEntity* pSubject, Grips* gripsData, double curViewUnitSize, int gripSize, ZcGeVector3d* curViewDir, int bitFlags)
    {
        return uaq((ZcDbGripOverrule*)pDbGripOverruleWrapper, pSubject, gripsData, curViewUnitSize, gripSize, curViewDir, bitFlags);
    }

    /// <summary>
    /// Forwards to uap; this overload passes grip indices, while the next passes a grip data array
    /// together with flags.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus MoveGripPointsAt(ZcMgGripOverrule* pDbGripOverruleWrapper, ZcDbEntity* pSubject, ZcDbIntArray* indices, ZcGeVector3d* offset)
    {
        return uap((ZcDbGripOverrule*)pDbGripOverruleWrapper, pSubject, indices, offset);
    }

    internal static unsafe Zcad.ErrorStatus MoveGripPointsAt(ZcMgGripOverrule* pDbGripOverruleWrapper, ZcDbEntity* pSubject, DbGripDataArray* grips, ZcGeVector3d* offset, int bitFlags)
    {
        return uap((ZcDbGripOverrule*)pDbGripOverruleWrapper, pSubject, grips, offset, bitFlags);
    }

    /// <summary>
    /// Forwards to uao, returning its status unchanged.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus GetStretchPoints(ZcMgGripOverrule* pDbGripOverruleWrapper, ZcDbEntity* pSubject, ZcGePoint3dArray* stretchPoints)
    {
        return uao((ZcDbGripOverrule*)pDbGripOverruleWrapper, pSubject, stretchPoints);
    }

    /// <summary>
    /// Forwards to uan with the indices and offset, returning its status unchanged.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus MoveStretchPointsAt(ZcMgGripOverrule* pDbGripOverruleWrapper, ZcDbEntity* pSubject, ZcDbIntArray* indices, ZcGeVector3d* offset)
    {
        return uan((ZcDbGripOverrule*)pDbGripOverruleWrapper, pSubject, indices, offset);
    }

    /// <summary>
    /// Forwards the grip status to uam; no status is returned.
    /// </summary>
    internal static unsafe void GripStatus(ZcMgGripOverrule* pDbGripOverruleWrapper, ZcDbEntity* pSubject, ZcDb.GripStat status)
    {
        uam((ZcDbGripOverrule*)pDbGripOverruleWrapper, pSubject, status);
    }

    /// <summary>
    /// Passes the wrapper, typed as NativeGripOverrule, to mkz.
    /// </summary>
    internal static unsafe void DestroyGripOverrule(ZcMgGripOverrule* overrule)
    {
        mkz((NativeGripOverrule*)overrule);
    }

    /// <summary>
    /// Reads the slot exactly as GetGripOverrule does, so both return the same object for a given
    /// root.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe GripOverrule GripOverruleOf(GripOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (GripOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the grip overrule root's existing handle to t.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GripOverruleRoot* SetGripOverrule(GripOverruleRoot* root, GripOverrule t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the grip overrule root's handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGripOverruleRoot(GripOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    internal static unsafe void ReleaseGripOverrule(ZcDbGripOverrule* overrule)
    {
        pan((ZcRxOverrule*)(void*)overrule);
    }

    /// <summary>
    /// Creates a null-target handle for a grip overrule root.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GripOverruleRoot* AllocGripOverruleRoot(GripOverruleRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe GripOverrule GetGripOverrule(GripOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (GripOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Casts the wrapper to ZcDbHighlightOverrule and forwards to uau; CallUnhighlight mirrors this
    /// through uat.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus CallHighlight(ZcMgHighlightOverrule* pDbHighlightOverruleWrapper, ZcDbEntity* pSubject, ZcDbFullSubentPath* subId, [MarshalAs(UnmanagedType.U1)] bool highlightAll)
    {
        return uau((ZcDbHighlightOverrule*)pDbHighlightOverruleWrapper, pSubject, subId, highlightAll);
    }

    internal static unsafe Zcad.ErrorStatus CallUnhighlight(ZcMgHighlightOverrule* pDbHighlightOverruleWrapper, ZcDbEntity* pSubject, ZcDbFullSubentPath* subId, [MarshalAs(UnmanagedType.U1)] bool highlightAll)
    {
        return uat((ZcDbHighlightOverrule*)pDbHighlightOverruleWrapper, pSubject, subId, highlightAll);
    }

    /// <summary>
    /// Passes the wrapper, typed as NativeHighlightOverrule, to mlu.
    /// </summary>
    internal static unsafe void DestroyHighlightOverrule(ZcMgHighlightOverrule* overrule)
    {
        mlu((NativeHighlightOverrule*)overrule);
    }

    [SecuritySafeCritical]
    internal static unsafe HighlightOverrule HighlightOverruleOf(HighlightOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (HighlightOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the highlight overrule root's handle; HighlightOverruleOf and GetHighlightOverrule
    /// then return t.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe HighlightOverruleRoot* SetHighlightOverrule(HighlightOverruleRoot* root, HighlightOverrule t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the highlight overrule root's handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHighlightOverruleRoot(HighlightOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    internal static unsafe void ReleaseHighlightOverrule(ZcDbHighlightOverrule* overrule)
    {
        pan((ZcRxOverrule*)(void*)overrule);
    }

    /// <summary>
    /// Creates a null-target handle for a highlight overrule root.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe HighlightOverruleRoot* AllocHighlightOverruleRoot(HighlightOverruleRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe HighlightOverrule GetHighlightOverrule(HighlightOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (HighlightOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Each object-overrule forwarder casts to ZcDbObjectOverrule and returns its callee's status
    /// unchanged: uce for open, ucd for close, ucb for erase, uca for deep clone and ubz for wblock
    /// clone.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus ObjectOpen(ZcMgObjectOverrule* pDbObjectOverruleWrapper, ZcDbObject* pSubject, ZcDb.OpenMode mode)
    {
        return uce((ZcDbObjectOverrule*)pDbObjectOverruleWrapper, pSubject, mode);
    }

    internal static unsafe Zcad.ErrorStatus ObjectClose(ZcMgObjectOverrule* pDbObjectOverruleWrapper, ZcDbObject* pSubject)
    {
        return ucd((ZcDbObjectOverrule*)pDbObjectOverruleWrapper, pSubject);
    }

    internal static unsafe Zcad.ErrorStatus ObjectErase(ZcMgObjectOverrule* pDbObjectOverruleWrapper, ZcDbObject* pSubject, [MarshalAs(UnmanagedType.U1)] bool erasing)
    {
        return ucb((ZcDbObjectOverrule*)pDbObjectOverruleWrapper, pSubject, erasing);
    }

    /// <summary>
    /// The clone slot pCloneObj and the id map are passed through untouched.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus ObjectDeepClone(ZcMgObjectOverrule* pDbObjectOverruleWrapper, ZcDbObject* pSubject, ZcDbObject* pOwnerObject, ZcDbObject** pCloneObj, ZcDbIdMapping* idMap, [MarshalAs(UnmanagedType.U1)] bool bPrimary)
    {
        return uca((ZcDbObjectOverrule*)pDbObjectOverruleWrapper, pSubject, pOwnerObject, pCloneObj, idMap, bPrimary);
    }

    internal static unsafe Zcad.ErrorStatus ObjectWblockClone(ZcMgObjectOverrule* pDbObjectOverruleWrapper, ZcDbObject* pSubject, ZcRxObject* pOwnerObject, ZcDbObject** pCloneObj, ZcDbIdMapping* idMap, [MarshalAs(UnmanagedType.U1)] bool bPrimary)
    {
        return ubz((ZcDbObjectOverrule*)pDbObjectOverruleWrapper, pSubject, pOwnerObject, pCloneObj, idMap, bPrimary);
    }

    /// <summary>
    /// Passes the wrapper, typed as NativeObjectOverrule, to mmx.
    /// </summary>
    internal static unsafe void DestroyObjectOverrule(ZcMgObjectOverrule* pDbObjectOverruleWrapper)
    {
        mmx((NativeObjectOverrule*)pDbObjectOverruleWrapper);
    }

    [SecuritySafeCritical]
    internal static unsafe ObjectOverrule ObjectOverruleOf(ObjectOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (ObjectOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the object overrule root's handle to t; ObjectOverruleOf and GetObjectOverrule
    /// read the same slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ObjectOverruleRoot* SetObjectOverrule(ObjectOverruleRoot* root, ObjectOverrule t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }

    /// <summary>
    /// Frees the object overrule root's handle and zeroes the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeObjectOverruleRoot(ObjectOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        ((GCHandle)ptr).Free();
        *(long*)root = 0L;
    }

    internal static unsafe void ReleaseObjectOverrule(ZcDbObjectOverrule* overrule)
    {
        pan((ZcRxOverrule*)(void*)overrule);
    }

    /// <summary>
    /// Creates a null-target handle for an object overrule root.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ObjectOverruleRoot* AllocObjectOverruleRoot(ObjectOverruleRoot* root)
    {
        IntPtr t = (IntPtr)GCHandle.Alloc(null);
        *(long*)root = t.ToInt64();
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe ObjectOverrule GetObjectOverrule(ObjectOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (ObjectOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Casts the wrapper to ZcDbOsnapOverrule and forwards to uch. The overload below adds an
    /// insertion matrix and is otherwise identical.
    /// </summary>
    internal static unsafe Zcad.ErrorStatus GetOsnapPoints(ZcMgOsnapOverrule* pDbOsnapOverruleWrapper, ZcDbEntity* pSubject, ZcDb.OsnapMode osnapMode, long gsSelectionMark, ZcGePoint3d* pickPoint, ZcGePoint3d* lastPoint, ZcGeMatrix3d* viewXform, ZcGePoint3dArray* snapPoints, ZcDbIntArray* geomIds)
    {
        return uch((ZcDbOsnapOverrule*)pDbOsnapOverruleWrapper, pSubject, osnapMode, gsSelectionMark, pickPoint, lastPoint, viewXform, snapPoints, geomIds);
    }

    internal static unsafe Zcad.ErrorStatus GetOsnapPoints(ZcMgOsnapOverrule* pDbOsnapOverruleWrapper, ZcDbEntity* pSubject, ZcDb.OsnapMode osnapMode, long gsSelectionMark, ZcGePoint3d* pickPoint, ZcGePoint3d* lastPoint, ZcGeMatrix3d* viewXform, ZcGePoint3dArray* snapPoints, ZcDbIntArray* geomIds, ZcGeMatrix3d* insertionMat)
    {
        return uch((ZcDbOsnapOverrule*)pDbOsnapOverruleWrapper, pSubject, osnapMode, gsSelectionMark, pickPoint, lastPoint, viewXform, snapPoints, geomIds, insertionMat);
    }

    /// <summary>
    /// Returns the bool from ucg unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsContentSnappable(ZcMgOsnapOverrule* pDbOsnapOverruleWrapper, ZcDbEntity* pSubject)
    {
        return ucg((ZcDbOsnapOverrule*)pDbOsnapOverruleWrapper, pSubject);
    }

    /// <summary>
    /// Passes the wrapper, typed as NativeOsnapOverrule, to mnv.
    /// </summary>
    internal static unsafe void DestroyOsnapOverrule(ZcMgOsnapOverrule* overrule)
    {
        mnv((NativeOsnapOverrule*)overrule);
    }

    /// <summary>
    /// Reads the slot exactly as OsnapOverruleOf does.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe OsnapOverrule GetOsnapOverrule(OsnapOverruleRoot* root)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        return (OsnapOverrule)gCHandle.Target;
    }

    /// <summary>
    /// Retargets the osnap overrule root's existing handle to t. Passing null clears the target
    /// without releasing the handle, so the handle still has to be freed.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe OsnapOverruleRoot* SetOsnapOverrule(OsnapOverruleRoot* root, OsnapOverrule t)
    {
        IntPtr ptr = new IntPtr(*(long*)root);
        GCHandle gCHandle = (GCHandle)ptr;
        gCHandle.Target = t;
        return root;
    }
}
