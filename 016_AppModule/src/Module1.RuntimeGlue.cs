/*
 * Provides low-level helpers for the module's native-style data: destructor wrappers for GDI+
 * graphics, glyph, mesh and input-data objects, point/pixel/em unit conversions, and small
 * rectangle and point initializers. Most of the code implements growable arrays stored as three
 * 32-bit addresses at offsets 0, 4 and 8: the first element, one past the last element, and the
 * end of storage. Constructors zero all three fields. Size and spare-capacity helpers subtract the
 * fields. Append helpers grow the storage before writing, and release helpers free the block and
 * zero the fields again. Element sizes of 1, 4 and 8 bytes set the shifts used for counting.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Deleting destructor. It releases the GDI+ handle stored as an int at offset 0, then frees
    /// the object through GdipFree only when bit 0 of flags is set. Flags 0 destroys in place, and
    /// flags 1 also frees. The pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* ajg(Gdiplus.Graphics* self, uint flags) {
        GdipDeleteGraphics(*(int*)self);
        if ((flags & 1u) != 0u) {
            GdipFree(self);
        }
        return self;
    }

    /// <summary>
    /// Same pattern for a glyph: blf runs first, and delete releases the memory only when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* ajh(Talretec.TextTo3DModeler.Glyph* self, uint flags) {
        blf(self);
        if ((flags & 1u) != 0u) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Treats the 32-bit value at offset 0 as an owned mesh pointer. A null value is skipped;
    /// otherwise ble runs on the mesh before delete releases it. The stored field itself is not
    /// cleared afterwards.
    /// </summary>
    internal static unsafe void ajj(std.dn* self) {
        Talretec.TextTo3DModeler.Meshs* meshs = (Talretec.TextTo3DModeler.Meshs*)(*(int*)self);
        if (meshs != null) {
            ble(meshs);
            delete(meshs);
        }
    }

    internal static unsafe std.dg* ajk(std.dg* self) {
        return self;
    }

    internal static unsafe std.di* ajl(std.di* self) {
        return self;
    }

    internal static unsafe std.dk* ajm(std.dk* self) {
        return self;
    }

    internal static unsafe std.cj* ajn(std.cj* self) {
        return self;
    }

    /// <summary>
    /// Releases the mesh passed in, with the same null check as ajj. The self argument is not read.
    /// </summary>
    internal static unsafe void ajo(std.dp* self, Talretec.TextTo3DModeler.Meshs* _Ptr) {
        if (_Ptr != null) {
            ble(_Ptr);
            delete(_Ptr);
        }
    }

    /// <summary>
    /// Reinterprets the same address as the other type, with no offset adjustment.
    /// </summary>
    internal static unsafe std.dp* ajp(std.dq* self) {
        return (std.dp*)(self);
    }

    /// <summary>
    /// Deleting destructor for a mesh: ble always runs, and delete follows only when bit 0 of flags
    /// is set.
    /// </summary>
    internal static unsafe void* ajq(Talretec.TextTo3DModeler.Meshs* self, uint flags) {
        ble(self);
        if ((flags & 1u) != 0u) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Fills a two-field record: the bool's byte goes to offset 0 and the float to offset 4. Bytes
    /// 1 to 3 are left as they were.
    /// </summary>
    internal static unsafe std.dr* ajr(std.dr* self, bool* _Val1, float* _Val2) {
        *(sbyte*)self = *(sbyte*)_Val1;
        *(float*)((byte*)self + 4) = *_Val2;
        return self;
    }

    /// <summary>
    /// This function and the single-argument ones through ajy return the pointer they receive
    /// unchanged.
    /// </summary>
    internal static unsafe std.df* ajs(std.df* _Arg) {
        return _Arg;
    }

    internal static unsafe std.dg* ajt(std.dg* _Arg) {
        return _Arg;
    }

    internal static unsafe std.di* aju(std.di* _Arg) {
        return _Arg;
    }

    internal static unsafe std.dk* ajv(std.dk* _Arg) {
        return _Arg;
    }

    internal static unsafe Talretec.TextTo3DModeler.TextInfo* ajw(Talretec.TextTo3DModeler.TextInfo* _Val) {
        return _Val;
    }

    internal static unsafe bool* ajx(bool* _Arg) {
        return _Arg;
    }

    internal static unsafe float* ajy(float* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Releases only the GDI+ handle, without freeing the object. This matches ajg called with bit
    /// 0 of flags clear.
    /// </summary>
    internal static unsafe void ajz(Gdiplus.Graphics* self) {
        GdipDeleteGraphics(*(int*)self);
    }

    /// <summary>
    /// Math.Abs is chosen by its float overload, so the value is never widened to double. A NaN
    /// input comes back as NaN.
    /// </summary>
    internal static float fabsf(float _X) {
        return (float)(System.Math.Abs(_X));
    }

    /// <summary>
    /// Takes and returns float despite its name, with the same behaviour as fabsf.
    /// </summary>
    internal static float fabs(float _X) {
        return (float)(System.Math.Abs(_X));
    }

    /// <summary>
    /// Stores the graphics pointer, truncated to 32 bits, as the handle at offset 0. ajg and ajz
    /// later pass this same int to GdipDeleteGraphics.
    /// </summary>
    internal static unsafe void aka(Gdiplus.Graphics* self, Gdiplus.GpGraphics* graphics) {
        *(int*)self = (int)(uint)graphics;
    }

    /// <summary>
    /// Counterpart of akd: memory from GdipAlloc must come back through this function, as ajg does
    /// with GdipFree, and not through delete.
    /// </summary>
    internal static unsafe void akc(void* in_pVoid) {
        GdipFree(in_pVoid);
    }

    internal static unsafe void* akd(uint in_size) {
        return GdipAlloc(in_size);
    }

    /// <summary>
    /// Zeroes six floats, covering bytes 0 to 23 of the box.
    /// </summary>
    internal static unsafe TextTo3D.AppModule.RenderView.BBox* akf(TextTo3D.AppModule.RenderView.BBox* self) {
        *(float*)self = 0.0f;
        *(float*)((byte*)self + 4) = 0.0f;
        *(float*)((byte*)self + 8) = 0.0f;
        *(float*)((byte*)self + 12) = 0.0f;
        *(float*)((byte*)self + 16) = 0.0f;
        *(float*)((byte*)self + 20) = 0.0f;
        return self;
    }

    /// <summary>
    /// Divides by 0.75, so 12 gives 16 and 9 gives 12.
    /// </summary>
    internal static float akg(float ptValue) {
        return ptValue / 0.75f;
    }

    /// <summary>
    /// Reverses akg up to float rounding: 16 / 1.33333337 gives about 12.
    /// </summary>
    internal static float akh(float pxValue) {
        return pxValue / 1.33333337f;
    }

    /// <summary>
    /// Multiplies by 16, so 1.5 gives 24.
    /// </summary>
    internal static float aki(float emValue) {
        return emValue * 16.0f;
    }

    /// <summary>
    /// Divides by 12, so 18 gives 1.5. akl undoes this.
    /// </summary>
    internal static float akj(float emValue) {
        return emValue / 12.0f;
    }

    /// <summary>
    /// Multiplying by 0.0625 equals dividing by 16, which reverses aki: 24 gives 1.5.
    /// </summary>
    internal static float akk(float pixelValue) {
        return pixelValue * 0.0625f;
    }

    /// <summary>
    /// Multiplies by 12, the inverse of akj: 1.5 gives 18.
    /// </summary>
    internal static float akl(float emValue) {
        return emValue * 12.0f;
    }

    /// <summary>
    /// Two divisions in sequence: 32 / 1.77777779 is about 18, and 18 / 1.33333337 is about 13.5.
    /// </summary>
    internal static float ako(float ptValue) {
        return ((float)(ptValue / 1.77777779f)) / 1.33333337f;
    }

    /// <summary>
    /// Dividing by 0.5625 and then by 0.75 divides by 0.421875, which reverses ako up to rounding:
    /// 13.5 gives 32.
    /// </summary>
    internal static float akp(float emValue) {
        return emValue / 0.5625f / 0.75f;
    }

    /// <summary>
    /// Reads the int at offset 16 and reinterprets it as unsigned, so a stored negative value comes
    /// back as a large number.
    /// </summary>
    internal static unsafe uint akw(std.bz* self) {
        return (uint)(*(int*)((byte*)self + 16));
    }

    /// <summary>
    /// Writes an 8-byte point, x at offset 0 and y at offset 4. This is the element size the point
    /// arrays step by.
    /// </summary>
    internal static unsafe Talretec.Shape.TextWarp.du* akx(Talretec.Shape.TextWarp.du* self, float x, float y) {
        *(float*)self = x;
        *(float*)((byte*)self + 4) = y;
        return self;
    }

    /// <summary>
    /// Has no body, so destroying a point changes nothing.
    /// </summary>
    internal static unsafe void aky(Talretec.Shape.TextWarp.du* self) {
    }

    /// <summary>
    /// Empty state for the 4-byte-element array. First, last and end are all zero, so both size and
    /// capacity compute to 0.
    /// </summary>
    internal static unsafe std.ee* akz(std.ee* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Destructor, delegating to amq, which destroys the elements and frees the block.
    /// </summary>
    internal static unsafe void ala(std.ee* self) {
        amq(self);
    }

    /// <summary>
    /// Element count: the byte distance from first to last, shifted right by 2. For example, first
    /// 0x1000 and last 0x1010 give 4.
    /// </summary>
    internal static unsafe uint alb(std.ee* self) {
        return (((uint)(*(int*)((byte*)self + 4) - *(int*)self)) >> 2);
    }

    /// <summary>
    /// No range test is made. Callers must keep _Pos below alb, or the address points past the live
    /// elements.
    /// </summary>
    internal static unsafe Talretec.Shape.TextWarp.ef* alc(std.ee* self, uint _Pos) {
        return (Talretec.Shape.TextWarp.ef*)(*(int*)self + (int)(_Pos * 4u));
    }

    internal static unsafe std.eh* ale(std.eh* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Destructor, delegating to amv.
    /// </summary>
    internal static unsafe void alf(std.eh* self) {
        amv(self);
    }

    /// <summary>
    /// Begin iterator: copies first into result. alh below copies last for the end iterator.
    /// </summary>
    internal static unsafe std.ei* alg(std.eh* self, std.ei* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.ei* alh(std.eh* self, std.ei* result) {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Stores the width and height pair as two consecutive floats.
    /// </summary>
    internal static unsafe Talretec.Shape.TextWarp.bu* ali(Talretec.Shape.TextWarp.bu* self, float cx, float cy) {
        *(float*)self = cx;
        *(float*)((byte*)self + 4) = cy;
        return self;
    }

    /// <summary>
    /// Takes a raw glyph pointer into the holder. Any pointer already stored is overwritten, not
    /// deleted.
    /// </summary>
    internal static unsafe std.df* aik(std.df* self, Talretec.TextTo3DModeler.Glyph* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Moves the pointer out of _Right. _Right is zeroed before self is written, so when both
    /// arguments are the same object the original pointer survives instead of becoming null.
    /// </summary>
    internal static unsafe std.df* aik(std.df* self, std.df* _Right) {
        Talretec.TextTo3DModeler.Glyph* glyph = (Talretec.TextTo3DModeler.Glyph*)(*(int*)_Right);
        *(int*)_Right = 0;
        *(int*)self = (int)glyph;
        return self;
    }

    /// <summary>
    /// Returns the held pointer and keeps ownership in the holder.
    /// </summary>
    internal static unsafe Talretec.TextTo3DModeler.Glyph* alj(std.df* self) {
        return (Talretec.TextTo3DModeler.Glyph*)(*(int*)self);
    }

    /// <summary>
    /// Stores the flag byte and a zero rectangle, so an invalid box still reads as all zeros.
    /// </summary>
    internal static unsafe Talretec.Shape.TextWarp.dt* alk(Talretec.Shape.TextWarp.dt* self, [MarshalAs(UnmanagedType.U1)] bool valid) {
        *(bool*)self = valid;
        *(float*)((byte*)self + 4) = 0.0f;
        *(float*)((byte*)self + 8) = 0.0f;
        *(float*)((byte*)self + 12) = 0.0f;
        *(float*)((byte*)self + 16) = 0.0f;
        return self;
    }

    /// <summary>
    /// Marks the box valid with flag 1 and stores x, y, width and height at offsets 4, 8, 12 and
    /// 16.
    /// </summary>
    internal static unsafe Talretec.Shape.TextWarp.dt* alk(Talretec.Shape.TextWarp.dt* self, float x, float y, float width, float height) {
        *(sbyte*)self = 1;
        *(float*)((byte*)self + 4) = x;
        *(float*)((byte*)self + 8) = y;
        *(float*)((byte*)self + 12) = width;
        *(float*)((byte*)self + 16) = height;
        return self;
    }

    internal static unsafe void all(Talretec.Shape.TextWarp.dt* self) {
    }

    /// <summary>
    /// Any nonzero flag byte counts as valid. amz is the exact negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool alm(Talretec.Shape.TextWarp.dt* self) {
        return ((*(sbyte*)self != 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Empty state for the 8-byte point array.
    /// </summary>
    internal static unsafe std.ec* alo(std.ec* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void alq(std.ec* self) {
        anl(self);
    }

    /// <summary>
    /// Point count: the byte distance shifted by 3, so 24 bytes give 3 points.
    /// </summary>
    internal static unsafe uint alr(std.ec* self) {
        return (((uint)(*(int*)((byte*)self + 4) - *(int*)self)) >> 3);
    }

    /// <summary>
    /// Unchecked element address. bnv below computes exactly the same value.
    /// </summary>
    internal static unsafe Talretec.Shape.TextWarp.du* als(std.ec* self, uint _Pos) {
        return (Talretec.Shape.TextWarp.du*)(*(int*)self + (int)(_Pos * 8u));
    }

    internal static unsafe Talretec.Shape.TextWarp.du* bnv(std.ec* self, uint _Pos) {
        return (Talretec.Shape.TextWarp.du*)(*(int*)self + (int)(_Pos * 8u));
    }

    /// <summary>
    /// Clears the array by setting last back to first. The storage and end pointer stay, so
    /// capacity is kept and later appends reuse the block. blp runs first.
    /// </summary>
    internal static unsafe void alt(std.ec* self) {
        blp((std._Container_base0*)(self));
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Empty state for the byte array.
    /// </summary>
    internal static unsafe std.ed* alu(std.ed* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Appends one byte. If _Val points into the array's own range [first, last), its offset is
    /// saved as an index before the full-check. anw may move the storage, which would leave _Val
    /// pointing into the old block, so the source is rebuilt from the new first. For example, first
    /// 0x2000 and _Val 0x2003 give index 3; after a move to 0x5000 the byte is read from 0x5003.
    /// </summary>
    internal static unsafe void alv(std.ed* self, byte* _Val) {
        uint last = (uint)(*(int*)((byte*)self + 4));
        bool inside = (uint)_Val < last && (uint)(*(int*)self) <= (uint)_Val;
        if (inside) {
            uint index = (uint)((int)((nint)_Val - *(int*)self));
            // The storage is full when last equals end. anw is then asked for room for one more
            // element.
            if ((int)last == *(int*)((byte*)self + 8)) {
                anw(self, 1u);
            }
            byte* source = (byte*)(*(int*)self + (int)index);
            byte* target = (byte*)(*(int*)((byte*)self + 4));
            bool constructed = false;
            try {
                // The write is skipped for a null slot address, but last still advances by one
                // byte afterwards.
                if (target != null) {
                    *target = *source;
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)(target), (void*)(target));
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
        }
        else {
            // A value outside the array is not affected by growth, so _Val is read directly after
            // reserving space.
            if ((int)last == *(int*)((byte*)self + 8)) {
                anw(self, 1u);
            }
            byte* target = (byte*)(*(int*)((byte*)self + 4));
            bool constructed = false;
            try {
                if (target != null) {
                    *target = *_Val;
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)(target), (void*)(target));
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
        }
    }

    internal static unsafe void alw(std.ed* self) {
        anx(self);
    }

    /// <summary>
    /// The byte count is also the element count, because elements are one byte.
    /// </summary>
    internal static unsafe uint alx(std.ed* self) {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self);
    }

    /// <summary>
    /// Unchecked byte address. bnx below is identical.
    /// </summary>
    internal static unsafe byte* aly(std.ed* self, uint _Pos) {
        return (byte*)(*(int*)self + (int)(_Pos));
    }

    internal static unsafe byte* bnx(std.ed* self, uint _Pos) {
        return (byte*)(*(int*)self + (int)(_Pos));
    }

    /// <summary>
    /// Same append as alv, including the index handling for values inside the array. The only
    /// difference is that the outside-the-array branch writes without the try/finally wrapper.
    /// </summary>
    internal static unsafe void bnw(std.ed* self, byte* _Val) {
        uint last = (uint)(*(int*)((byte*)self + 4));
        bool inside = (uint)_Val < last && (uint)(*(int*)self) <= (uint)_Val;
        if (inside) {
            uint index = (uint)((int)((nint)_Val - *(int*)self));
            if ((int)last == *(int*)((byte*)self + 8)) {
                anw(self, 1u);
            }
            byte* source = (byte*)(*(int*)self + (int)index);
            byte* target = (byte*)(*(int*)((byte*)self + 4));
            bool constructed = false;
            try {
                if (target != null) {
                    *target = *source;
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)(target), (void*)(target));
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
        }
        else {
            if ((int)last == *(int*)((byte*)self + 8)) {
                anw(self, 1u);
            }
            byte* target = (byte*)(*(int*)((byte*)self + 4));
            if (target != null) {
                *target = *_Val;
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
        }
    }

    /// <summary>
    /// Clears the byte array the same way alt does: last is set back to first and capacity is kept.
    /// </summary>
    internal static unsafe void alz(std.ed* self) {
        blp((std._Container_base0*)(self));
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Dereferences the iterator: the stored address is viewed as an element.
    /// </summary>
    internal static unsafe Talretec.Shape.TextWarp.ek* ama(std.ej* self) {
        return (Talretec.Shape.TextWarp.ek*)(*(int*)self);
    }

    /// <summary>
    /// Pre-increment: advances the stored address by the 4-byte element size and returns the same
    /// iterator.
    /// </summary>
    internal static unsafe std.ej* amb(std.ej* self) {
        *(int*)self = *(int*)self + 4;
        return self;
    }

    /// <summary>
    /// Compares only the stored addresses, so no check is made that both iterators come from the
    /// same array.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amc(std.ej* self, std.ej* _Right) {
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe void amf(Talretec.Shape.TextWarp.ef* self) {
        aog(self);
    }

    /// <summary>
    /// Same owned-pointer release as ajj, for input data, using blo before delete.
    /// </summary>
    internal static unsafe void ami(std.em* self) {
        Talretec.Shape.TextWarp.InputData* inputData = (Talretec.Shape.TextWarp.InputData*)(*(int*)self);
        if (inputData != null) {
            blo(inputData);
            delete(inputData);
        }
    }

    internal static unsafe std.en* amj(std.en* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Float version of the self-referencing append. The index is kept in elements (byte offset
    /// shifted right by 2) and turned back into index*4 + first after aoi has grown the storage.
    /// _Val at first+8 gives index 2. Last then advances by 4 bytes.
    /// </summary>
    internal static unsafe void amk(std.en* self, float* _Val) {
        uint last = (uint)(*(int*)((byte*)self + 4));
        bool inside = (uint)_Val < last && (uint)(*(int*)self) <= (uint)_Val;
        if (inside) {
            nint index = (nint)_Val - *(int*)self >> 2;
            if ((int)last == *(int*)((byte*)self + 8)) {
                aoi(self, 1u);
            }
            float* source = (float*)(index * 4 + *(int*)self);
            float* target = (float*)(*(int*)((byte*)self + 4));
            bool constructed = false;
            try {
                if (target != null) {
                    *target = *source;
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)(target), (void*)(target));
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else {
            if ((int)last == *(int*)((byte*)self + 8)) {
                aoi(self, 1u);
            }
            float* target = (float*)(*(int*)((byte*)self + 4));
            bool constructed = false;
            try {
                if (target != null) {
                    *target = *_Val;
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)(target), (void*)(target));
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    internal static unsafe void aml(std.en* self) {
        aoj(self);
    }

    /// <summary>
    /// Unchecked float address: first plus _Pos*4.
    /// </summary>
    internal static unsafe float* amm(std.en* self, uint _Pos) {
        return (float*)(*(int*)self + (int)(_Pos * 4u));
    }

    /// <summary>
    /// Deleting destructor for input data: blo always runs, and delete follows only when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* amn(Talretec.Shape.TextWarp.InputData* self, uint flags) {
        blo(self);
        if ((flags & 1u) != 0u) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// True when _Ptr lies in [first, last), using unsigned comparison. An empty array, where first
    /// equals last, contains no address. The append helpers use the same test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amo(std.ee* self, Talretec.Shape.TextWarp.ef* _Ptr) {
        uint last = (uint)(*(int*)((byte*)self + 4));
        return (uint)_Ptr < last && (uint)(*(int*)self) <= (uint)_Ptr;
    }

    /// <summary>
    /// Runs only when first is nonzero. blp is called, aos destroys every element in [first, last),
    /// and the block is deleted. All three fields are then zeroed, so a second call does nothing.
    /// </summary>
    internal static unsafe void amq(std.ee* self) {
        if (*(int*)self != 0) {
            blp((std._Container_base0*)(self));
            aos(self, (Talretec.Shape.TextWarp.ef*)(*(int*)self), (Talretec.Shape.TextWarp.ef*)(*(int*)((byte*)self + 4)));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void amr(std.ee* self, Talretec.Shape.TextWarp.ef* first, Talretec.Shape.TextWarp.ef* last) {
    }

    internal static unsafe std.eo* ams(std.eo* self) {
        return self;
    }

    /// <summary>
    /// Zeroes the three fields. The allocator argument is not read.
    /// </summary>
    internal static unsafe std.ep* amt(std.ep* self, std.eo* allocator) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Writes nothing and returns result unchanged.
    /// </summary>
    internal static unsafe std.eq* amu(std.ep* self, std.eq* result) {
        return result;
    }

    /// <summary>
    /// Same release sequence as amq, with aoz destroying the 4-byte elements before the block is
    /// deleted.
    /// </summary>
    internal static unsafe void amv(std.eh* self) {
        if (*(int*)self != 0) {
            blp((std._Container_base0*)(self));
            aoz(self, (Talretec.Shape.TextWarp.ek*)(*(int*)self), (Talretec.Shape.TextWarp.ek*)(*(int*)((byte*)self + 4)));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe std.et* amw(std.et* self) {
        return self;
    }

    internal static unsafe std.eu* amx(std.eu* self, std.et* allocator) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe Talretec.TextTo3DModeler.Glyph* amy(std.df* self) {
        return (Talretec.TextTo3DModeler.Glyph*)(*(int*)self);
    }

    /// <summary>
    /// Stores only the pointer. The _Dt value received by copy is not kept.
    /// </summary>
    internal static unsafe std.dl* ajb(std.dl* self, Talretec.TextTo3DModeler.Glyph* _Ptr, std.dk _Dt) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool amz(Talretec.Shape.TextWarp.dt* self) {
        return ((*(sbyte*)self == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Left edge: the x value at offset 4. anb returns the top edge, y at offset 8.
    /// </summary>
    internal static unsafe float ana(Talretec.Shape.TextWarp.dt* self) {
        return *(float*)((byte*)self + 4);
    }

    internal static unsafe float anb(Talretec.Shape.TextWarp.dt* self) {
        return *(float*)((byte*)self + 8);
    }

    /// <summary>
    /// Right edge: x plus width. For x 10 and width 5 it returns 15.
    /// </summary>
    internal static unsafe float anc(Talretec.Shape.TextWarp.dt* self) {
        return (float)((*(float*)((byte*)self + 12) + *(float*)((byte*)self + 4)));
    }

    /// <summary>
    /// Bottom edge: y plus height.
    /// </summary>
    internal static unsafe float ane(Talretec.Shape.TextWarp.dt* self) {
        return (float)((*(float*)((byte*)self + 16) + *(float*)((byte*)self + 8)));
    }

    /// <summary>
    /// Begin iterator for the point array. ang writes the end iterator the same way.
    /// </summary>
    internal static unsafe std.dv* anf(std.ec* self, std.dv* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.dv* ang(std.ec* self, std.dv* result) {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    internal static unsafe void ani(std.ec* self, Talretec.Shape.TextWarp.du* _First, Talretec.Shape.TextWarp.du* _Last) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anj(std.ec* self, Talretec.Shape.TextWarp.du* _Ptr) {
        uint last = (uint)(*(int*)((byte*)self + 4));
        return (uint)_Ptr < last && (uint)(*(int*)self) <= (uint)_Ptr;
    }

    /// <summary>
    /// Unlike amq, no per-element call is made before the block is deleted. The fields are zeroed
    /// afterwards so repeated calls do nothing.
    /// </summary>
    internal static unsafe void anl(std.ec* self) {
        if (*(int*)self != 0) {
            blp((std._Container_base0*)(self));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void anm(std.ec* self, Talretec.Shape.TextWarp.du* first, Talretec.Shape.TextWarp.du* last) {
    }

    internal static unsafe std.ev* ann(std.ev* self) {
        return self;
    }

    /// <summary>
    /// Zeroes the three fields and ignores the allocator argument.
    /// </summary>
    internal static unsafe std.ew* ano(std.ew* self, std.ev* allocator) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.ex* anp(std.ew* self, std.ex* result) {
        return result;
    }

    internal static unsafe std.ex* anq(std.ex* self, std.ex* result) {
        return result;
    }

    /// <summary>
    /// Begin and end iterators for the byte array, copying first and last respectively.
    /// </summary>
    internal static unsafe std.dw* anr(std.ed* self, std.dw* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.dw* ans(std.ed* self, std.dw* result) {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    internal static unsafe void anu(std.ed* self, byte* _First, byte* _Last) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anv(std.ed* self, byte* _Ptr) {
        uint last = (uint)(*(int*)((byte*)self + 4));
        return (uint)_Ptr < last && (uint)(*(int*)self) <= (uint)_Ptr;
    }

    /// <summary>
    /// Byte-array release: it runs only for a nonzero first, deletes the block and zeroes the three
    /// fields.
    /// </summary>
    internal static unsafe void anx(std.ed* self) {
        if (*(int*)self != 0) {
            blp((std._Container_base0*)(self));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void any(std.ed* self, byte* first, byte* last) {
    }

    internal static unsafe std.fa* anz(std.fa* self) {
        return self;
    }

    internal static unsafe std.fb* aoa(std.fb* self, std.fa* allocator) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.fc* aob(std.fb* self, std.fc* result) {
        return result;
    }

    internal static unsafe std.fc* aoc(std.fc* self, std.fc* result) {
        return result;
    }

    /// <summary>
    /// Equality counterpart of amc, again comparing only the addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aod(std.ej* self, std.ej* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Keeps only the element address. The container pointer is not stored.
    /// </summary>
    internal static unsafe std.ei* aoe(std.ei* self, Talretec.Shape.TextWarp.ek* _Parg, std._Container_base0* _Pvector) {
        *(int*)self = (int)_Parg;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aoh(std.en* self, float* _Ptr) {
        uint last = (uint)(*(int*)((byte*)self + 4));
        return (uint)_Ptr < last && (uint)(*(int*)self) <= (uint)_Ptr;
    }

    /// <summary>
    /// Float-array release, following the same sequence as anx.
    /// </summary>
    internal static unsafe void aoj(std.en* self) {
        if (*(int*)self != 0) {
            blp((std._Container_base0*)(self));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe void aok(std.en* self, float* first, float* last) {
    }

    internal static unsafe std.ff* aol(std.ff* self) {
        return self;
    }

    internal static unsafe std.fg* aom(std.fg* self, std.ff* allocator) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.fh* aon(std.fg* self, std.fh* result) {
        return result;
    }

    internal static unsafe Talretec.TextTo3DModeler.Glyph* aoo(Talretec.TextTo3DModeler.Glyph* _Val) {
        return _Val;
    }

    /// <summary>
    /// Deleting destructor: aqm runs, then delete follows only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* aop(Talretec.Shape.TextWarp.ef.eg* self, uint flags) {
        aqm(self);
        if ((flags & 1u) != 0u) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Spare capacity in elements: (end - last) shifted by 2. It is 0 exactly when the append path
    /// must grow.
    /// </summary>
    internal static unsafe uint aoq(std.ee* self) {
        return (((uint)(*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4))) >> 2);
    }

    /// <summary>
    /// Maximum element count: 1073741823 is 2^30 - 1, so the count times 4 fits in 32 bits.
    /// </summary>
    internal static unsafe uint aor(std.ee* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Calls aog on each 4-byte element from _First up to _Last. Equal arguments do nothing. Both
    /// pointers must lie in the same array on element boundaries so the loop reaches _Last.
    /// </summary>
    internal static unsafe void aos(std.ee* self, Talretec.Shape.TextWarp.ef* _First, Talretec.Shape.TextWarp.ef* _Last) {
        for (Talretec.Shape.TextWarp.ef* current = _First; current != _Last; current = (Talretec.Shape.TextWarp.ef*)((byte*)current + 4)) {
            aog(current);
        }
    }

    /// <summary>
    /// Growth rule: the new capacity is the old capacity plus half of it. If that would exceed
    /// aor's limit, 0 is computed and the requested _Count wins. Capacity 10 gives 15; capacity 0
    /// gives 0, so a request of 1 returns 1; capacity 10 with _Count 20 returns 20.
    /// </summary>
    internal static unsafe uint aot(std.ee* self, uint _Count) {
        uint capacity = ((uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2));
        uint half = capacity >> 1;
        uint num = ((uint)(1073741823u - half) < capacity) ? 0u : (half + capacity);
        uint result;
        if (num >= _Count) {
            result = num;
        }
        else {
            result = _Count;
        }
        return result;
    }

    internal static unsafe std.eq* aow(std.eq* self) {
        return self;
    }

    /// <summary>
    /// Frees the block. _Count is not used.
    /// </summary>
    internal static unsafe void aox(std.eq* self, Talretec.Shape.TextWarp.ef* _Ptr, uint _Count) {
        delete(_Ptr);
    }

    internal static unsafe std.fl* aoy(std.fl* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same walk as aos, calling awn on each 4-byte element.
    /// </summary>
    internal static unsafe void aoz(std.eh* self, Talretec.Shape.TextWarp.ek* _First, Talretec.Shape.TextWarp.ek* _Last) {
        for (Talretec.Shape.TextWarp.ek* current = _First; current != _Last; current = (Talretec.Shape.TextWarp.ek*)((byte*)current + 4)) {
            awn(current);
        }
    }

    internal static unsafe std.fm* apa(std.eu* self, std.fm* result) {
        return result;
    }

    internal static unsafe void apb(std.fm* self, Talretec.Shape.TextWarp.ek* _Ptr, uint _Count) {
        delete(_Ptr);
    }

    internal static unsafe std.fp* apc(std.fp* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Spare capacity for points: (end - last) shifted by 3.
    /// </summary>
    internal static unsafe uint apd(std.ec* self) {
        return (((uint)(*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4))) >> 3);
    }

    /// <summary>
    /// Maximum point count: 536870911 is 2^29 - 1, so the count times 8 fits in 32 bits.
    /// </summary>
    internal static unsafe uint ape(std.ec* self) {
        return 536870911u;
    }

    /// <summary>
    /// Same growth rule as aot, bounded by ape. Capacity 4 gives 6.
    /// </summary>
    internal static unsafe uint apf(std.ec* self, uint _Count) {
        uint capacity = ((uint)(*(int*)((byte*)self + 8) - *(int*)self >> 3));
        uint half = capacity >> 1;
        uint num = ((uint)(536870911u - half) < capacity) ? 0u : (half + capacity);
        uint result;
        if (num >= _Count) {
            result = num;
        }
        else {
            result = _Count;
        }
        return result;
    }

    internal static unsafe std.ex* api(std.ex* self) {
        return self;
    }

    internal static unsafe std.ex* api(std.ex* self, std.ev* _Right) {
        return self;
    }

    internal static unsafe Talretec.Shape.TextWarp.du* apj(std.ex* self, uint _Count) {
        if (_Count == 0u) {
            return null;
        }
        if (_Count <= 536870911u) {
            void* result = @new(_Count * 8u);
            if (result != null) {
                return (Talretec.Shape.TextWarp.du*)(result);
            }
        }
        bky();
        return null;
    }

    /// <summary>
    /// Frees the point block. _Count is not used.
    /// </summary>
    internal static unsafe void apk(std.ex* self, Talretec.Shape.TextWarp.du* _Ptr, uint _Count) {
        delete(_Ptr);
    }

    internal static unsafe std.ev* apl(std.ev* self, std.ev* _Al) {
        return self;
    }

    internal static unsafe std.fr* apm(std.fr* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Spare capacity in bytes, which is also spare elements.
    /// </summary>
    internal static unsafe uint apn(std.ed* self) {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4));
    }

    /// <summary>
    /// The byte array's limit is the full unsigned range, since the count times 1 cannot overflow.
    /// </summary>
    internal static unsafe uint apo(std.ed* self) {
        return uint.MaxValue;
    }

    /// <summary>
    /// Same growth rule in bytes: capacity 100 gives 150. Near uint.MaxValue, the requested _Count
    /// is returned instead.
    /// </summary>
    internal static unsafe uint app(std.ed* self, uint _Count) {
        uint capacity = ((uint)(*(int*)((byte*)self + 8) - *(int*)self));
        uint half = capacity >> 1;
        uint num = ((uint)(uint.MaxValue - half) < capacity) ? 0u : (half + capacity);
        uint result;
        if (num >= _Count) {
            result = num;
        }
        else {
            result = _Count;
        }
        return result;
    }

    internal static unsafe std.fc* aps(std.fc* self) {
        return self;
    }

    internal static unsafe std.fc* aps(std.fc* self, std.fa* _Right) {
        return self;
    }

    internal static unsafe byte* apt(std.fc* self, uint _Count) {
        if (_Count == 0u) {
            return null;
        }
        void* result = @new(_Count);
        if (result != null) {
            return (byte*)(result);
        }
        bky();
        return null;
    }

    /// <summary>
    /// Frees the byte block. _Count is not used.
    /// </summary>
    internal static unsafe void apu(std.fc* self, byte* _Ptr, uint _Count) {
        delete(_Ptr);
    }

    internal static unsafe std.fa* apv(std.fa* self, std.fa* _Al) {
        return self;
    }

    internal static unsafe std.ft* apw(std.ft* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Builds an iterator from the element address alone; the container pointer is dropped.
    /// </summary>
    internal static unsafe std.ej* apx(std.ej* self, Talretec.Shape.TextWarp.ek* _Parg, std._Container_base0* _Pvector) {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe void apy(std.ej* self, std.ej* other) {
    }

    /// <summary>
    /// Spare float slots: (end - last) shifted by 2.
    /// </summary>
    internal static unsafe uint aqa(std.en* self) {
        return (((uint)(*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4))) >> 2);
    }

    /// <summary>
    /// Float count: (last - first) shifted by 2.
    /// </summary>
    internal static unsafe uint aqb(std.en* self) {
        return (((uint)(*(int*)((byte*)self + 4) - *(int*)self)) >> 2);
    }

    internal static unsafe uint aqc(std.en* self) {
        return 1073741823u;
    }

    internal static unsafe void aqd(std.en* self, float* _First, float* _Last) {
    }

    /// <summary>
    /// Same growth rule for the float array, bounded by aqc's 2^30 - 1.
    /// </summary>
    internal static unsafe uint aqe(std.en* self, uint _Count) {
        uint capacity = ((uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2));
        uint half = capacity >> 1;
        uint num = ((uint)(1073741823u - half) < capacity) ? 0u : (half + capacity);
        uint result;
        if (num >= _Count) {
            result = num;
        }
        else {
            result = _Count;
        }
        return result;
    }

    internal static unsafe std.fh* aqh(std.fh* self) {
        return self;
    }

    /// <summary>
    /// Frees the float block. _Count is not used.
    /// </summary>
    internal static unsafe void aqi(std.fh* self, float* _Ptr, uint _Count) {
        delete(_Ptr);
    }
}
