/*
 * Static helpers that connect managed code to native ZcDb and ZcGe data through raw pointers.
 * Several native structs keep a GCHandle value in their first 8 bytes. For those, one helper
 * allocates the handle with a null target, others read or replace the target, and a last one frees
 * the handle and zeroes the slot, so allocation must come first and freeing last. Typed copy
 * helpers turn element counts into byte sizes and then use a checked memmove or hru, depending on
 * whether source and destination share a buffer. Other members wrap index searches that report -1
 * for not found, forward heap and node allocation and freeing, and raise static
 * CMgdDatabaseEventImpl events from native callbacks.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;

internal partial class Module1
{
	internal static unsafe void hpi(ZcCmEntityColor* color)
	{
	}

	internal static unsafe void hpl(ZcCmTransparency* transparency)
	{
	}

	/// <summary>
	/// Reads the first 8 bytes of each ZcDbObjectId as a ZcDbStub pointer and lets c5ObjIdIsEqualTo
	/// compare the two stubs, so equality is decided on the stubs alone.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hpm(ZcDbObjectId* id, ZcDbObjectId* other)
	{
		ZcDbStub* otherStub = (ZcDbStub*)*(long*)other;
		return c5ObjIdIsEqualTo((ZcDbStub*)*(long*)id, otherStub);
	}

	/// <summary>
	/// Passes the address of the string pointer, not the characters, so zcutDelBuffer receives the
	/// slot that holds the buffer.
	/// </summary>
	internal static unsafe void zcutDelString(char** pString)
	{
		zcutDelBuffer((void**)pString);
	}

	internal static unsafe string hpv(int keylength, ZcCmColor* pCmColor)
	{
		// One extra char is added for the terminating null. For example, keylength 10 gives 11
		// chars, and the allocation below is 11 × 2 = 22 bytes because each char takes two bytes.
		int length = keylength + 1;
		ulong bufferLength = (ulong)length;
		char* buffer = (char*)zcdbAlloc(bufferLength * 2uL);
		string result;
		try
		{
			// mxu receives the capacity in chars, not bytes.
			mxu(pCmColor, buffer, bufferLength);
			// new string(char*) copies up to the first null char, so the result does not depend on
			// the buffer freed below.
			result = new string(buffer);
		}
		finally
		{
			// This runs even when mxu or the string copy throws, so the zcdbAlloc buffer is
			// released on every path.
			zcdbFree(buffer);
		}
		return result;
	}

	/// <summary>
	/// Searches from start with hqw. On a hit it writes the index to foundAt and returns true. On
	/// -1 it returns false and leaves foundAt as it was, so callers must not read foundAt after a
	/// false result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hpy(br* array, void** value, int* foundAt, int start)
	{
		int index = hqw(array, value, start);
		if (index == -1)
		{
			return false;
		}
		*foundAt = index;
		return true;
	}

	internal static unsafe br* hpz(br* array, int index, void** value)
	{
		return hqx(array, index, value);
	}

	/// <summary>
	/// Finds a matching element from start and passes its index to hqb only when the search did not
	/// return -1. On a miss it returns false without touching the array.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hqa(br* array, void** value, int start)
	{
		int index = hqw(array, value, start);
		if (index == -1)
		{
			return false;
		}
		hqb(array, index);
		return true;
	}

	/// <summary>
	/// Same search-and-report shape as hpy, for ZcDbObjectId arrays searched with hra.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hqe(bo* array, ZcDbObjectId* value, int* foundAt, int start)
	{
		int index = hra(array, value, start);
		if (index == -1)
		{
			return false;
		}
		*foundAt = index;
		return true;
	}

	internal static unsafe bo* hqf(bo* array, int index, ZcDbObjectId* value)
	{
		return hrb(array, index, value);
	}

	/// <summary>
	/// ZcDbObjectId counterpart of hqa: hra finds the index and hqh acts on it, but only after a
	/// hit.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hqg(bo* array, ZcDbObjectId* value, int start)
	{
		int index = hra(array, value, start);
		if (index == -1)
		{
			return false;
		}
		hqh(array, index);
		return true;
	}

	/// <summary>
	/// ZcGePoint3d version that searches with hrd; foundAt is written only when the index is not
	/// -1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hqj(bp* array, ZcGePoint3d* value, int* foundAt, int start)
	{
		int index = hrd(array, value, start);
		if (index == -1)
		{
			return false;
		}
		*foundAt = index;
		return true;
	}

	/// <summary>
	/// ZcGePoint2d version that searches with hrg; foundAt is written only on a hit.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool hqo(bs* array, ZcGePoint2d* value, int* foundAt, int start)
	{
		int index = hrg(array, value, start);
		if (index == -1)
		{
			return false;
		}
		*foundAt = index;
		return true;
	}

	/// <summary>
	/// Copies nCount ZcDbObjectId values into a buffer that holds nBufLen elements. Both counts
	/// become byte sizes at 8 bytes per id, and bSameBuffer then chooses hrt or hru. hrj runs first
	/// in every case, and a zero or negative nCount copies nothing.
	/// </summary>
	internal static unsafe void hqs(ZcDbObjectId* pDest, int nBufLen, ZcDbObjectId* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		hrj(bSameBuffer, pDest, nBufLen, pSource, nCount);
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				// hrt ends in memmove, which handles overlapping ranges, matching the case where
				// source and destination lie in the same buffer.
				hrt((void*)pDest, 8uL * destCount, (void*)pSource, 8uL * sourceCount);
			}
			else
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hru((void*)pDest, 8uL * destCount, (void*)pSource, 8uL * sourceCount);
			}
		}
	}

	/// <summary>
	/// ZcGePoint3d form of hqs at 24 bytes per element. With nBufLen 10 and nCount 4, the
	/// destination size is 240 bytes and the source size is 96, so the callee checks 96 against
	/// 240.
	/// </summary>
	internal static unsafe void hqt(ZcGePoint3d* pDest, int nBufLen, ZcGePoint3d* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		hrk(bSameBuffer, pDest, nBufLen, pSource, nCount);
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hrt((void*)pDest, 24uL * destCount, (void*)pSource, 24uL * sourceCount);
			}
			else
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hru((void*)pDest, 24uL * destCount, (void*)pSource, 24uL * sourceCount);
			}
		}
	}

	/// <summary>
	/// ZcGePoint2d form at 16 bytes per element. With nBufLen 3 and nCount 5, the sizes are 48 and
	/// 80, and on the same-buffer path hrt rejects the copy with 34.
	/// </summary>
	internal static unsafe void hqu(ZcGePoint2d* pDest, int nBufLen, ZcGePoint2d* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		hrl(bSameBuffer, pDest, nBufLen, pSource, nCount);
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hrt((void*)pDest, 16uL * destCount, (void*)pSource, 16uL * sourceCount);
			}
			else
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hru((void*)pDest, 16uL * destCount, (void*)pSource, 16uL * sourceCount);
			}
		}
	}

	/// <summary>
	/// Pointer-array form that counts 8 bytes per element.
	/// </summary>
	internal static unsafe void hqv(void** pDest, int nBufLen, void** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		hrm(bSameBuffer, pDest, nBufLen, pSource, nCount);
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hrt((void*)pDest, 8uL * destCount, (void*)pSource, 8uL * sourceCount);
			}
			else
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hru((void*)pDest, 8uL * destCount, (void*)pSource, 8uL * sourceCount);
			}
		}
	}

	internal static unsafe void hrj([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbObjectId* pDest, int nBufLen, ZcDbObjectId* pSource, int nCount)
	{
	}

	internal static unsafe void hrk([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGePoint3d* pDest, int nBufLen, ZcGePoint3d* pSource, int nCount)
	{
	}

	internal static unsafe void hrl([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcGePoint2d* pDest, int nBufLen, ZcGePoint2d* pSource, int nCount)
	{
	}

	internal static unsafe void hrm([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, void** pDest, int nBufLen, void** pSource, int nCount)
	{
	}

	/// <summary>
	/// Int form that counts 4 bytes per element.
	/// </summary>
	internal static unsafe void hrn(int* pDest, int nBufLen, int* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		hrr(bSameBuffer, pDest, nBufLen, pSource, nCount);
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hrt((void*)pDest, 4uL * destCount, (void*)pSource, 4uL * sourceCount);
			}
			else
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hru((void*)pDest, 4uL * destCount, (void*)pSource, 4uL * sourceCount);
			}
		}
	}

	internal static unsafe void hrr([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, int* pDest, int nBufLen, int* pSource, int nCount)
	{
	}

	/// <summary>
	/// Checked memmove. A zero sourceSize returns 0 before any pointer check, so null pointers are
	/// accepted when nothing is copied. A null destination or source sets errno to 22 and returns
	/// 22, and a destination smaller than the source sets errno to 34 and returns 34. Each failure
	/// calls _invalid_parameter_noinfo first. Only after all checks pass are sourceSize bytes moved
	/// and 0 returned.
	/// </summary>
	internal static unsafe int hrt(void* destination, ulong destinationSize, void* source, ulong sourceSize)
	{
		if (sourceSize == 0uL)
		{
			return 0;
		}
		if (destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		// Both sizes are bytes, because callers multiply element counts by element size before
		// calling.
		if (destinationSize < sourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(destination, source, sourceSize);
		return 0;
	}

	/// <summary>
	/// Reads the GCHandle stored in the first 8 bytes of root and casts its target to
	/// AddObjectSnapInfo. The slot must have been filled by iay and not yet cleared by iax, and a
	/// target of another type makes the cast throw.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe AddObjectSnapInfo hrw(dr* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		return (AddObjectSnapInfo)handle.Target;
	}

	internal static unsafe void hrz(ZcRxObject* rxObject)
	{
	}

	/// <summary>
	/// Null is skipped, so zcHeapFree only ever receives a real block. The heap argument is 0 here
	/// and in hsb, so blocks from hsb are freed through this method.
	/// </summary>
	internal static unsafe void hsa(void* p)
	{
		if (p != null)
		{
			zcHeapFree(0L, p);
		}
	}

	internal static unsafe void* hsb(ulong size)
	{
		return zcHeapAlloc(0L, size);
	}

	internal static unsafe char* hsf(ZcString* text)
	{
		return nry(text);
	}

	/// <summary>
	/// Runs oan on the object and then frees its 8-byte storage only when bit 1 of flags is set.
	/// The pointer is returned either way, so after a freeing call the caller must not use it.
	/// </summary>
	internal static unsafe void* hsh(ZcDbAuditInfo* auditInfo, uint flags)
	{
		oan(auditInfo);
		if ((flags & 1u) != 0)
		{
			delete(auditInfo, 8uL);
		}
		return auditInfo;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe AuditInfo hsi(dw* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		return (AuditInfo)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the handle already in root. The handle value stays the same, so
	/// anything holding the slot sees the new object.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe dw* hsj(dw* root, AuditInfo target)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = target;
		return root;
	}

	/// <summary>
	/// Allocates a GCHandle with a null target and stores it in the first 8 bytes of root, which
	/// hsi and hsj read later. A handle already in the slot is overwritten, not freed.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe dw* hsk(dw* root)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePointer.ToPointer();
		return root;
	}

	internal static unsafe char* hsl(ZcString* text)
	{
		return nry(text);
	}

	internal static unsafe void hsp([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbTagBlockReferenceProperty* pDest, int nBufLen, ZcDbTagBlockReferenceProperty* pSource, int nCount)
	{
	}

	internal static unsafe void hsq([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbDynBlockReferenceProperty* pDest, int nBufLen, ZcDbDynBlockReferenceProperty* pSource, int nCount)
	{
	}

	/// <summary>
	/// Treats the list as its holder so that hsx frees the block the list points at.
	/// </summary>
	internal static unsafe void hsv(std.eg* list)
	{
		hsx((std.eh*)list);
	}

	/// <summary>
	/// Frees the block whose address is stored in the holder's first 8 bytes, passing 24 as its
	/// size.
	/// </summary>
	internal static unsafe void hsx(std.eh* holder)
	{
		delete(*(long*)holder, 24uL);
	}

	internal static unsafe void hsz(std.eg* list, std.ei* node)
	{
		delete(node, 24uL);
	}

	/// <summary>
	/// Byte form of the copy helpers. Counts are already byte sizes, so hte or htg receives nBufLen
	/// and nCount without multiplying.
	/// </summary>
	internal static unsafe void htc(byte* pDest, int nBufLen, byte* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		htd(bSameBuffer, pDest, nBufLen, pSource, nCount);
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hte((void*)pDest, destCount, (void*)pSource, sourceCount);
			}
			else
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				htg((void*)pDest, destCount, (void*)pSource, sourceCount);
			}
		}
	}

	internal static unsafe void htd([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, byte* pDest, int nBufLen, byte* pSource, int nCount)
	{
	}

	/// <summary>
	/// Same checks and return codes as hrt: 0 for an empty copy, 22 for a null pointer, 34 for a
	/// destination that is too small, and otherwise memmove and 0.
	/// </summary>
	internal static unsafe int hte(void* destination, ulong destinationSize, void* source, ulong sourceSize)
	{
		if (sourceSize == 0uL)
		{
			return 0;
		}
		if (destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (destinationSize < sourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(destination, source, sourceSize);
		return 0;
	}

	/// <summary>
	/// Double form that counts 8 bytes per element and uses hto or htp.
	/// </summary>
	internal static unsafe void htm(double* pDest, int nBufLen, double* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
	{
		htn(bSameBuffer, pDest, nBufLen, pSource, nCount);
		if (nCount > 0)
		{
			if (bSameBuffer)
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				hto((void*)pDest, 8uL * destCount, (void*)pSource, 8uL * sourceCount);
			}
			else
			{
				ulong destCount = (ulong)nBufLen;
				ulong sourceCount = (ulong)nCount;
				htp((void*)pDest, 8uL * destCount, (void*)pSource, 8uL * sourceCount);
			}
		}
	}

	internal static unsafe void htn([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, double* pDest, int nBufLen, double* pSource, int nCount)
	{
	}

	/// <summary>
	/// Same checked memmove as hrt, used by the double copy helper.
	/// </summary>
	internal static unsafe int hto(void* destination, ulong destinationSize, void* source, ulong sourceSize)
	{
		if (sourceSize == 0uL)
		{
			return 0;
		}
		if (destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (destinationSize < sourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(destination, source, sourceSize);
		return 0;
	}

	internal static unsafe void hts(ToZcCellRange* range)
	{
	}

	internal static unsafe void htt(ZcRxEventReactor* reactor, ZcDbDatabase* database, char* text)
	{
	}

	internal static unsafe void htw(ZcRxEventReactor* reactor)
	{
	}

	/// <summary>
	/// Reads the CMgdDatabaseEventImpl target from the handle slot that huk creates and huj
	/// releases.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe CMgdDatabaseEventImpl huh(ew* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		return (CMgdDatabaseEventImpl)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle in root and returns root.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe ew* hui(ew* root, CMgdDatabaseEventImpl target)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = target;
		return root;
	}

	/// <summary>
	/// Frees the handle and writes 0 into the slot. After this, the slot holds no handle until huk
	/// runs again.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void huj(ew* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Creates a handle with a null target in root; hui then sets the object and huh reads it.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe ew* huk(ew* root)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePointer.ToPointer();
		return root;
	}

	/// <summary>
	/// Takes the node pointer stored at the start of the list and frees it through huz as a 48-byte
	/// node.
	/// </summary>
	internal static unsafe void hul(std.fa* list)
	{
		huz((std.fd*)list, (std.ey*)*(long*)list);
	}

	/// <summary>
	/// Stores node in the iterator's first word and returns the iterator.
	/// </summary>
	internal static unsafe std.fc* hun(std.fc* iterator, std.ey* node, std.ez* list)
	{
		*(long*)iterator = (long)node;
		return iterator;
	}

	/// <summary>
	/// Allocates room for count nodes of 48 bytes each and picks the allocator by size.
	/// </summary>
	internal static unsafe std.ey* huu(std.fd* allocator, ulong count)
	{
		ulong byteCount = count * 48;
		void* result;
		// 384307168202282325 is ulong.MaxValue / 48 rounded down, the largest count whose byte
		// size still fits: 384307168202282325 × 48 = 18446744073709551600. A larger count would
		// wrap around, so the size is set to ulong.MaxValue and passed to hvj.
		if (384307168202282325uL < count)
		{
			byteCount = ulong.MaxValue;
			result = hvj(byteCount);
		}
		else if (byteCount >= 4096)
		{
			result = hvj(byteCount);
		}
		else if (byteCount != 0)
		{
			result = @new(byteCount);
		}
		else
		{
			// count 0 allocates nothing and yields a null node.
			result = null;
		}
		return (std.ey*)result;
	}

	/// <summary>
	/// Frees a node with 48 as its size, matching the 48 bytes per node that huu allocates.
	/// </summary>
	internal static unsafe void huz(std.fd* allocator, std.ey* node)
	{
		delete(node, 48uL);
	}

	internal static unsafe void hvd(std.fa* list, std.ey* node)
	{
		huz((std.fd*)list, node);
	}

	internal static unsafe void hvf(std.ev* list, std.ey* newNode)
	{
		huz((std.fd*)list, newNode);
	}

	/// <summary>
	/// hvl runs only when the first 8 bytes of owner hold a non-zero pointer.
	/// </summary>
	internal static unsafe void hvk(std.fp* owner)
	{
		long pointer = *(long*)owner;
		if (pointer != 0)
		{
			hvl((std.fq*)owner, pointer);
		}
	}

	/// <summary>
	/// Raises the static database-constructed event only when it has handlers, and wraps pDb with
	/// Database.Create(..., false). Without the null check, invoking an event with no subscribers
	/// would throw.
	/// </summary>
	internal static unsafe void hvz(CUnMgdDatabaseEventImpl* impl, ZcDbDatabase* pDb)
	{
		if (CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent != null)
		{
			IntPtr databasePointer = new IntPtr((void*)pDb);
			CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent(Database.Create(databasePointer, false), new EventArgs());
		}
	}

	internal static unsafe void hwv(CUnMgdDatabaseEventImpl* impl, ZcDbIdMapping* idMap)
	{
	}

	/// <summary>
	/// Same pattern as hvz for the xref-attach-aborted event, wrapping pFromDb.
	/// </summary>
	internal static unsafe void hwz(CUnMgdDatabaseEventImpl* impl, ZcDbDatabase* pFromDb)
	{
		if (CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent != null)
		{
			IntPtr databasePointer = new IntPtr((void*)pFromDb);
			CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent(Database.Create(databasePointer, false), new EventArgs());
		}
	}

	/// <summary>
	/// Reads the handle target in root and casts it to CMgdDatabaseEventImpl, the same way huh
	/// does.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe CMgdDatabaseEventImpl hxi(ew* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		return (CMgdDatabaseEventImpl)handle.Target;
	}

	/// <summary>
	/// Stores hr in the first 4 bytes of the exception object and returns that object.
	/// </summary>
	internal static unsafe ATL.CAtlException* hxn(ATL.CAtlException* exception, int hr)
	{
		*(int*)exception = hr;
		return exception;
	}

	/// <summary>
	/// Every branch that returns gives back nError unchanged; only the number of hxo calls differs.
	/// 0 and 80 make none, 12 makes one, 22 and 34 make two, and any other value makes three. Each
	/// branch's last hxo call uses the code that 12 uses.
	/// </summary>
	internal static int hxp(int nError)
	{
		switch (nError)
		{
		case 0:
		case 80:
			return nError;
		case 12:
			hxo(-2147024882);
			return nError;
		case 22:
		case 34:
			hxo(-2147024809);
			hxo(-2147024882);
			return nError;
		default:
			hxo(-2147467259);
			hxo(-2147024809);
			hxo(-2147024882);
			return nError;
		}
	}

	internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* hxr(HINSTANCE__* hInstance, uint id)
	{
		// String ids are grouped 16 per block and blocks are numbered from 1. For example, id 35
		// gives 35 >> 4 = 2, plus 1, which is block 3.
		ushort blockId = (ushort)((id >> 4) + 1u);
		HRSRC__* resource = FindResourceW(hInstance, (ulong)blockId, 6L);
		// If FindResourceW finds no such block, null is returned and hxq is not called.
		if (resource == null)
		{
			return null;
		}
		return hxq(hInstance, resource, id);
	}

	internal static unsafe void hzb()
	{
		// Registers hzc through _atexit_m so it runs at exit.
		_atexit_m(&hzc);
	}

	/// <summary>
	/// Reinterprets the manager pointer as the interface pointer with no offset.
	/// </summary>
	internal static unsafe ATL.IAtlStringMgr* hzq(ATL.CAtlStringMgr* manager)
	{
		return (ATL.IAtlStringMgr*)manager;
	}

	internal static void hzr()
	{
	}

	internal static unsafe void hzu(ATL.CAtlStringMgr* manager)
	{
	}

	internal static unsafe HICON__* hzx(ZcDbCustomOsnapMode2* mode)
	{
		return null;
	}

	internal static unsafe HICON__* hzy(ZcDbCustomOsnapMode2* mode)
	{
		return null;
	}

	internal static unsafe void iaj(ZcDbCustomOsnapInfo* info)
	{
	}

	/// <summary>
	/// Reads the CustomObjectSnapMode target from the handle slot that iav creates.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe CustomObjectSnapMode ias(fx* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		return (CustomObjectSnapMode)handle.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe fx* iat(fx* root, CustomObjectSnapMode target)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = target;
		return root;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void iau(fx* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)root = 0L;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe fx* iav(fx* root)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePointer.ToPointer();
		return root;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe dr* iaw(dr* root, AddObjectSnapInfo target)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = target;
		return root;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void iax(dr* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)root = 0L;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe dr* iay(dr* root)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePointer.ToPointer();
		return root;
	}

	internal static unsafe void iaz(ATL.fu* data)
	{
		ibd((ATL.fy*)data);
	}

	internal static void ibn()
	{
		// Passes hxo the same code that hxp uses for error 12.
		hxo(-2147024882);
	}

	/// <summary>
	/// Same checked memmove and return codes as hrt.
	/// </summary>
	internal static unsafe int ibo(void* destination, ulong destinationSize, void* source, ulong sourceSize)
	{
		if (sourceSize == 0uL)
		{
			return 0;
		}
		if (destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (destinationSize < sourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(destination, source, sourceSize);
		return 0;
	}

	/// <summary>
	/// Copies the chars up to the first null into a managed string.
	/// </summary>
	internal static unsafe string WcharToString(char* value)
	{
		return new string(value);
	}

	internal static unsafe Zcad.ErrorStatus ibx(ZcMgDataAdapter* adapter, ZcDbDataLink* pDataLink, ZcDbObject* pObj, ZcDb.UpdateDirection nDir, ZcDb.UpdateOption nOption)
	{
		return Zcad.ErrorStatus.eOk;
	}

	/// <summary>
	/// Reads the DataAdapter target from the handle that icj places in root.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe DataAdapter icg(ht* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		return (DataAdapter)handle.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe ht* ich(ht* root, DataAdapter target)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = target;
		return root;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void ici(ht* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)root = 0L;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe ht* icj(ht* root)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePointer.ToPointer();
		return root;
	}

	/// <summary>
	/// Runs nrx and then frees the string only when bit 1 of flags is set. With bit 4 clear, the
	/// block goes to zcHeapFree, which is skipped for null; with bit 4 set, it is deleted as 24
	/// bytes. So flags 1 uses zcHeapFree, flags 5 uses delete, and flags 0 or 4 frees nothing. The
	/// pointer is returned either way.
	/// </summary>
	internal static unsafe void* ico(ZcString* text, uint flags)
	{
		nrx(text);
		if ((flags & 1u) != 0)
		{
			if ((flags & 4u) == 0)
			{
				if (text != null)
				{
					zcHeapFree(0L, text);
				}
			}
			else
			{
				delete(text, 24uL);
			}
		}
		return text;
	}

	internal static unsafe void icp([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcString* pDest, int nBufLen, ZcString* pSource, int nCount)
	{
	}

	internal static unsafe char* icr(ZcString* text)
	{
		return nry(text);
	}

	/// <summary>
	/// Supplies true and kDHL_1032 for the two arguments the overload takes between fileName and
	/// pSecParams.
	/// </summary>
	internal static unsafe Zcad.ErrorStatus ics(ZcDbDatabase* database, char* fileName, SecurityParams* pSecParams)
	{
		return ics(database, fileName, true, ZcDb.ZcDbDwgVersion.kDHL_1032, pSecParams);
	}

	internal static unsafe Zcad.ErrorStatus ict(ZcDbDatabase* database, ZcDbBlockTable** blockTable, ZcDb.OpenMode mode)
	{
		return ooo(database, blockTable, mode);
	}

	/// <summary>
	/// Casts the block table to its ZcDbSymbolTable base so the shared lookup ool serves it; iee
	/// does the same for dimension styles.
	/// </summary>
	internal static unsafe Zcad.ErrorStatus icu(ZcDbBlockTable* table, char* entryName, ZcDbObjectId* recordId, [MarshalAs(UnmanagedType.U1)] bool getErasedRec)
	{
		return ool((ZcDbSymbolTable*)table, entryName, recordId, getErasedRec);
	}

	/// <summary>
	/// Maps FileShare.None to 16, Read to 32, Write to 48 and ReadWrite to 64. Any other value,
	/// such as Delete or a combination including Inheritable, keeps -1.
	/// </summary>
	internal static int icw(FileShare fileSharing)
	{
		int result = -1;
		if (fileSharing != FileShare.None)
		{
			if (fileSharing != FileShare.Read)
			{
				if (fileSharing != FileShare.Write)
				{
					if (fileSharing == FileShare.ReadWrite)
					{
						result = 64;
					}
				}
				else
				{
					result = 48;
				}
			}
			else
			{
				result = 32;
			}
		}
		else
		{
			result = 16;
		}
		return result;
	}

	/// <summary>
	/// Frees the handle in the ia slot and zeroes it.
	/// </summary>
	internal static unsafe void icz(ia* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// ZcDbDataCell search with idh; foundAt is written only when the index is not -1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool idd(ip* array, ZcDbDataCell* value, int* foundAt, int start)
	{
		int index = idh(array, value, start);
		if (index == -1)
		{
			return false;
		}
		*foundAt = index;
		return true;
	}

	/// <summary>
	/// Finds the cell with idh and passes its index to idg only on a hit.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool idf(ip* array, ZcDbDataCell* value, int start)
	{
		int index = idh(array, value, start);
		if (index == -1)
		{
			return false;
		}
		idg(array, index);
		return true;
	}

	internal static unsafe void idl([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, ZcDbDataCell* pDest, int nBufLen, ZcDbDataCell* pSource, int nCount)
	{
	}

	/// <summary>
	/// Passes null as the fifth argument of the full zcdbOpenObject overload.
	/// </summary>
	internal static unsafe Zcad.ErrorStatus zcdbOpenObject(ZcDbObject** pObj, ZcDbObjectId id, ZcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		return zcdbOpenObject(pObj, id, mode, openErased, null);
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void idy(it* root)
	{
		IntPtr handlePointer = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)root = 0L;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe it* idz(it* root)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePointer.ToPointer();
		return root;
	}

	/// <summary>
	/// ied runs only when the first 8 bytes of holder are non-zero.
	/// </summary>
	internal static unsafe void ieb(iw* holder)
	{
		if (*(long*)holder != 0L)
		{
			ied((ix*)holder);
		}
	}

	internal static unsafe Zcad.ErrorStatus iee(ZcDbDimStyleTable* table, char* entryName, ZcDbObjectId* recordId, [MarshalAs(UnmanagedType.U1)] bool getErasedRec)
	{
		return ool((ZcDbSymbolTable*)table, entryName, recordId, getErasedRec);
	}

	/// <summary>
	/// par writes the id into result, and returning the same pointer lets the caller use the call's
	/// value directly.
	/// </summary>
	internal static unsafe ZcDbObjectId* iel(ZcMgDimensionStyleOverrule* overrule, ZcDbObjectId* result, ZcDbDimension* pSubject)
	{
		par((ZcDbDimensionStyleOverrule*)overrule, result, pSubject);
		return result;
	}
}
