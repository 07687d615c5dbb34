/*
 * Helpers that work on the raw memory of native ATL, COM, GDI+, C++ library and application
 * objects, reading and writing fields at fixed byte offsets (0, 4, 8, 16, 20) that fit a layout
 * with 4-byte pointers. Critical-section and module setup turn Win32 failures into HRESULT-style
 * codes, while BSTR, VARIANT, handle and registry-key helpers copy or move those objects.
 * Ownership moves by reading a pointer and then nulling the source (move, detach, release), and it
 * ends with a null-checked cleanup call followed by delete. Every owning slot must therefore hold
 * either null or a live object. Several copy helpers pass a failure code to bxt or RaiseException
 * instead of returning it, so callers must be ready for control not to come back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns 0 on success or an HRESULT-style code built from the thread's last Win32 error;
    /// TermCriticalSection is the matching teardown.
    /// </summary>
    internal static unsafe int InitCriticalSection(ATL.CComCriticalSection* self)
    {
        int result = default(int);
        uint error;
        // dzx returning 0 is treated as failure; the two zero arguments are passed through
        // unchanged.
        if (dzx((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
        {
            error = GetLastError();
            // Positive errors keep their low 16 bits under the 0x80070000 prefix, e.g. error 5
            // becomes 0x80070005, a negative int. An error of 0 or one with the high bit already
            // set passes through unchanged, so a last error of 0 yields a result of 0.
            result = (int)((int)error > 0 ? (error & 0xFFFFu) | 0x80070000u : error);
        }

        return result;
    }

    internal static unsafe int TermCriticalSection(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    internal static unsafe HINSTANCE__* GetModuleInstance(ATL.CAtlBaseModule* self)
    {
        // The instance handle is stored as a pointer 4 bytes into the module object.
        return *(HINSTANCE__**)((byte*)self + 4);
    }

    [SpecialName]
    internal static unsafe ATL.CComBSTR* ComBstrCopyConstruct(ATL.CComBSTR* self, ATL.CComBSTR* src)
    {
        ushort* copy = ComBstrCopy(src);
        *(ushort**)self = copy;
        // A null source legitimately gives a null copy, so failure is assumed only when the source
        // had a string and the copy came back null.
        if (*(ushort**)src != null && copy == null)
        {
            bxt(-2147024882);
        }

        return self;
    }

    /// <summary>
    /// Returns a newly allocated BSTR that the caller must free, or null when self holds no string.
    /// </summary>
    internal static unsafe ushort* ComBstrCopy(ATL.CComBSTR* self)
    {
        ushort* str = *(ushort**)self;
        if (str == null)
        {
            return null;
        }

        // Copying by byte length rather than by character count keeps the exact stored length,
        // including embedded null characters and odd byte counts.
        return SysAllocStringByteLen((sbyte*)str, SysStringByteLen(str));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComBstrIsNull(ATL.CComBSTR* self)
    {
        return *(ushort**)self == null;
    }

    internal static unsafe void ComBstrFree(ATL.CComBSTR* self)
    {
        // Frees the BSTR but does not null the field, so self must not be used or freed again
        // afterwards.
        SysFreeString(*(ushort**)self);
    }

    [SpecialName]
    internal static unsafe ATL.CComVariant* ComVariantCopyConstruct(ATL.CComVariant* self, ATL.CComVariant* varSrc)
    {
        *(short*)self = 0;
        // VariantCopy clears the destination before copying, so writing 0 to the type field first
        // makes self an empty variant and keeps that clear from acting on uninitialised memory.
        int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        // On failure the type field is set to 10 and the failing result stored at offset 8, so
        // self holds an error value rather than a half-copied one.
        if (hr < 0)
        {
            *(short*)self = 10;
            *(int*)((byte*)self + 8) = hr;
            bxt(hr);
        }

        return self;
    }

    internal static unsafe int ComVariantCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        // Unlike the constructor, this does not reset self first; self must already hold a valid
        // variant, because VariantCopy clears it before copying.
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    /// <summary>
    /// Same as ComVariantCopy, but a failed copy is recorded in self and passed to bxt instead of
    /// being returned.
    /// </summary>
    internal static unsafe void ComVariantInternalCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        int hr = VariantCopy((tagVARIANT*)self, pSrc);
        if (hr < 0)
        {
            *(short*)self = 10;
            *(int*)((byte*)self + 8) = hr;
            bxt(hr);
        }
    }

    [SpecialName]
    internal static unsafe ATL.CHandle* HandleMoveConstruct(ATL.CHandle* self, ATL.CHandle* source)
    {
        // Reading the source handle before nulling it keeps a self-move intact, and nulling it
        // leaves exactly one owner to close the handle.
        void* handle = *(void**)source;
        *(void**)source = null;
        *(void**)self = handle;
        return self;
    }

    internal static unsafe void HandleConstruct(ATL.CHandle* self, void* handle)
    {
        *(void**)self = handle;
    }

    /// <summary>
    /// Hands the handle to the caller and leaves self empty, so self will no longer close it.
    /// </summary>
    internal static unsafe void* HandleDetach(ATL.CHandle* self)
    {
        void* result = *(void**)self;
        *(void**)self = null;
        return result;
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ClassFactoriesReleaserConstruct(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    internal static unsafe void RegisterAtExitCleanup()
    {
        // Registers cdj through _atexit_m so it runs at process or domain shutdown.
        _atexit_m(&cdj);
    }

    [SpecialName]
    internal static unsafe ATL.CRegKey* RegKeyMoveConstruct(ATL.CRegKey* self, ATL.CRegKey* key)
    {
        // All three fields are read before any are cleared; if self and key are the same object
        // the values are written back unchanged instead of lost.
        uint stateFlags = *(uint*)((byte*)key + 4);
        ATL.CAtlTransactionManager* pTM = *(ATL.CAtlTransactionManager**)((byte*)key + 8);
        HKEY__* hKey = *(HKEY__**)key;
        *(HKEY__**)key = null;
        *(uint*)((byte*)key + 4) = 0u;
        *(ATL.CAtlTransactionManager**)((byte*)key + 8) = null;
        *(HKEY__**)self = hKey;
        *(uint*)((byte*)self + 4) = stateFlags;
        *(ATL.CAtlTransactionManager**)((byte*)self + 8) = pTM;
        return self;
    }

    /// <summary>
    /// Returns the key handle and resets the handle, the flags at offset 4 and the
    /// transaction-manager pointer at offset 8, so the caller now owns the handle.
    /// </summary>
    internal static unsafe HKEY__* RegKeyDetach(ATL.CRegKey* self)
    {
        HKEY__* hKey = *(HKEY__**)self;
        *(HKEY__**)self = null;
        *(uint*)((byte*)self + 4) = 0u;
        *(ATL.CAtlTransactionManager**)((byte*)self + 8) = null;
        return hKey;
    }

    /// <summary>
    /// Overwrites the handle without closing any previous one, so self must already be empty or
    /// detached; the flags and transaction-manager pointer are reset to zero and null.
    /// </summary>
    internal static unsafe void RegKeyAttach(ATL.CRegKey* self, HKEY__* hKey)
    {
        *(HKEY__**)self = hKey;
        *(uint*)((byte*)self + 4) = 0u;
        *(ATL.CAtlTransactionManager**)((byte*)self + 8) = null;
    }

    internal static unsafe int WinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
    {
        // A null module and a wrong leading size get the same negative error code.
        if (pWinModule == null)
        {
            return -2147024809;
        }

        // The leading int must be exactly 44, or nothing in the structure is touched.
        if (*(int*)pWinModule != 44)
        {
            return -2147024809;
        }

        *(int*)((byte*)pWinModule + 28) = 0;
        // The critical section sits 4 bytes in; the int at offset 28 is zeroed first, and the
        // section's result (0 or an HRESULT-style code) is returned as is.
        return InitCriticalSection((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
    }

    internal static unsafe void MarkInitialized()
    {
        // axt is set only after bwp returns, so if bwp does not return normally the flag stays
        // false.
        bwp();
        axt = true;
    }

    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* FileTimeSpanCopy(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
    {
        *(long*)self = *(long*)span;
        return self;
    }

    internal static double hypot(double x, double y)
    {
        return _hypot(x, y);
    }

    [SpecialName]
    internal static unsafe std.exception_ptr* ExceptionPtrCopy(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    internal static unsafe ushort* CopyWideChars(ushort* _First1, ushort* _First2, uint _Count)
    {
        // The count is in wide characters, so 3 characters move 6 bytes; memmove allows the ranges
        // to overlap. A count of 0 skips the call and returns the destination.
        ushort* result = ((_Count != 0) ? ((ushort*)memmove(_First1, _First2, _Count * 2)) : _First1);
        return result;
    }

    internal static unsafe void AssignWideChar(ushort* _Left, ushort* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Counts bytes up to the terminating zero without including it, e.g. "abc" gives 3 and an
    /// empty string gives 0; _First must not be null because it is read at once.
    /// </summary>
    internal static unsafe uint AnsiLength(sbyte* _First)
    {
        sbyte* start = _First;
        if (*start != 0)
        {
            sbyte* end = start;
            do
            {
                end++;
            }
            while (*end != 0);
            return (uint)((int)(end - start));
        }
        else
        {
            return 0u;
        }
    }

    internal static unsafe sbyte* CopyAnsiChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        // The count here is in bytes; a count of 0 returns the destination without calling
        // memmove.
        sbyte* result = ((_Count != 0) ? ((sbyte*)memmove(_First1, _First2, _Count)) : _First1);
        return result;
    }

    internal static unsafe void AssignAnsiChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Copies the parent's first pointer-sized field into the iterator; with a null parent the
    /// iterator keeps its previous value.
    /// </summary>
    internal static unsafe void AdoptContainer(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(void**)self = *(void**)_Parent;
        }
    }

    [SpecialName]
    internal static unsafe std.jz* CopyEmpty(std.jz* self, std.jz* source)
    {
        return self;
    }

    internal static unsafe void DestroyException(std.logic_error* self)
    {
        // Each exception destructor forwards to ebl on the shared exception base, so they differ
        // only in the type they accept.
        ebl((std.exception*)self);
    }

    internal static unsafe void DestroyException(std.invalid_argument* self)
    {
        ebl((std.exception*)self);
    }

    internal static unsafe void DestroyException(std.runtime_error* self)
    {
        ebl((std.exception*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquals(std.error_category* self, std.error_category* _Right)
    {
        // Categories compare by address, so two distinct category objects are never equal even if
        // they behave alike.
        return self == _Right;
    }

    internal static unsafe int ErrorCodeValue(std.error_code* self)
    {
        // An error code is an int value at offset 0 followed by a category pointer at offset 4;
        // ErrorCodeCategory reads the pointer.
        return *(int*)self;
    }

    internal static unsafe std.error_category* ErrorCodeCategory(std.error_code* self)
    {
        return *(std.error_category**)((byte*)self + 4);
    }

    /// <summary>
    /// Writes the same value-then-category layout that ErrorConditionValue and
    /// ErrorConditionCategory read back.
    /// </summary>
    internal static unsafe std.error_condition* ErrorConditionConstruct(std.error_condition* self, int _Val, std.error_category* _Cat)
    {
        *(int*)self = _Val;
        *(std.error_category**)((byte*)self + 4) = _Cat;
        return self;
    }

    internal static unsafe int ErrorConditionValue(std.error_condition* self)
    {
        return *(int*)self;
    }

    internal static unsafe std.error_category* ErrorConditionCategory(std.error_condition* self)
    {
        return *(std.error_category**)((byte*)self + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorConditionEquals(std.error_condition* self, std.error_condition* _Right)
    {
        // Both the category address and the value must match; the cheaper pointer comparison runs
        // first.
        bool result = *(std.error_category**)((byte*)self + 4) == *(std.error_category**)((byte*)_Right + 4) && *(int*)self == *(int*)_Right;
        return result;
    }

    /// <summary>
    /// Pairs the given value with this category in the caller-supplied result and returns that
    /// result.
    /// </summary>
    internal static unsafe std.error_condition* DefaultErrorCondition(std.error_category* self, std.error_condition* result, int _Errval)
    {
        *(int*)result = _Errval;
        *(std.error_category**)((byte*)result + 4) = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquivalent(std.error_category* self, std.error_code* _Code, int _Errval)
    {
        // True only when the code belongs to this exact category object and its value equals
        // _Errval.
        bool result = self == *(std.error_category**)((byte*)_Code + 4) && *(int*)_Code == _Errval;
        return result;
    }

    internal static unsafe void DestroyException(std._System_error* self)
    {
        ebl((std.exception*)self);
    }

    internal static unsafe void DestroyException(std.system_error* self)
    {
        ebl((std.exception*)self);
    }

    internal static unsafe void DestroyException(std.ios_base.failure* self)
    {
        ebl((std.exception*)self);
    }

    [SpecialName]
    internal static unsafe Talretec.Type.Uncopyable* CopyEmpty(Talretec.Type.Uncopyable* self, Talretec.Type.Uncopyable* source)
    {
        return self;
    }

    internal static unsafe std._Ignore* IgnoreConstruct(std._Ignore* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.kh* CopyEmpty(std.kh* self, std.kh* source)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe Talretec.Util.Transform2D* Transform2DCopy(Talretec.Util.Transform2D* self, Talretec.Util.Transform2D* source)
    {
        // The transform is copied by handing both objects to eaf as Matrix3, so its data must
        // begin with that matrix.
        eaf((Talretec.Util.Matrix3*)self, (Talretec.Util.Matrix3*)source);
        return self;
    }

    internal static unsafe void StringDispIdFree(ATL.CComTypeInfoHolder.stringdispid* self)
    {
        // Frees the BSTR at the start of the entry but leaves the pointer in place.
        SysFreeString(*(ushort**)self);
    }

    internal static unsafe ushort* PathToString(CTalretecPath* self)
    {
        // The object's own address is returned as the start of the wide characters, so the text
        // must begin at offset 0 of the object.
        return (ushort*)self;
    }

    [SpecialName]
    internal static unsafe Gdiplus.SizeF* SizeFCopy(Gdiplus.SizeF* self, Gdiplus.SizeF* size)
    {
        *(float*)self = *(float*)size;
        *(float*)((byte*)self + 4) = *(float*)((byte*)size + 4);
        return self;
    }

    [SpecialName]
    internal static unsafe Gdiplus.Size* SizeCopy(Gdiplus.Size* self, Gdiplus.Size* size)
    {
        *(int*)self = *(int*)size;
        *(int*)((byte*)self + 4) = *(int*)((byte*)size + 4);
        return self;
    }

    [SpecialName]
    internal static unsafe Gdiplus.PointF* PointFCopy(Gdiplus.PointF* self, Gdiplus.PointF* point)
    {
        *(float*)self = *(float*)point;
        *(float*)((byte*)self + 4) = *(float*)((byte*)point + 4);
        return self;
    }

    [SpecialName]
    internal static unsafe Gdiplus.Point* PointCopy(Gdiplus.Point* self, Gdiplus.Point* point)
    {
        *(int*)self = *(int*)point;
        *(int*)((byte*)self + 4) = *(int*)((byte*)point + 4);
        return self;
    }

    [SpecialName]
    internal static unsafe Gdiplus.StringFormat* StringFormatCopy(Gdiplus.StringFormat* self, Gdiplus.StringFormat* source)
    {
        *(Gdiplus.GpStringFormat**)self = null;
        *(int*)((byte*)self + 4) = (int)GdipCloneStringFormat(*(Gdiplus.GpStringFormat**)source, (Gdiplus.GpStringFormat**)self);
        return self;
    }

    internal static unsafe void GraphicsPathConstruct(Gdiplus.GraphicsPath* self, Gdiplus.GpPath* nativePath)
    {
        *(Gdiplus.GpPath**)self = nativePath;
    }

    internal static unsafe Gdiplus.Status GraphicsPathSetStatus(Gdiplus.GraphicsPath* self, Gdiplus.Status status)
    {
        // Only a non-zero status is stored, so a success never overwrites an earlier recorded
        // error; the given status is returned either way.
        if (status != 0)
        {
            *(int*)((byte*)self + 4) = (int)status;
            return status;
        }

        return (Gdiplus.Status)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EffectorEquals(Talretec.Shape.Effector_* self, Talretec.Shape.Effector_* other)
    {
        // Returns true for any pair of arguments, including null ones, since neither is read;
        // EffectorMatches behaves the same.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EffectorMatches(Talretec.Shape.Effector_* self, Talretec.Shape.Effector_* other)
    {
        return true;
    }

    internal static unsafe Talretec.Shape.Effector_* EffectorInner(Talretec.Shape.Effector_* self)
    {
        // Reads the inner effector pointer held 4 bytes into the object.
        return *(Talretec.Shape.Effector_**)((byte*)self + 4);
    }

    internal static unsafe ATL.pk* BufferConstruct(ATL.pk* self)
    {
        *(ushort**)self = null;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe int BufferSize(ATL.pk* self)
    {
        // BufferAt uses this count at offset 4 as the exclusive upper bound for indexes.
        return *(int*)((byte*)self + 4);
    }

    internal static unsafe void BufferClear(ATL.pk* self)
    {
        ushort* data = *(ushort**)self;
        if (data != null)
        {
            // The data is released with free, so it must have come from the matching C allocator.
            free(data);
            *(ushort**)self = null;
        }

        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe ushort* BufferAt(ATL.pk* self, int nIndex)
    {
        // Valid indexes run from 0 to count - 1; with a count of 3, index 2 returns data + 2 (4
        // bytes in), while 3 or -1 goes to RaiseException.
        if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 4))
        {
            return *(ushort**)self + nIndex;
        }

        // Raised with flag value 1 and no arguments; the null return is reached only if
        // RaiseException comes back.
        RaiseException(3221225612u, 1u, 0u, null);
        return null;
    }

    [SpecialName]
    internal static unsafe std.dr* StringConstruct(std.dr* self, std.dr* _Right)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        clo(self, false, 0u);
        // cic receives the other string together with 0 and uint.MaxValue as its last two
        // arguments.
        cic(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    internal static unsafe std.dr* StringConstruct(std.dr* self, sbyte* _Ptr)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        clo(self, false, 0u);
        // Same length scan as AnsiLength, e.g. "hi" gives 2; _Ptr must not be null.
        sbyte* start = _Ptr;
        uint length;
        if (*start != 0)
        {
            sbyte* end = start;
            do
            {
                end++;
            }
            while (*end != 0);
            length = (uint)((int)(end - start));
        }
        else
        {
            length = 0u;
        }

        cic(self, _Ptr, length);
        return self;
    }

    internal static unsafe void StringDestroy(std.dr* self)
    {
        // Passes true to clo, unlike the constructors, which pass false.
        clo(self, true, 0u);
    }

    /// <summary>
    /// Measures the zero-terminated input and hands pointer and length to cic, returning what cic
    /// returns.
    /// </summary>
    internal static unsafe std.dr* StringAssign(std.dr* self, sbyte* _Ptr)
    {
        sbyte* start = _Ptr;
        uint length;
        if (*start != 0)
        {
            sbyte* end = start;
            do
            {
                end++;
            }
            while (*end != 0);
            length = (uint)((int)(end - start));
        }
        else
        {
            length = 0u;
        }

        return cic(self, _Ptr, length);
    }

    internal static unsafe void StringDestroy(std.ds* self)
    {
        clw(self, true, 0u);
    }

    internal static unsafe void DestroyTrivial(Talretec.Type.an* self)
    {
    }

    internal static unsafe Talretec.Type.ng* ExtentConstruct(Talretec.Type.ng* self, int cx, int cy)
    {
        *(int*)self = cx;
        *(int*)((byte*)self + 4) = cy;
        return self;
    }

    internal static unsafe void DestroyTrivial(Talretec.Type.ng* self)
    {
    }

    internal static unsafe Talretec.Type.nf* OffsetInfoConstruct(Talretec.Type.nf* self, [MarshalAs(UnmanagedType.U1)] bool valid)
    {
        *(bool*)self = valid;
        *(float*)((byte*)self + 4) = 0f;
        *(float*)((byte*)self + 8) = 0f;
        *(float*)((byte*)self + 12) = 0f;
        *(float*)((byte*)self + 16) = 0f;
        return self;
    }

    internal static unsafe void DestroyTrivial(Talretec.Type.nf* self)
    {
    }

    internal static unsafe void StringHolderDestroy(Talretec.Memory.uv* self)
    {
        // If a text object is held it goes through dzd and then delete, in that order; the field
        // itself is not nulled.
        CTalretecStringW* text = *(CTalretecStringW**)self;
        if (text != null)
        {
            dzd(text);
            delete(text);
        }
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.uw* self)
    {
        cmf(self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PropertyEquals(Talretec.Property.na* self, Talretec.Property.Property* other)
    {
        // Three checks in order, each able to end with false: eao, then eak, then ear on the
        // property bags that sit 8 bytes into each object.
        if (!eao((Talretec.Property.Property*)self, other))
        {
            return false;
        }

        if (!eak((Talretec.Property.Property*)self, other))
        {
            return false;
        }

        bool result = ear((Talretec.Property.PropertyBag*)((byte*)self + 8), (Talretec.Property.PropertyBag*)((byte*)other + 8));
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PropertyLess(Talretec.Property.na* self, Talretec.Property.Property* other)
    {
        // An eap result of 1 means less and -1 means not less; any other value, such as 0, falls
        // back to the overload that compares both as the same type.
        int order = eap((Talretec.Property.Property*)self, other);
        return order switch
        {
            1 => true,
            -1 => false,
            _ => PropertyLess(self, (Talretec.Property.na*)other),
        };
    }

    internal static unsafe void PropertyCopyFrom(Talretec.Property.na* self, Talretec.Property.Property* other, [MarshalAs(UnmanagedType.U1)] bool forcedDefault)
    {
        // Copying happens only when eao accepts the pair; otherwise self is left unchanged.
        if (eao((Talretec.Property.Property*)self, other))
        {
            cgw(self, (Talretec.Property.na*)other, forcedDefault);
        }
    }

    internal static unsafe Talretec.Property.PropertyBag* PropertyBagOf(Talretec.Property.na* self)
    {
        // The bag lives 8 bytes into the object, the same offset the compare helpers use.
        return (Talretec.Property.PropertyBag*)((byte*)self + 8);
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.nb* self)
    {
        cmh(self);
    }

    [SpecialName]
    internal static unsafe std.nd* MovePointer(std.nd* self, std.nd* _Right)
    {
        // Takes the pointer, nulls the source, then stores it in self; reading first keeps a
        // self-move intact. Every MovePointer overload below follows this pattern.
        Talretec.Property.PropertyBagRestorer.ItemTypeImpl* value = *(Talretec.Property.PropertyBagRestorer.ItemTypeImpl**)_Right;
        *(Talretec.Property.PropertyBagRestorer.ItemTypeImpl**)_Right = null;
        *(Talretec.Property.PropertyBagRestorer.ItemTypeImpl**)self = value;
        return self;
    }

    internal static unsafe std.uz* VectorConstruct(std.uz* self)
    {
        *(void**)self = null;
        *(void**)((byte*)self + 4) = null;
        *(void**)((byte*)self + 8) = null;
        return self;
    }

    internal static unsafe void VectorDestroy(std.uz* self)
    {
        VectorTidy(self);
    }

    [SpecialName]
    internal static unsafe std.ne* MovePointer(std.ne* self, std.ne* _Right)
    {
        Talretec.Shape.Render.Pen* value = *(Talretec.Shape.Render.Pen**)_Right;
        *(Talretec.Shape.Render.Pen**)_Right = null;
        *(Talretec.Shape.Render.Pen**)self = value;
        return self;
    }

    internal static unsafe void DeletePointer(std.ne* self)
    {
        // A null pointer is skipped; otherwise the object goes through eay and then delete, and
        // the field is not nulled afterwards. The other DeletePointer overloads follow this
        // pattern with their own cleanup call.
        Talretec.Shape.Render.Pen* pen = *(Talretec.Shape.Render.Pen**)self;
        if (pen != null)
        {
            eay(pen);
            delete(pen);
        }
    }

    [SpecialName]
    internal static unsafe std.nn* MovePointer(std.nn* self, std.nn* _Right)
    {
        Talretec.Shape.ColorEffect* value = *(Talretec.Shape.ColorEffect**)_Right;
        *(Talretec.Shape.ColorEffect**)_Right = null;
        *(Talretec.Shape.ColorEffect**)self = value;
        return self;
    }

    internal static unsafe void DeletePointer(std.nn* self)
    {
        Talretec.Shape.ColorEffect* effect = *(Talretec.Shape.ColorEffect**)self;
        if (effect != null)
        {
            ebd(effect);
            delete(effect);
        }
    }

    internal static unsafe std.vc* PointerConstruct(std.vc* self, Talretec.Shape.Effector_* _Ptr)
    {
        *(Talretec.Shape.Effector_**)self = _Ptr;
        return self;
    }

    internal static unsafe Talretec.Shape.Effector_* PointerGet(std.vc* self)
    {
        return *(Talretec.Shape.Effector_**)self;
    }

    [SpecialName]
    internal static unsafe std.od* MovePointer(std.od* self, std.od* _Right)
    {
        Talretec.Shape.ImageEffects* value = *(Talretec.Shape.ImageEffects**)_Right;
        *(Talretec.Shape.ImageEffects**)_Right = null;
        *(Talretec.Shape.ImageEffects**)self = value;
        return self;
    }

    internal static unsafe void DeletePointer(std.od* self)
    {
        Talretec.Shape.ImageEffects* effects = *(Talretec.Shape.ImageEffects**)self;
        if (effects != null)
        {
            ebe(effects);
            delete(effects);
        }
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.no* self)
    {
        cmt(self);
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.vj* self)
    {
        cmy(self);
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.vm* self)
    {
        cnc(self);
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.vp* self)
    {
        cne(self);
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.vs* self)
    {
        cng(self);
    }

    internal static unsafe void DeletePointer(std.vw* self)
    {
        Talretec.Shape.Pen* pen = *(Talretec.Shape.Pen**)self;
        if (pen != null)
        {
            ebb(pen);
            delete(pen);
        }
    }

    internal static unsafe void VectorDestroy(std.wa* self)
    {
        VectorTidy(self);
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.nr* self)
    {
        cnk(self);
    }

    [SpecialName]
    internal static unsafe std.nt* MovePointer(std.nt* self, std.nt* _Right)
    {
        std.nu* value = *(std.nu**)_Right;
        *(std.nu**)_Right = null;
        *(std.nu**)self = value;
        return self;
    }

    internal static unsafe std.wn* VectorConstruct(std.wn* self)
    {
        *(void**)self = null;
        *(void**)((byte*)self + 4) = null;
        *(void**)((byte*)self + 8) = null;
        return self;
    }

    internal static unsafe void VectorDestroy(std.wn* self)
    {
        VectorTidy(self);
    }

    [SpecialName]
    internal static unsafe std.oe* MovePointer(std.oe* self, std.oe* _Right)
    {
        Talretec.Shape.ImageBrush* value = *(Talretec.Shape.ImageBrush**)_Right;
        *(Talretec.Shape.ImageBrush**)_Right = null;
        *(Talretec.Shape.ImageBrush**)self = value;
        return self;
    }

    internal static unsafe void DeletePointer(std.oi* self)
    {
        Talretec.Shape.Api.AlignAction.ChildCollectorItem* item = *(Talretec.Shape.Api.AlignAction.ChildCollectorItem**)self;
        if (item != null)
        {
            // The item's cleanup is tidying the vector stored 4 bytes in, before the item itself
            // is deleted.
            VectorTidy((std.wa*)((byte*)item + 4));
            delete(item);
        }
    }

    internal static unsafe void ReleaseMemory(Talretec.Memory.ou* self)
    {
        cnr(self);
    }

    [SpecialName]
    internal static unsafe std.ox* MovePointer(std.ox* self, std.ox* _Right)
    {
        Talretec.Shape.EffectRef* value = *(Talretec.Shape.EffectRef**)_Right;
        *(Talretec.Shape.EffectRef**)_Right = null;
        *(Talretec.Shape.EffectRef**)self = value;
        return self;
    }

    internal static unsafe void DeletePointer(std.ox* self)
    {
        Talretec.Shape.EffectRef* effectRef = *(Talretec.Shape.EffectRef**)self;
        if (effectRef != null)
        {
            eba(effectRef);
            delete(effectRef);
        }
    }

    internal static unsafe void DeletePointer(std.oy* self)
    {
        Talretec.Shape.Effects* effects = *(Talretec.Shape.Effects**)self;
        if (effects != null)
        {
            ebc(effects);
            delete(effects);
        }
    }

    internal static unsafe void DeletePointer(std.oz* self)
    {
        Talretec.Shape.Scene3D* scene = *(Talretec.Shape.Scene3D**)self;
        if (scene != null)
        {
            eaw(scene);
            delete(scene);
        }
    }

    internal static unsafe void DeletePointer(std.pa* self)
    {
        Talretec.Shape.Sp3D* shape3D = *(Talretec.Shape.Sp3D**)self;
        if (shape3D != null)
        {
            eaz(shape3D);
            delete(shape3D);
        }
    }

    /// <summary>
    /// Cleanup always runs; bit 0 of flags decides whether the memory is also freed, e.g. flags 1
    /// deletes and flags 0 only cleans up. The returned address is no longer valid once it has been
    /// deleted, and the other DeletingDestroy overloads follow the same rule.
    /// </summary>
    internal static unsafe void* DeletingDestroy(Talretec.Shape.Render.Pen* self, uint flags)
    {
        eay(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void* DeletingDestroy(Talretec.Shape.ColorEffect* self, uint flags)
    {
        ebd(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void* DeletingDestroy(Talretec.Shape.ImageEffects* self, uint flags)
    {
        ebe(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void* DeletingDestroy(Talretec.Shape.Pen* self, uint flags)
    {
        ebb(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void* DeletingDestroy(Talretec.Shape.EffectRef* self, uint flags)
    {
        eba(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    /// <summary>
    /// Cleans up only the vector at offset 4, then applies the same bit-0 rule for freeing.
    /// </summary>
    internal static unsafe void* DeletingDestroy(Talretec.Shape.Api.AlignAction.ChildCollectorItem* self, uint flags)
    {
        VectorTidy((std.wa*)((byte*)self + 4));
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void* DeletingDestroy(Talretec.Shape.Effects* self, uint flags)
    {
        ebc(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void* DeletingDestroy(Talretec.Shape.Scene3D* self, uint flags)
    {
        eaw(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void* DeletingDestroy(Talretec.Shape.Sp3D* self, uint flags)
    {
        eaz(self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }

        return self;
    }

    internal static unsafe void ChildCollectorItemDestroy(Talretec.Shape.Api.AlignAction.ChildCollectorItem* self)
    {
        VectorTidy((std.wa*)((byte*)self + 4));
    }

    internal static unsafe uint StringSize(std.dr* self)
    {
        // Reads the uint at offset 16, the field the constructors zero before clo runs.
        return *(uint*)((byte*)self + 16);
    }

    internal static unsafe std.ht* ConstructAllocator(std.ht* self)
    {
        return self;
    }

    internal static unsafe std.hz* StringValueConstruct(std.hz* self, std.ht* allocator)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    internal static unsafe std.hv* GetAllocator(std.hz* self, std.hv* result)
    {
        return result;
    }

    internal static unsafe std.hv* GetAllocator(std.hv* self, std.hv* result)
    {
        return result;
    }

    [SpecialName]
    internal static unsafe std.ds* StringConstruct(std.ds* self, std.ds* _Right)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        // Mirrors the std.dr copy constructor, with clw and cpt in place of clo and cic.
        clw(self, false, 0u);
        cpt(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    internal static unsafe uint StringSize(std.ds* self)
    {
        return *(uint*)((byte*)self + 16);
    }

    internal static unsafe std.hl* ConstructAllocator(std.hl* self)
    {
        return self;
    }

    internal static unsafe std.hk* StringValueConstruct(std.hk* self, std.hl* allocator)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        return self;
    }

    internal static unsafe std.ho* GetAllocator(std.hk* self, std.ho* result)
    {
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PropertyEquals(Talretec.Property.na* self, Talretec.Property.na* other)
    {
        // Unlike the overload taking a Property, this one skips eao and starts with eak, then
        // compares the bags at offset 8.
        if (!eak((Talretec.Property.Property*)self, (Talretec.Property.Property*)other))
        {
            return false;
        }

        bool result = ear((Talretec.Property.PropertyBag*)((byte*)self + 8), (Talretec.Property.PropertyBag*)((byte*)other + 8));
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PropertyLess(Talretec.Property.na* self, Talretec.Property.na* other)
    {
        // eal is checked in both directions; only when neither object is less do the bags at
        // offset 8 decide.
        if (eal((Talretec.Property.Property*)self, (Talretec.Property.Property*)other))
        {
            return true;
        }

        if (eal((Talretec.Property.Property*)other, (Talretec.Property.Property*)self))
        {
            return false;
        }

        Talretec.Property.PropertyBag* otherBag = (Talretec.Property.PropertyBag*)((byte*)other + 8);
        Talretec.Property.PropertyBag* ownBag = (Talretec.Property.PropertyBag*)((byte*)self + 8);
        // If self's bag is less than other's, the result is true; otherwise the result is false.
        if (eas(ownBag, otherBag))
        {
            return true;
        }

        eas(otherBag, ownBag);
        return false;
    }

    internal static unsafe Talretec.Property.PropertyBagRestorer.ItemTypeImpl* ReleasePointer(std.nd* self)
    {
        // Returns the held pointer and nulls self, so the caller now owns it and must free it; the
        // other ReleasePointer overloads behave the same.
        Talretec.Property.PropertyBagRestorer.ItemTypeImpl* pointer = *(Talretec.Property.PropertyBagRestorer.ItemTypeImpl**)self;
        *(Talretec.Property.PropertyBagRestorer.ItemTypeImpl**)self = null;
        return pointer;
    }

    internal static unsafe void VectorTidy(std.uz* self)
    {
        // A null first pointer marks an empty vector, so tidying twice or tidying a newly
        // constructed vector does nothing.
        if (*(void**)self != null)
        {
            // dzm runs before the block is deleted, and all three pointers are nulled afterwards,
            // so the vector counts as empty again.
            dzm((std._Container_base0*)self);
            delete(*(void**)self);
            *(void**)self = null;
            *(void**)((byte*)self + 4) = null;
            *(void**)((byte*)self + 8) = null;
        }
    }

    internal static unsafe std.yz* ConstructAllocator(std.yz* self)
    {
        return self;
    }

    internal static unsafe std.za* VectorConstruct(std.za* self, std.yz* allocator)
    {
        *(void**)self = null;
        *(void**)((byte*)self + 4) = null;
        *(void**)((byte*)self + 8) = null;
        return self;
    }

    internal static unsafe Talretec.Shape.Render.Pen* ReleasePointer(std.ne* self)
    {
        Talretec.Shape.Render.Pen* pointer = *(Talretec.Shape.Render.Pen**)self;
        *(Talretec.Shape.Render.Pen**)self = null;
        return pointer;
    }

    internal static unsafe Talretec.Shape.ColorEffect* ReleasePointer(std.nn* self)
    {
        Talretec.Shape.ColorEffect* pointer = *(Talretec.Shape.ColorEffect**)self;
        *(Talretec.Shape.ColorEffect**)self = null;
        return pointer;
    }

    internal static unsafe Talretec.Shape.ImageEffects* ReleasePointer(std.od* self)
    {
        Talretec.Shape.ImageEffects* pointer = *(Talretec.Shape.ImageEffects**)self;
        *(Talretec.Shape.ImageEffects**)self = null;
        return pointer;
    }

    internal static unsafe void VectorTidy(std.wa* self)
    {
        if (*(void**)self != null)
        {
            dzm((std._Container_base0*)self);
            // Here crq also receives the first pointer and the pointer at offset 4 before the
            // block is deleted.
            crq(self, *(void**)self, *(void**)((byte*)self + 4));
            delete(*(void**)self);
            *(void**)self = null;
            *(void**)((byte*)self + 4) = null;
            *(void**)((byte*)self + 8) = null;
        }
    }

    internal static unsafe std.zd* ConstructAllocator(std.zd* self)
    {
        return self;
    }

    internal static unsafe std.zf* GetAllocator(std.ze* self, std.zf* result)
    {
        return result;
    }

    internal static unsafe std.nu* ReleasePointer(std.nt* self)
    {
        std.nu* pointer = *(std.nu**)self;
        *(std.nu**)self = null;
        return pointer;
    }

    internal static unsafe void VectorTidy(std.wn* self)
    {
        // Same sequence as the std.uz tidy: dzm, delete the block, then null all three pointers.
        if (*(void**)self != null)
        {
            dzm((std._Container_base0*)self);
            delete(*(void**)self);
            *(void**)self = null;
            *(void**)((byte*)self + 4) = null;
            *(void**)((byte*)self + 8) = null;
        }
    }

    internal static unsafe std.zu* ConstructAllocator(std.zu* self)
    {
        return self;
    }

    internal static unsafe std.zv* VectorConstruct(std.zv* self, std.zu* allocator)
    {
        *(void**)self = null;
        *(void**)((byte*)self + 4) = null;
        *(void**)((byte*)self + 8) = null;
        return self;
    }
}
