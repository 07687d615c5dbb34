/*
 * Supplies the low-level helpers behind wide-character strings, an int vector and two managed
 * callback sites. A string object holds one pointer to its characters, with a 16-byte header just
 * before them that keeps the data length, allocated length and reference count. PrepareWrite and
 * PrepareWriteSlow read that header to decide when storage must be copied or grown before a caller
 * writes. The vector helpers work on a block of three pointers (first element, one past the last
 * element, end of storage) and get size, capacity and growth from pointer differences in 4-byte
 * units, with PushBack handling growth and the element copy. The proxy methods read a GCHandle
 * stored 4 bytes into a proxy, recover the managed site object from it and forward each call. The
 * result-view methods first copy a native record into a managed contents object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// Return Type: int
	internal static int AtlCrtErrorCheck(int nError)
	{
		int result;
		// Maps a status code to a result: 0 and 80 pass through untouched. 12, 22 and 34 are
		// handed on to bxt and then returned if bxt returns. Any other code is handed on with a
		// different value and turns into 0.
		switch (nError)
		{
			case 0:
			case 80:
			{
				result = nError;
				break;
			}
			case 12:
			{
				Module1.bxt(-2147024882);
				Module1.bxt(-2147024809);
				result = nError;
				break;
			}
			case 22:
			case 34:
			{
				Module1.bxt(-2147024809);
				result = nError;
				break;
			}
			default:
			{
				Module1.bxt(-2147467259);
				result = 0;
				break;
			}
		}
		return result;
	}

	/// Return Type: void
	///_S1: wchar_t*
	///_N1: rsize_t->unsigned int
	///_S2: wchar_t*
	///_N: rsize_t->unsigned int
	internal static unsafe void CheckedWmemcpy(ushort* _S1, uint _N1, ushort* _S2, uint _N)
	{
		// The status from wmemcpy_s is checked here and the value AtlCrtErrorCheck returns is
		// discarded, so callers only learn of a failure through what that check does.
		Module1.AtlCrtErrorCheck(Module1.wmemcpy_s(_S1, _N1, _S2, _N));
	}

	/// Return Type: void
	///wmemcpy_s(ushort*,unsigned int,ushort*,unsigned int)
	///pszDest: ushort*
	///nDestLength: int
	///pszSrc: ushort*
	///nSrcLength: int
	internal static unsafe void CopyStringChecked(ushort* pszDest, int nDestLength, ushort* pszSrc, int nSrcLength)
	{
		// A source length of -1 means "measure it": the copy then includes the terminator, so
		// "abc" gives 3 + 1 = 4 characters.
		if (nSrcLength == -1)
		{
			nSrcLength = Module1.StringLength(pszSrc) + 1;
		}
		Module1.AtlCrtErrorCheck(Module1.wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength));
	}

	/// Return Type: int
	///nID: unsigned int
	internal static unsafe int LoadStringResource(ATL.du* pThis, uint nID)
	{
		int result;
		// A null instance handle ends the load early with 0, and bxa is never reached.
		HINSTANCE__* hInstance = Module1.bws(nID, 0);
		if (hInstance == null)
		{
			result = 0;
		}
		else
		{
			result = Module1.bxa(pThis, hInstance, nID);
		}
		return result;
	}

	/// Return Type: bool
	///pv: void*
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckImplicitLoad(ATL.du* pThis, void* pv)
	{
		bool result = false;
		// pv counts as a resource ID only when it is non-null and its upper 16 bits are zero, so
		// 0x00000065 qualifies but 0x00010065 does not.
		if (pv != null && ((int)pv & -65536) == 0)
		{
			// The ID is the low 16 bits of the pointer value.
			uint nID = (ushort)((int)pv);
			HINSTANCE__* hInstance = Module1.bws(nID, 0);
			if (hInstance != null)
			{
				Module1.bxa(pThis, hInstance, nID);
			}
			// True is returned once pv has qualified as an ID, even when bws gave no instance and
			// nothing was loaded.
			result = true;
		}
		return result;
	}

	/// Return Type: bool
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLocked(ATL.CStringData* pThis)
	{
		// The header word at offset 12 is the reference count, and a negative value marks the
		// buffer as locked.
		return *(int*)((byte*)pThis + 12) < 0;
	}

	/// Return Type: void
	internal static void ThrowMemoryException()
	{
		Module1.bxt(-2147024882);
	}

	/// Return Type: wchar_t*
	internal static unsafe ushort* GetString(ATL.fx* pThis)
	{
		return *(ushort**)pThis;
	}

	/// Return Type: bool
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsShared(ATL.CStringData* pThis)
	{
		// A count above 1 means at least one other string refers to the same header and buffer.
		return *(int*)((byte*)pThis + 12) > 1;
	}

	/// Return Type: void*
	internal static unsafe void* GetData(ATL.CStringData* pThis)
	{
		// Character data starts right after the 16-byte header, so the header and its characters
		// form one block.
		return (void*)((byte*)pThis + 16);
	}

	/// Return Type: void
	internal static unsafe void Attach(ATL.fx* pThis, ATL.CStringData* pData)
	{
		*(ushort**)pThis = (ushort*)((byte*)pData + 16);
	}

	/// Return Type: void
	internal static unsafe void PrepareWriteSlow(ATL.fx* pThis, int nLength)
	{
		// The string stores a pointer to its characters, so the header is found 16 bytes before
		// it; the same rule appears in GetStringData.
		ATL.CStringData* pOldData = (ATL.CStringData*)(*(byte**)pThis - 16);
		int dataLength = *(int*)((byte*)pOldData + 4);
		// The requested length is raised to at least the current data length so that existing
		// characters are not cut off by the new buffer.
		if (dataLength > nLength)
		{
			nLength = dataLength;
		}
		// A shared buffer is not resized in place and is handed to bxh with the wanted length
		// instead.
		if (*(int*)((byte*)pOldData + 12) > 1)
		{
			Module1.bxh(pThis, nLength);
		}
		else
		{
			int allocLength = *(int*)((byte*)pOldData + 8);
			if (allocLength < nLength)
			{
				// Growth is geometric. An allocation of 100 with a request of 120 grows to 150.
				// Once past 1073741824 characters it grows by a fixed 1048576 instead, which keeps
				// the sum within int range.
				int newLength = allocLength;
				if (newLength > 1073741824)
				{
					newLength += 1048576;
				}
				else
				{
					newLength += newLength / 2;
				}
				// When 1.5 times the old size is still too small, the exact request is used, so 10
				// with a request of 40 gives 40.
				if (newLength < nLength)
				{
					newLength = nLength;
				}
				Module1.bxl(pThis, newLength);
			}
		}
	}

	/// Return Type: wchar_t*
	///nLength: int
	internal static unsafe ushort* PrepareWrite(ATL.fx* pThis, int nLength)
	{
		// A negative length is passed to bxt before the header is read.
		if (nLength < 0)
		{
			Module1.bxt(-2147024809);
		}
		ATL.CStringData* pData = Module1.GetStringData(pThis);
		// The OR of the two differences is negative when the reference count exceeds 1 or the
		// allocation is smaller than nLength. A count of 1 with an allocation of 10 and a request
		// of 12 gives 0 | -2, which takes the slow path. A negative (locked) count makes the first
		// term positive, so locking alone never takes the slow path.
		if (((1 - *(int*)((byte*)pData + 12)) | (*(int*)((byte*)pData + 8) - nLength)) < 0)
		{
			Module1.PrepareWriteSlow(pThis, nLength);
		}
		// The pointer is read again after PrepareWriteSlow because that path may have moved the
		// characters.
		return *(ushort**)pThis;
	}

	/// Return Type: wchar_t*
	internal static unsafe ushort* GetBuffer(ATL.fx* pThis, int nMinBufferLength)
	{
		return Module1.PrepareWrite(pThis, nMinBufferLength);
	}

	/// Return Type: void
	internal static unsafe void CopyCharsOverlapped(ushort* pchDest, uint nDestLen, ushort* pchSrc, int nChars)
	{
		// Both the destination size and the copy size are converted from characters to bytes by
		// doubling. memmove_s lets the ranges overlap.
		Module1.memmove_s((void*)pchDest, nDestLen << 1, (void*)pchSrc, (uint)(nChars << 1));
	}

	/// Return Type: void
	internal static unsafe void CopyChars(ushort* pchDest, uint nDestLen, ushort* pchSrc, int nChars)
	{
		// The same character-to-byte conversion as CopyCharsOverlapped, but this uses memcpy_s, so
		// the two ranges are expected not to overlap.
		Module1.memcpy_s((void*)pchDest, nDestLen << 1, (void*)pchSrc, (uint)(nChars << 1));
	}

	/// Return Type: CAtlException*
	///hr: long->int
	internal static unsafe ATL.CAtlException* InitAtlException(ATL.CAtlException* pThis, int hr)
	{
		*(int*)pThis = hr;
		// The exception object holds only the HRESULT in its first word.
		return pThis;
	}

	/// Return Type: int
	///wcslen(ushort*)
	internal static unsafe int StringLength(ushort* psz)
	{
		int length;
		// A null string measures as length 0 rather than being read.
		if (psz == null)
		{
			length = 0;
		}
		else
		{
			byte* end = (byte*)psz;
			// The loop walks 2-byte units until a zero unit. The byte distance is halved to get
			// characters, so "ab" ends 4 bytes in and gives 2.
			if (*(short*)psz != 0)
			{
				do
				{
					end += 2;
				}
				while (*(short*)end != 0);
			}
			length = (int)((end - (byte*)psz) >> 1);
		}
		return length;
	}

	/// Return Type: void
	///wcslen(ushort*)
	internal static unsafe void SetString(ATL.fx* pThis, ushort* pszSrc)
	{
		// The length is measured inline in the same way as StringLength, and bxw then gets the
		// pointer and the measured count.
		int length;
		if (pszSrc == null)
		{
			length = 0;
		}
		else
		{
			byte* end = (byte*)pszSrc;
			if (*(short*)pszSrc != 0)
			{
				do
				{
					end += 2;
				}
				while (*(short*)end != 0);
			}
			length = (int)((end - (byte*)pszSrc) >> 1);
		}
		Module1.bxw(pThis, pszSrc, length);
	}

	/// Return Type: CString*
	///wcslen(ushort*)
	internal static unsafe ATL.fx* AssignString(ATL.fx* pThis, ushort* pszSrc)
	{
		// Measures the source the same way as SetString, then returns the target so that
		// assignments can be chained.
		int length;
		if (pszSrc == null)
		{
			length = 0;
		}
		else
		{
			byte* end = (byte*)pszSrc;
			if (*(short*)pszSrc != 0)
			{
				do
				{
					end += 2;
				}
				while (*(short*)end != 0);
			}
			length = (int)((end - (byte*)pszSrc) >> 1);
		}
		Module1.bxw(pThis, pszSrc, length);
		return pThis;
	}

	/// Return Type: CStringW*
	///wcslen(ushort*)
	internal static unsafe ATL.du* AssignStringW(ATL.du* pThis, ushort* pszSrc)
	{
		// Same measurement as AssignString. The pointer is cast so that bxw, which takes the other
		// string pointer type, can be reused.
		int length;
		if (pszSrc == null)
		{
			length = 0;
		}
		else
		{
			byte* end = (byte*)pszSrc;
			if (*(short*)pszSrc != 0)
			{
				do
				{
					end += 2;
				}
				while (*(short*)end != 0);
			}
			length = (int)((end - (byte*)pszSrc) >> 1);
		}
		Module1.bxw((ATL.fx*)pThis, pszSrc, length);
		return pThis;
	}

	/// Return Type: wchar_t*
	internal static unsafe ushort* GetStringW(CTalretecStringW* pThis)
	{
		return *(ushort**)pThis;
	}

	/// Return Type: bool
	///_Ptr: int*
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsInside(std.fy* pThis, int* _Ptr)
	{
		// Tests the half-open range from first up to but not including last. Pointers into
		// reserved but unused capacity count as outside.
		return (byte*)_Ptr < *(byte**)((byte*)pThis + 4) && *(byte**)pThis <= (byte*)_Ptr;
	}

	/// Return Type: int*
	///_Val: int*
	internal static unsafe int* Unfancy(int* _Val)
	{
		return _Val;
	}

	/// Return Type: size_t->unsigned int
	internal static unsafe uint UnusedCapacity(std.fy* pThis)
	{
		// Unused capacity is end of storage minus last, in bytes, shifted right by 2 to count
		// ints.
		return (uint)(*(int*)((byte*)pThis + 8) - *(int*)((byte*)pThis + 4) >> 2);
	}

	/// Return Type: int*
	///_Count: unsigned int
	///hint: pointer<int>
	internal static unsafe int* AllocateInts(uint _Count, int* hint)
	{
		int* result = null;
		// A zero count allocates nothing and returns null.
		if (_Count != 0u)
		{
			// 1073741823 is the largest count whose byte size (count × 4 = 4294967292) still fits
			// in 32 bits. Larger counts go to dzu, and null is returned.
			if (_Count > 1073741823u)
			{
				Module1.dzu();
				return null;
			}
			// The byte size is the count shifted left by 2, one int being 4 bytes.
			result = (int*)Module1.@new(_Count << 2);
			// A failed allocation also goes to dzu, and null is returned.
			if (result == null)
			{
				Module1.dzu();
				return null;
			}
		}
		return result;
	}

	/// Return Type: int*
	///_Count: unsigned int
	internal static unsafe int* AllocateForAllocator(std.gi* pThis, uint _Count)
	{
		int* result = null;
		// Same size checks and allocation as AllocateInts.
		if (_Count != 0u)
		{
			if (_Count > 1073741823u)
			{
				Module1.dzu();
				return null;
			}
			result = (int*)Module1.@new(_Count << 2);
			if (result == null)
			{
				Module1.dzu();
				return null;
			}
		}
		return result;
	}

	/// Return Type: int*
	///_Count: unsigned int
	internal static unsafe int* AllocateForWrapAlloc(std.gj* pThis, uint _Count)
	{
		int* result = null;
		// Same size checks and allocation as AllocateInts.
		if (_Count != 0u)
		{
			if (_Count > 1073741823u)
			{
				Module1.dzu();
				return null;
			}
			result = (int*)Module1.@new(_Count << 2);
			if (result == null)
			{
				Module1.dzu();
				return null;
			}
		}
		return result;
	}

	/// Return Type: int**
	///_Dest: int**
	///_Src: int*
	internal static unsafe int** ConstructPointer(int** _Dest, int* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	/// Return Type: int*
	///_First: int*
	///_Last: int*
	///_Dest: int*
	internal static unsafe int* CopyIntsTagged(int* _First, int* _Last, int* _Dest, std.gj* _Al, int* destTag, std._Scalar_ptr_iterator_tag tag)
	{
		// The element count times 4 gives bytes. For 3 ints that is 12 bytes, and the result is
		// _Dest + 3, one past the last copied element.
		uint byteCount = (uint)(int)((_Last - _First) * 4);
		return (int*)((byte*)Module1.memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	/// Return Type: int*
	internal static unsafe int* NullIntPointer(int* value)
	{
		// The argument is ignored and null is returned whatever is passed.
		return null;
	}

	/// Return Type: int*
	///_First: int*
	///_Last: int*
	///_Dest: int*
	internal static unsafe int* UninitializedCopy(int* _First, int* _Last, int* _Dest, std.gj* _Al)
	{
		// Ints need no construction, so the copy is a single memmove that returns the end of the
		// destination range.
		uint byteCount = (uint)(int)((_Last - _First) * 4);
		return (int*)((byte*)Module1.memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	/// Return Type: int*
	internal static unsafe int* UnfancySource(int* _Src)
	{
		return _Src;
	}

	/// Return Type: int*
	///_First: int*
	///_Last: int*
	///_Dest: int*
	internal static unsafe int* UninitializedMove(int* _First, int* _Last, int* _Dest, std.gj* _Al)
	{
		// Moving ints is the same byte copy as copying them, and the source is left unchanged.
		uint byteCount = (uint)(int)((_Last - _First) * 4);
		return (int*)((byte*)Module1.memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	/// Return Type: int*
	///_Last: int*
	///_Ptr: int*
	internal static unsafe int* MoveInts(std.fy* pThis, int* _First, int* _Last, int* _Ptr)
	{
		// memmove tolerates overlap, so this can shift elements within the vector's own buffer.
		uint byteCount = (uint)(int)((_Last - _First) * 4);
		return (int*)((byte*)Module1.memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
	}

	/// Return Type: size_t->unsigned int
	internal static unsafe uint Capacity(std.fy* pThis)
	{
		// Capacity is end of storage minus first, divided by 4.
		return (uint)(*(int*)((byte*)pThis + 8) - *(int*)pThis >> 2);
	}

	/// Return Type: size_t->unsigned int
	internal static unsafe uint MaxSizeAllocator(std.gi* pThis)
	{
		// The same limit applies to every allocator and vector helper here, and it matches the
		// overflow bound used in AllocateInts.
		return 1073741823u;
	}

	/// Return Type: size_t->unsigned int
	internal static unsafe uint MaxSizeForAllocator(std.gi* _Al)
	{
		return 1073741823u;
	}

	/// Return Type: size_t->unsigned int
	internal static unsafe uint MaxSizeWrapAlloc(std.gj* pThis)
	{
		return 1073741823u;
	}

	/// Return Type: size_t->unsigned int
	internal static unsafe uint MaxSizeVector(std.fy* pThis)
	{
		return 1073741823u;
	}

	/// Return Type: unsigned int
	///_Count: unsigned int
	internal static unsafe uint GrowTo(std.fy* pThis, uint _Count)
	{
		// Growth asks for 1.5 times the current capacity: capacity 10 gives half 5 and a proposal
		// of 15.
		uint capacity = (uint)(*(int*)((byte*)pThis + 8) - *(int*)pThis >> 2);
		uint half = capacity >> 1;
		uint newCapacity = 0u;
		// When adding half would pass the limit, the proposal stays 0, so the requested count is
		// used unchanged.
		if (1073741823u - half >= capacity)
		{
			newCapacity = half + capacity;
		}
		// A request above the proposal wins, so capacity 10 with _Count 20 gives 20.
		if (newCapacity < _Count)
		{
			newCapacity = _Count;
		}
		return newCapacity;
	}

	/// Return Type: size_t->unsigned int
	internal static unsafe uint Size(std.fy* pThis)
	{
		// Size is last minus first, divided by 4.
		return (uint)(*(int*)((byte*)pThis + 4) - *(int*)pThis >> 2);
	}

	/// Return Type: void
	///_First: int*
	///_Last: int*
	internal static unsafe void DestroyVectorElements(std.fy* pThis, int* _First, int* _Last)
	{
	}

	/// Return Type: void
	///_Ptr: int*
	///_Arg: int&
	internal static unsafe void ConstructAllocator(std.gi* pThis, int* _Ptr, int* _Arg)
	{
		// Writes the value through the pointer. A null target is treated as done with nothing
		// written, so the finally block has nothing to undo.
		int* original = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*_Ptr = *_Arg;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)original, (void*)_Ptr);
			}
		}
	}

	/// Return Type: void
	///_Ptr: int*
	///_Val: int&
	internal static unsafe void ConstructForAllocator(std.gi* _Al, int* _Ptr, int* _Val)
	{
		// Same construction steps as ConstructAllocator.
		int* original = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*_Ptr = *_Val;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)original, (void*)_Ptr);
			}
		}
	}

	/// Return Type: void
	///_Ptr: int*
	///_Val: int&
	internal static unsafe void ConstructWrapAlloc(std.gj* pThis, int* _Ptr, int* _Val)
	{
		// Same construction steps as ConstructAllocator.
		int* original = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*_Ptr = *_Val;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)original, (void*)_Ptr);
			}
		}
	}

	/// Return Type: int*
	internal static unsafe int* Forward(int* _Arg)
	{
		return _Arg;
	}

	/// Return Type: void
	///_Val: int*
	internal static unsafe void PushBack(std.fy* pThis, int* _Val)
	{
		// If _Val points into this vector, growing could move it, so its index is saved first and
		// the pointer is rebuilt from the new first element.
		int* oldLast = *(int**)((byte*)pThis + 4);
		int* source = _Val;
		if ((byte*)_Val < (byte*)oldLast && *(byte**)pThis <= (byte*)_Val)
		{
			long index = _Val - *(int**)pThis;
			// Storage is full when last equals end. byy is then asked for room for one more
			// element.
			if (oldLast == *(int**)((byte*)pThis + 8))
			{
				Module1.byy(pThis, 1u);
			}
			source = *(int**)pThis + index;
		}
		else if (oldLast == *(int**)((byte*)pThis + 8))
		{
			Module1.byy(pThis, 1u);
		}
		// The slot is read after any growth, because byy may have replaced the pointers.
		int* target = *(int**)((byte*)pThis + 4);
		int* original = target;
		bool constructed = false;
		try
		{
			// The finally block undoes only when the write did not complete, and the last pointer
			// is advanced only after it.
			if (target != null)
			{
				*target = *source;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)original, (void*)target);
			}
		}
		*(int**)((byte*)pThis + 4) = *(int**)((byte*)pThis + 4) + 1;
	}

	/// Return Type: void
	///_First: int*
	///_Last: int*
	internal static unsafe void DestroyRange(int* _First, int* _Last, std.gj* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	/// Return Type: std::_Scalar_ptr_iterator_tag
	internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(int* first, int* second)
	{
		// Returns a default tag, which selects the DestroyRange and CopyIntsTagged overloads that
		// take the plain-pointer tag.
		return default(std._Scalar_ptr_iterator_tag);
	}

	/// Return Type: void
	///_First: int*
	///_Last: int*
	internal static unsafe void DestroyRange(int* _First, int* _Last, std.gj* _Al)
	{
	}

	/// Return Type: void
	///_First: int*
	internal static unsafe void DestroyVectorRange(std.fy* pThis, int* _First, int* _Last)
	{
	}

	/// Return Type: void
	///_Ptr: int*
	///_Count: unsigned int
	internal static unsafe void DeallocateAllocator(std.gi* pThis, int* _Ptr, uint _Count)
	{
		// The count is not used. The whole block is released from its start pointer.
		Module1.delete((void*)_Ptr);
	}

	/// Return Type: void
	///_Ptr: int*
	///_Count: unsigned int
	internal static unsafe void DeallocateWrapAlloc(std.gj* pThis, int* _Ptr, uint _Count)
	{
		// As with DeallocateAllocator, only the pointer matters.
		Module1.delete((void*)_Ptr);
	}

	/// Return Type: std::_Wrap_alloc<std::_Default_allocator<int> >&
	internal static unsafe std.gj* GetAllocator(std.gj* pThis)
	{
		return (pThis);
	}

	/// Return Type: std::_Wrap_alloc<std::_Default_allocator<int> >&
	internal static unsafe std.gj* GetAllocatorOf(std.gn* pThis, std.gj* allocator)
	{
		return allocator;
	}

	/// Return Type: void
	internal static unsafe void Tidy(std.fy* pThis)
	{
		// Runs only for an allocated vector. Zeroing all three pointers afterwards makes a second
		// call do nothing.
		if (*(int*)pThis != 0)
		{
			// dzm is given the container base before the buffer it points into is deleted.
			Module1.dzm((std._Container_base0*)pThis);
			Module1.delete((void*)(*(int*)pThis));
			*(int*)pThis = 0;
			*(int*)((byte*)pThis + 4) = 0;
			*(int*)((byte*)pThis + 8) = 0;
		}
	}

	/// Return Type: void
	internal static unsafe void DestroyVector(std.fy* pThis)
	{
		// Destruction of the vector is entirely the work of Tidy.
		Module1.Tidy(pThis);
	}

	/// <summary>
	/// All three words are set to zero, which is the empty state that Tidy and Size expect.
	/// </summary>
	internal static unsafe std.go* InitVectorValue(std.go* pThis)
	{
		*(int*)pThis = 0;
		*(int*)((byte*)pThis + 4) = 0;
		*(int*)((byte*)pThis + 8) = 0;
		return pThis;
	}

	///_Al: std::_Wrap_alloc<std::_Default_allocator<int> >&
	internal static unsafe std.gn* InitVectorValueWithAllocator(std.gn* pThis, std.gi* _Al)
	{
		*(int*)pThis = 0;
		*(int*)((byte*)pThis + 4) = 0;
		*(int*)((byte*)pThis + 8) = 0;
		return pThis;
	}

	internal static unsafe std.gi* InitAllocator(std.gi* pThis)
	{
		// Nothing needs to be set up, so the same pointer is returned.
		return (pThis);
	}

	/// <summary>
	/// An empty vector has first, last and end all zero, so Size and Capacity both give 0.
	/// </summary>
	internal static unsafe std.fy* InitVector(std.fy* pThis)
	{
		*(int*)pThis = 0;
		*(int*)((byte*)pThis + 4) = 0;
		*(int*)((byte*)pThis + 8) = 0;
		return pThis;
	}

	/// Return Type: CStringData*
	internal static unsafe ATL.CStringData* GetStringData(ATL.fx* pThis)
	{
		// Steps back 16 bytes from the character pointer to the header, the reverse of what Attach
		// stores.
		return (ATL.CStringData*)(*(byte**)pThis - 16);
	}

	/// Return Type: void
	internal static unsafe void DestroyStringW(ATL.du* pThis)
	{
		// The wide string is cast so that bzv, which takes the other string pointer type, does the
		// teardown.
		Module1.bzv((ATL.fx*)pThis);
	}

	internal static unsafe void* @new(uint size, void* _Where)
	{
		// Placement form: no memory is allocated and the given address is returned unchanged.
		return _Where;
	}

	/// <summary>
	/// Placement form: nothing is released, because the memory belongs to the caller.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	internal static unsafe void ProgressSetStartSearchTime(EvraRix.ProgressDlgSiteProxy* pThis)
	{
		// The proxy keeps its site holder 4 bytes in. ProgressSite resolves it to the managed
		// interface on every call, so changes made with AssignProgressSite are seen at once.
		Module1.ProgressSite((dm*)((byte*)pThis + 4)).SetStartSearchTime();
	}

	internal static unsafe void ProgressSetEndSearchTime(EvraRix.ProgressDlgSiteProxy* pThis)
	{
		Module1.ProgressSite((dm*)((byte*)pThis + 4)).SetEndSearchTime();
	}

	internal static unsafe void ProgressShowDialog(EvraRix.ProgressDlgSiteProxy* pThis)
	{
		Module1.ProgressSite((dm*)((byte*)pThis + 4)).ShowProgressDlg();
	}

	internal static unsafe void ProgressCloseDialog(EvraRix.ProgressDlgSiteProxy* pThis)
	{
		Module1.ProgressSite((dm*)((byte*)pThis + 4)).CloseProgressDlg();
	}

	internal static unsafe void ProgressShowSearchResultMessageBox(EvraRix.ProgressDlgSiteProxy* pThis)
	{
		Module1.ProgressSite((dm*)((byte*)pThis + 4)).ShowSearchResultMessageBox();
	}

	internal static unsafe void ProgressShowNoSettingDirMessageBox(EvraRix.ProgressDlgSiteProxy* pThis)
	{
		Module1.ProgressSite((dm*)((byte*)pThis + 4)).ShowNoSettingDirMessageBox();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe dm* AssignProgressSite(dm* pThis, EvraRix.AppModule.IProgressDlgSiteCli site)
	{
		// The first word of the holder is a GCHandle value. Assigning to Target changes the
		// existing handle's object and allocates no new handle.
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		gchandle.Target = site;
		return pThis;
	}

	internal static unsafe dm* AssignProgressSite(dm* pThis, dm* other)
	{
		// Reads the other holder's object and stores it in this holder's own handle, so the two
		// holders share the object but not the handle.
		EvraRix.AppModule.IProgressDlgSiteCli target = Module1.ToProgressSite(other);
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		gchandle.Target = target;
		return pThis;
	}

	[SecuritySafeCritical]
	internal static unsafe EvraRix.AppModule.IProgressDlgSiteCli ToProgressSite(dm* pThis)
	{
		// Converts the stored word back to a GCHandle and casts its target, so a target of another
		// type makes the cast throw.
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		return (EvraRix.AppModule.IProgressDlgSiteCli)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe EvraRix.AppModule.IProgressDlgSiteCli ProgressSite(dm* pThis)
	{
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		return (EvraRix.AppModule.IProgressDlgSiteCli)gchandle.Target;
	}

	internal static unsafe void ResultViewAddListItem(EvraRix.ResultViewSiteProxy* pThis, PrivacyListViewContents* contents)
	{
		// Builds a managed copy of the native record, which holds a tab index at 0, an icon handle
		// at 4, path and name string pointers at 8 and 12, and eight counts from 16.
		EvraRix.AppModule.PrivacyListViewContentsCli privacyListViewContentsCli = new EvraRix.AppModule.PrivacyListViewContentsCli();
		privacyListViewContentsCli.tabIndex = *(int*)contents;
		uint filePathPointer = (uint)(*(int*)((byte*)contents + 8));
		// A null path pointer becomes an empty string, so the managed side never sees null for
		// this field.
		if (filePathPointer != 0u)
		{
			privacyListViewContentsCli.filePath = TalretecBaseModule.MarshalUtil.ToNetString(filePathPointer);
		}
		else
		{
			privacyListViewContentsCli.filePath = "";
		}
		uint fileNamePointer = (uint)(*(int*)((byte*)contents + 12));
		if (fileNamePointer != 0u)
		{
			privacyListViewContentsCli.fileName = TalretecBaseModule.MarshalUtil.ToNetString(fileNamePointer);
		}
		else
		{
			privacyListViewContentsCli.fileName = "";
		}
		// Exactly eight counts are copied, so the native array must hold at least eight ints.
		privacyListViewContentsCli.arrResultCnt = new int[8];
		int* resultCounts = (int*)((byte*)contents + 16);
		int index = 0;
		do
		{
			privacyListViewContentsCli.arrResultCnt[index] = resultCounts[index];
			index++;
		}
		while (index < 8);
		uint iconHandle = (uint)(*(int*)((byte*)contents + 4));
		// A zero icon handle leaves iconBitmap at its default instead of setting it to a zero
		// IntPtr.
		if (iconHandle != 0u)
		{
			IntPtr hbitmap = new IntPtr(iconHandle);
			privacyListViewContentsCli.iconBitmap = hbitmap;
		}
		EvraRix.AppModule.IResultViewSiteCli resultViewSiteCli = Module1.ResultSite((dn*)((byte*)pThis + 4));
		resultViewSiteCli.AddListItem(privacyListViewContentsCli);
		// Disposal runs after AddListItem returns, so the site must copy anything it needs from
		// the object before then.
		IDisposable disposable = privacyListViewContentsCli as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
	}

	/// <summary>
	/// The history record holds the icon at 0, four string pointers at 4, 8, 12 and 16, then two
	/// ints at 20 and 24.
	/// </summary>
	internal static unsafe void ResultViewAddHistoryListItem(EvraRix.ResultViewSiteProxy* pThis, PrivacyHistoryListViewContents* contents)
	{
		EvraRix.AppModule.PrivacyHistoryListViewContentsCli privacyHistoryListViewContentsCli = new EvraRix.AppModule.PrivacyHistoryListViewContentsCli();
		uint filePathPointer = (uint)(*(int*)((byte*)contents + 4));
		if (filePathPointer != 0u)
		{
			privacyHistoryListViewContentsCli.filePath = TalretecBaseModule.MarshalUtil.ToNetString(filePathPointer);
		}
		else
		{
			privacyHistoryListViewContentsCli.filePath = "";
		}
		uint fileNamePointer = (uint)(*(int*)((byte*)contents + 8));
		if (fileNamePointer != 0u)
		{
			privacyHistoryListViewContentsCli.fileName = TalretecBaseModule.MarshalUtil.ToNetString(fileNamePointer);
		}
		else
		{
			privacyHistoryListViewContentsCli.fileName = "";
		}
		// The date/time comes across as a string and is not parsed here. Null becomes an empty
		// string like the other text fields.
		uint dateTimePointer = (uint)(*(int*)((byte*)contents + 12));
		if (dateTimePointer != 0u)
		{
			privacyHistoryListViewContentsCli.setDateTime = TalretecBaseModule.MarshalUtil.ToNetString(dateTimePointer);
		}
		else
		{
			privacyHistoryListViewContentsCli.setDateTime = "";
		}
		uint commentPointer = (uint)(*(int*)((byte*)contents + 16));
		if (commentPointer != 0u)
		{
			privacyHistoryListViewContentsCli.comment = TalretecBaseModule.MarshalUtil.ToNetString(commentPointer);
		}
		else
		{
			privacyHistoryListViewContentsCli.comment = "";
		}
		// setPI and setPW are copied as raw ints with no checks.
		privacyHistoryListViewContentsCli.setPI = *(int*)((byte*)contents + 20);
		privacyHistoryListViewContentsCli.setPW = *(int*)((byte*)contents + 24);
		uint iconHandle = (uint)(*(int*)contents);
		if (iconHandle != 0u)
		{
			IntPtr hbitmap = new IntPtr(iconHandle);
			privacyHistoryListViewContentsCli.iconBitmap = hbitmap;
		}
		EvraRix.AppModule.IResultViewSiteCli resultViewSiteCli = Module1.ResultSite((dn*)((byte*)pThis + 4));
		resultViewSiteCli.AddHistoryListItem(privacyHistoryListViewContentsCli);
		// As with ResultViewAddListItem, the contents object is disposed once the site call
		// returns.
		IDisposable disposable = privacyHistoryListViewContentsCli as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe dn* AssignResultSite(dn* pThis, EvraRix.AppModule.IResultViewSiteCli site)
	{
		// Same handle layout as the progress site holder: the target is replaced inside the
		// existing handle.
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		gchandle.Target = site;
		return pThis;
	}

	internal static unsafe dn* AssignResultSite(dn* pThis, dn* other)
	{
		// Copies the other holder's target into this holder's handle.
		EvraRix.AppModule.IResultViewSiteCli target = Module1.ToResultSite(other);
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		gchandle.Target = target;
		return pThis;
	}

	[SecuritySafeCritical]
	internal static unsafe EvraRix.AppModule.IResultViewSiteCli ToResultSite(dn* pThis)
	{
		// Casts the handle's target to the result-view interface.
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		return (EvraRix.AppModule.IResultViewSiteCli)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe EvraRix.AppModule.IResultViewSiteCli ResultSite(dn* pThis)
	{
		// Used by both result-view methods to reach the site on each call.
		IntPtr handlePointer = new IntPtr(*(int*)pThis);
		GCHandle gchandle = (GCHandle)handlePointer;
		return (EvraRix.AppModule.IResultViewSiteCli)gchandle.Target;
	}

	/// Return Type: wchar_t*
	///_N: rsize_t->unsigned int
	internal static unsafe ushort* wmemmove(ushort* _S1, ushort* _S2, uint _N)
	{
		// The character count is doubled to bytes, and the return value is the destination pointer
		// that memmove gives back.
		return (ushort*)Module1.memmove((void*)_S1, (void*)_S2, _N << 1);
	}

	/// Return Type: void
	///dwExceptionCode: unsigned int
	///dwExceptionFlags: unsigned int
	internal static unsafe void ThrowException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		// Raises the exception with zero arguments and a null argument array, so only the code and
		// flags go with it.
		Module1.RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
	}

	/// <summary>
	/// The body is empty, so nothing is released here.
	/// </summary>
	internal static unsafe void DestroyCriticalSection(ATL.CComCriticalSection* pThis)
	{
	}
}
