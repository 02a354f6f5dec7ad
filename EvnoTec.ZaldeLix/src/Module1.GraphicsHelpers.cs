/*
 * Links managed objects to native memory and copies native arrays. Many helpers store a GCHandle
 * as a 64-bit value in the first eight bytes of a native block, so native code can reach a managed
 * object. Each managed type has up to four helpers, used in this order: allocate a handle with a
 * null target, set the target, read it back with a cast, then free the handle and zero the slot.
 * The kbh, kji, kjp and kjz routines copy arrays of 2-, 4- and 8-byte elements, using a checked
 * overlap-capable move when both sides share one buffer. The remaining methods convert a native
 * value to a managed object, resolve a file name to load, and find an assembly's extension entry
 * type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

internal partial class Module1
{
    /// <summary>
    /// Reads the first eight bytes at a as a GCHandle and replaces its target with t. The handle
    /// value in the slot does not change, so the slot must already hold a live handle from jsd. The
    /// same pointer is returned so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe pu* jry(pu* a, PointLightTraits t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    /// <summary>
    /// Frees the handle and then writes zero into the slot. From then on the slot refers to no
    /// handle, so jsd must run again before jry, jsc or another jrz use this slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jrz(pu* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    /// <summary>
    /// Returns the handle's target cast to PointLightTraits. A slot fresh from jsd, with no jry
    /// yet, yields null. A target of another type makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe PointLightTraits jsc(pu* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (PointLightTraits)g.Target; }
    /// <summary>
    /// Allocates a handle with a null target and stores its value in the slot, overwriting whatever
    /// was there before. This is the first step of the alloc, set, get, free sequence. The handle
    /// keeps any later target reachable until it is freed.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe pu* jsd(pu* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe void jsf([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGiPolyline* pDest, int nBufLen, ZcGiPolyline* pSource, int nCount)
    { }
    /// <summary>
    /// Hands the same address, reinterpreted, on to jsy.
    /// </summary>
    internal static unsafe void jsh(ZcMgRapidRTRenderSettingsTraits* a)
    { jsy((oz*)a); }
    internal static unsafe void jtb(ZcGiRapidRTRenderSettingsTraits* a)
    { }
    /// <summary>
    /// Same read pattern as jsc, here casting the target of the pa slot to
    /// RapidRTRenderSettingsTraits.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe RapidRTRenderSettingsTraits jtd(pa* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (RapidRTRenderSettingsTraits)g.Target; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jte(pa* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe pa* jtg(pa* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    /// <summary>
    /// Hands the same address, reinterpreted, on to jub.
    /// </summary>
    internal static unsafe void jti(ZcMgRenderEnvironmentTraits* a)
    { jub((pd*)a); }
    internal static unsafe void jue(ZcGiRenderEnvironmentTraits* a)
    { }
    [SecuritySafeCritical]
    internal static unsafe RenderEnvironmentTraits jug(pe* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (RenderEnvironmentTraits)g.Target; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void juh(pe* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe pe* juj(pe* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe void jul(ZcMgSkyBackgroundTraits* a)
    { jun((qb*)a); }
    internal static unsafe void juq(ZcGiSkyBackgroundTraits* a)
    { }
    /// <summary>
    /// Retargets the qc slot to a SkyBackgroundTraits. The slot must first have been filled by juw
    /// and not yet freed by jut.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe qc* jus(qc* a, SkyBackgroundTraits t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jut(qc* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    internal static unsafe SkyBackgroundTraits juv(qc* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (SkyBackgroundTraits)g.Target; }
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe qc* juw(qc* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe void juy(ZcMgSolidBackgroundTraits* a)
    { jva((qe*)a); }
    internal static unsafe void jvd(ZcGiSolidBackgroundTraits* a)
    { }
    /// <summary>
    /// Frees the qf slot's handle and zeroes the slot, as jrz does. jvi must run before the slot is
    /// used again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jvf(qf* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    internal static unsafe SolidBackgroundTraits jvh(qf* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (SolidBackgroundTraits)g.Target; }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe qf* jvi(qf* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe void jwm(ZcGiSpotLightTraits* a)
    { }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ql* jwo(ql* a, SpotLightTraits t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jwp(ql* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    internal static unsafe SpotLightTraits jws(ql* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (SpotLightTraits)g.Target; }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ql* jwt(ql* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe qv* jxn(qv* a, StandardLightTraits t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jxo(qv* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    internal static unsafe StandardLightTraits jxq(qv* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (StandardLightTraits)g.Target; }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe qv* jxr(qv* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe qy* jya(qy* a, SubEntityTraits t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void jyb(qy* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    internal static unsafe SubEntityTraits jyc(qy* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (SubEntityTraits)g.Target; }
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe qy* jyd(qy* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    /// <summary>
    /// Points the rd slot's existing handle at a Viewport. It expects the slot to hold a live
    /// handle already.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe rd* jzq(rd* a, Viewport t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    internal static unsafe void kac(ZcGiViewportDraw* a)
    { }
    internal static unsafe void kae(ZcGiCommonDraw* a)
    { }
    [SecuritySafeCritical]
    internal static unsafe CommonDraw kao(rf* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (CommonDraw)g.Target; }
    /// <summary>
    /// Sets the CommonDraw target of the rf slot. The rf slot can then be read back through either
    /// kao or kas.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe rf* kap(rf* a, CommonDraw t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void kaq(rf* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe rf* kar(rf* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    [SecuritySafeCritical]
    internal static unsafe CommonDraw kas(rf* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (CommonDraw)g.Target; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ri* kax(ri* a, Geometry t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    /// <summary>
    /// Copies nCount 16-bit values from pSource into pDest, which has room for nBufLen elements.
    /// Element counts become byte sizes by multiplying by 2. For example, nBufLen 10 and nCount 3
    /// give a 20-byte destination and a 6-byte source.
    /// </summary>
    internal static unsafe void kbh(ushort* pDest, int nBufLen, ushort* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // kbo receives the same arguments before any bytes move.
        kbo(bSameBuffer, pDest, nBufLen, pSource, nCount);
        // A count of zero or less copies nothing, and bSameBuffer is then never consulted.
        if (nCount > 0)
        {
            // When both pointers lie in one buffer the regions may overlap, so the copy goes
            // through kbw. kbw uses memmove, which handles overlap.
            if (bSameBuffer)
            {
                kbw(pDest, (ulong)nBufLen * 2UL, pSource, (ulong)nCount * 2UL);
            }
            else
            {
                // Separate buffers go through kbx instead.
                kbx(pDest, (ulong)nBufLen * 2UL, pSource, (ulong)nCount * 2UL);
            }
        }
    }
    internal static unsafe void kbm([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGiMapper* pDest, int nBufLen, ZcGiMapper* pSource, int nCount)
    { }
    internal static unsafe void kbn([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcCmTransparency* pDest, int nBufLen, ZcCmTransparency* pSource, int nCount)
    { }
    internal static unsafe void kbo([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ushort* pDest, int nBufLen, ushort* pSource, int nCount)
    { }
    /// <summary>
    /// A checked move that returns 0 on success. On bad input it sets errno, calls the
    /// invalid-parameter handler, and returns that same non-zero code.
    /// </summary>
    internal static unsafe int kbw(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-byte copy succeeds before either pointer is checked, so null pointers are
        // accepted when there is nothing to copy.
        if (_SourceSize == 0UL) { return 0; }
        if (_Destination == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        if (_Source == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        // Sizes are compared in bytes. For example, a 20-byte destination and a 24-byte source
        // fail with 34, and nothing at all is written.
        if (_DestinationSize < _SourceSize) { *_errno() = 34; _invalid_parameter_noinfo(); return 34; }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    internal static unsafe void kcj(ZcGiViewportTraits* a)
    { }
    /// <summary>
    /// Frees the rq slot's handle and zeroes the slot. kco must allocate a new handle before kcn
    /// reads from this slot again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void kcl(rq* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    internal static unsafe ViewportTraits kcn(rq* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (ViewportTraits)g.Target; }
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe rq* kco(rq* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe void kfv(ZcGiWebLightTraits* a)
    { }
    /// <summary>
    /// Points the rx slot's handle at a WebLightTraits. It requires a prior kgc and no kfy in
    /// between.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe rx* kfx(rx* a, WebLightTraits t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void kfy(rx* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [SecuritySafeCritical]
    internal static unsafe WebLightTraits kgb(rx* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (WebLightTraits)g.Target; }
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe rx* kgc(rx* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe void kgi(ZcGiWorldDraw* a)
    { }
    internal static unsafe void kje([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGsConfig.EffectStatus* pDest, int nBufLen, ZcGsConfig.EffectStatus* pSource, int nCount)
    { }
    /// <summary>
    /// Follows the same flow as kbh, but the multiplication counts each element as 4 bytes. For
    /// example, nBufLen 5 and nCount 5 give 20 and 20 bytes, which passes kjk's size check exactly.
    /// </summary>
    internal static unsafe void kji(ZcGsColor* pDest, int nBufLen, ZcGsColor* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        kjj(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                kjk(pDest, (ulong)nBufLen * 4UL, pSource, (ulong)nCount * 4UL);
            }
            else
            {
                kjl(pDest, (ulong)nBufLen * 4UL, pSource, (ulong)nCount * 4UL);
            }
        }
    }
    internal static unsafe void kjj([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGsColor* pDest, int nBufLen, ZcGsColor* pSource, int nCount)
    { }
    /// <summary>
    /// Applies the same zero, null and size rules as kbw, with the same return codes.
    /// </summary>
    internal static unsafe int kjk(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0UL) { return 0; }
        if (_Destination == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        if (_Source == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        if (_DestinationSize < _SourceSize) { *_errno() = 34; _invalid_parameter_noinfo(); return 34; }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Copies arrays of pointers at 8 bytes per element. Only the pointer values move, so source
    /// and destination end up pointing at the same strings.
    /// </summary>
    internal static unsafe void kjp(ZcUniqueString** pDest, int nBufLen, ZcUniqueString** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        kjr(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                kjt(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                kju(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }
    internal static unsafe void kjr([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcUniqueString** pDest, int nBufLen, ZcUniqueString** pSource, int nCount)
    { }
    internal static unsafe int kjt(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0UL) { return 0; }
        if (_Destination == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        if (_Source == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        if (_DestinationSize < _SourceSize) { *_errno() = 34; _invalid_parameter_noinfo(); return 34; }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Calls kjy only when the first eight bytes at a are non-zero, so a zeroed slot is left alone.
    /// </summary>
    internal static unsafe void kjv(sg* a)
    { if (*(long*)a != 0L) { kjy((si*)a); } }
    /// <summary>
    /// Follows the same pattern as kjp for model pointers: 8 bytes per element, and the
    /// overlap-capable kkb when the buffer is shared.
    /// </summary>
    internal static unsafe void kjz(ZcGsModel** pDest, int nBufLen, ZcGsModel** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        kka(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0)
        {
            if (bSameBuffer)
            {
                kkb(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
            else
            {
                kkc(pDest, (ulong)nBufLen * 8UL, pSource, (ulong)nCount * 8UL);
            }
        }
    }
    internal static unsafe void kka([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGsModel** pDest, int nBufLen, ZcGsModel** pSource, int nCount)
    { }
    internal static unsafe int kkb(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0UL) { return 0; }
        if (_Destination == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        if (_Source == null) { *_errno() = 22; _invalid_parameter_noinfo(); return 22; }
        if (_DestinationSize < _SourceSize) { *_errno() = 34; _invalid_parameter_noinfo(); return 34; }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Turns kke's -1 sentinel into a bool. kke receives a, A_0 and A_2. Any other result is
    /// written through A_1: a result of 3 sets *A_1 to 3 and returns true. A result of -1 returns
    /// false and leaves *A_1 untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool kkd(sj* a, ZcLyLayerFilter** A_0, int* A_1, int A_2)
    { int result = kke((sj*)a, (ZcLyLayerFilter**)A_0, (int)A_2); if (result == -1) { return false; } *(int*)A_1 = result; return true; }
    internal static unsafe void SystemDateToZcDbDate(DateTime input, ZcDbDate* time)
    { }
    /// <summary>
    /// A name that exists as given, whether absolute or relative to the current directory, becomes
    /// an absolute path through GetFullPath. A name that does not exist goes to FindFullPathName to
    /// be looked up.
    /// </summary>
    internal static string NormalizeLoadFilename(string fileName)
    { if (!System.IO.File.Exists(fileName)) { return FindFullPathName(fileName); } return System.IO.Path.GetFullPath(fileName); }
    /// <summary>
    /// Returns the type to use as an assembly's extension entry point, or null when no type
    /// qualifies.
    /// </summary>
    internal static Type ExtensionLoaderEntryPointType(System.Reflection.Assembly assembly)
    {
        // An ExtensionApplicationAttribute on the assembly takes precedence over scanning its
        // types.
        object[] customAttributes = assembly.GetCustomAttributes(typeof(ExtensionApplicationAttribute), true);
        Type result = null;
        if (customAttributes.Length > 0)
        {
            // Only the first attribute is read, even if several are present. Its Type is returned
            // as is, without checking that it implements IExtensionApplication.
            result = ((ExtensionApplicationAttribute)customAttributes[0]).Type;
        }
        else
        {
            // Without the attribute, public types are scanned, and the first concrete one
            // assignable to IExtensionApplication wins. Interfaces count as abstract, so the
            // interface itself is never chosen.
            Type[] exportedTypes = assembly.GetExportedTypes();
            for (int i = 0; i < exportedTypes.Length; i++)
            {
                if (!exportedTypes[i].IsAbstract && typeof(IExtensionApplication).IsAssignableFrom(exportedTypes[i]))
                {
                    result = exportedTypes[i];
                    break;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Reads the sm slot's target as a progress callback. A target that does not implement
    /// IPointCloudExtractionProgressCallback makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IPointCloudExtractionProgressCallback kkr(sm* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (IPointCloudExtractionProgressCallback)g.Target; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void kks(sm* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe sm* kkt(sm* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe void klc(ZcRxDLinkerReactor* a)
    { }
    [SecuritySafeCritical]
    internal static unsafe DynamicLinker kld(sn* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; return (DynamicLinker)g.Target; }
    /// <summary>
    /// Points the sn slot's handle at a DynamicLinker. The slot must come from klg and not yet be
    /// freed by klf.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe sn* kle(sn* a, DynamicLinker t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void klf(sn* a) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Free(); *(long*)a = 0L; }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe sn* klg(sn* a) { IntPtr target = (IntPtr)GCHandle.Alloc(null); *(long*)a = (long)target.ToPointer(); return a; }
    internal static unsafe ZcValue* klh(object pObject) { return null; }
    /// <summary>
    /// Converts a native value into a managed object by switching on the type reported by phg. Each
    /// handled case calls its matching accessor, so the returned object's runtime type follows the
    /// native type.
    /// </summary>
    internal static unsafe object kln(ZcValue* val)
    {
        ZcValue.DataType valueType = phg(val);
        switch (valueType)
        {
        // kUnknown, kBuffer, kColor and any unlisted type all give null. From the result alone, a
        // caller cannot tell an empty value from one that was not converted.
        case ZcValue.DataType.kUnknown: return null;
        case ZcValue.DataType.kLong: return phf(val);
        case ZcValue.DataType.kDouble: return phe(val);
        // kString and kGeneral both copy the characters from phd into a new managed string. The
        // result therefore no longer depends on the native buffer.
        case ZcValue.DataType.kString: return new string(phd(val));
        case ZcValue.DataType.kDate: return klk(val);
        case ZcValue.DataType.kPoint: return kli(val);
        case ZcValue.DataType.k3dPoint: return klj(val);
        case ZcValue.DataType.kObjectId: return klm(val);
        case ZcValue.DataType.kBuffer: return null;
        case ZcValue.DataType.kResbuf: return kll(val);
        case ZcValue.DataType.kGeneral: return new string(phd(val));
        case ZcValue.DataType.kColor: return null;
        default: return null;
        }
    }
    /// <summary>
    /// Makes the enumerable itself the target of the sr slot's handle. It stays reachable until the
    /// handle is freed.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe sr* klr(sr* a, IEnumerable<IMenuItem> t) { IntPtr a2 = new IntPtr(*(long*)a); GCHandle g = (GCHandle)a2; g.Target = t; return a; }
}
