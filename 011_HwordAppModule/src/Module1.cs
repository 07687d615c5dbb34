/*
 * Connects native records (command UI entries, combo and spin combo wrappers, app and frame site
 * proxies) to managed objects held through GCHandles. Each handle is stored as a 32-bit int in
 * native memory, and the code turns that int back into a GCHandle whenever it needs the object.
 * Combo and spin calls follow the pointer at byte offset 4 of the wrapper to its outer object,
 * then read the handle slot 36 bytes into that object to reach the managed control. Site proxy
 * calls read the handle at offset 4 of the proxy and most of them forward only when its target is
 * non-null. Handle slots must be filled before they are resolved, and each one must be freed
 * exactly once. The rest covers native wide strings, pointer vectors, tree nodes and GUID
 * comparison.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
	/// <summary>
	/// Stores bOn unchanged in the int at byte offset 4 of the command UI record, so any nonzero
	/// value is kept as given rather than reduced to 1.
	/// </summary>
	internal static void SetOnFlag(HwordAppModule.CHwordCmdUI* r, int bOn)
	{
		*(int*)((byte*)r + 4) = bOn;
	}

	/// <summary>
	/// Same pattern as SetOnFlag, but nCheck goes into the int at byte offset 8.
	/// </summary>
	internal static void SetCheckState(HwordAppModule.CHwordCmdUI* r, int nCheck)
	{
		*(int*)((byte*)r + 8) = nCheck;
	}

	/// <summary>
	/// szText is dereferenced at once, so it must be non-null; its length is measured here and the
	/// text is then copied into the wide string buffer embedded at byte offset 12 of the record.
	/// </summary>
	internal static void SetCommandText(HwordAppModule.CHwordCmdUI* r, ushort* szText)
	{
		uint length = 0u;
		// The first character is checked before the do-while loop because that loop always steps
		// once before testing; for an empty string the length stays 0.
		if (*szText != 0)
		{
			ushort* end = szText;
			do
			{
				end++;
			}
			while (*end != 0);
			// Pointer subtraction counts ushort elements, not bytes: for "ab" followed by a zero,
			// end moves two places and length is 2.
			length = (uint)(end - szText);
		}
		// Writes to the same offset-12 buffer that ClearCommandText later tidies.
		AssignWideChars((std.WideStringBuffer*)((byte*)r + 12), szText, length);
	}

	internal static IUnknown* GetUnknownStub(HwordAppModule.CHwordCmdUI* r)
	{
		return null;
	}

	internal static uint GetFlagsStub(HwordAppModule.CHwordCmdUI* r)
	{
		return 0u;
	}

	internal static uint GetCountStub(HwordAppModule.CHwordCmdUI* r)
	{
		return 0u;
	}

	internal static int QueryInterfaceStub(HwordAppModule.CHwordCmdUI* r, _GUID* iid, void** ppvObj)
	{
		return 0;
	}

	/// <summary>
	/// Passes the buffer filled by SetCommandText to TidyWideString with the same arguments (true,
	/// 0) that ClearWideString uses for a bare buffer.
	/// </summary>
	internal static void ClearCommandText(HwordAppModule.CHwordCmdUI* r)
	{
		TidyWideString((std.WideStringBuffer*)((byte*)r + 12), true, 0u);
	}

	/// <summary>
	/// The slot's first int is its handle value, and that value is passed to ReleaseSlotHandle.
	/// </summary>
	internal static void ReleaseSlot(msclr.interop.details.ReleasableSlot* r)
	{
		ReleaseSlotHandle(*(int*)r);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static GcHandleSlot* AllocateGcHandle(GcHandleSlot* r)
	{
		// Allocates a normal handle whose target is null and stores its value as the 32-bit int
		// that every slot reader in this class converts back; a target can be attached later by
		// assigning handle.Target.
		IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
		*(int*)r = (int)handle.ToPointer();
		return r;
	}

	internal static GcHandleSlot* CopyGcHandle(GcHandleSlot* target, GcHandleSlot* source)
	{
		// Copying allocates a second, independent handle to the same target rather than sharing
		// the source's handle, so source and target must each be freed on their own.
		GCHandle sourceHandle = (GCHandle)new IntPtr(*(int*)source);
		IntPtr handle = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(int*)target = (int)handle.ToPointer();
		return target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeGcHandle(GcHandleSlot* r)
	{
		// Frees the handle and zeroes the slot; a zeroed slot can't be freed again, because
		// converting a zero IntPtr to a GCHandle throws InvalidOperationException.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	[SecuritySafeCritical]
	internal static Hnc.Controls.Widgets.Combo GetComboFromHandle(GcHandleSlot* r)
	{
		// A null target gives null; a target that isn't a Combo throws InvalidCastException on the
		// cast.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		return (Hnc.Controls.Widgets.Combo)handle.Target;
	}

	[SecuritySafeCritical]
	internal static Hnc.Controls.Widgets.Combo GetComboFromSlot(GcHandleSlot* r)
	{
		// Resolves exactly like GetComboFromHandle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		return (Hnc.Controls.Widgets.Combo)handle.Target;
	}

	internal static void ClearWideString(std.WideStringBuffer* r)
	{
		// Uses the same tidy call that ClearCommandText applies to its embedded buffer.
		TidyWideString(r, true, 0u);
	}

	internal static void delete(void* memory, void* place)
	{
	}

	internal static std.WideStringBuffer* AssignWideString(std.WideStringBuffer* r, ushort* _Ptr)
	{
		// Measures the length the same way as SetCommandText: an empty string gives 0, and "abc"
		// gives 3 elements. It returns whatever AssignWideChars returns for the buffer.
		uint length = 0u;
		if (*_Ptr != 0)
		{
			ushort* end = _Ptr;
			do
			{
				end++;
			}
			while (*end != 0);
			length = (uint)(end - _Ptr);
		}
		return AssignWideChars(r, _Ptr, length);
	}

	internal static SiteHandleSlot* CopySiteHandle(SiteHandleSlot* target, SiteHandleSlot* source)
	{
		// Same copy rule as CopyGcHandle: the new handle points to the same target and must be
		// freed separately.
		GCHandle sourceHandle = (GCHandle)new IntPtr(*(int*)source);
		IntPtr handle = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(int*)target = (int)handle.ToPointer();
		return target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeSiteHandle(SiteHandleSlot* r)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	/// <summary>
	/// Appends *_Val at the end of the vector, which keeps its first, last and end pointers at byte
	/// offsets 0, 4 and 8. When _Val points inside [first, last), its position is saved as an index
	/// before ReservePointerVector can move the storage, and the value is re-read through that
	/// index. For example, first = 0x1000 and _Val = 0x1008 give index 2, so after growth the value
	/// is read from newFirst + 2. Growth happens only when last equals end.
	/// </summary>
	internal static void InsertSitePointer(std.PointerVector* r, HncOfficeUtil.IClipboardSite** _Val)
	{
		HncOfficeUtil.IClipboardSite** first = *(HncOfficeUtil.IClipboardSite***)r;
		HncOfficeUtil.IClipboardSite** last = *(HncOfficeUtil.IClipboardSite***)((byte*)r + 4);
		HncOfficeUtil.IClipboardSite** end = *(HncOfficeUtil.IClipboardSite***)((byte*)r + 8);
		if (_Val < last && first <= _Val)
		{
			int index = (int)(_Val - first);
			if (last == end)
			{
				ReservePointerVector(r, 1u);
			}
			// first is read again after the reserve call because the old storage may already have
			// been released.
			HncOfficeUtil.IClipboardSite** source = *(HncOfficeUtil.IClipboardSite***)r + index;
			HncOfficeUtil.IClipboardSite** slot = *(HncOfficeUtil.IClipboardSite***)((byte*)r + 4);
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*slot = *source;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(slot, slot);
				}
			}
			*(int*)((byte*)r + 4) = *(int*)((byte*)r + 4) + 4;
		}
		else
		{
			if (last == end)
			{
				ReservePointerVector(r, 1u);
			}
			// Here _Val lies outside the vector's own storage, so it stays valid across the
			// reserve call and is read directly.
			HncOfficeUtil.IClipboardSite** slot = *(HncOfficeUtil.IClipboardSite***)((byte*)r + 4);
			if (slot != null)
			{
				*slot = *_Val;
			}
			*(int*)((byte*)r + 4) = *(int*)((byte*)r + 4) + 4;
		}
	}

	/// <summary>
	/// Orphans iterators, then sets last back to first; the storage and the end pointer are kept,
	/// so capacity does not change.
	/// </summary>
	internal static void ClearPointerVector(std.PointerVector* r)
	{
		OrphanAll((std._Container_base0*)r);
		*(int*)((byte*)r + 4) = *(int*)r;
	}

	/// <summary>
	/// Does nothing when first is zero, and zeroes all three pointers after freeing, so a second
	/// call is harmless.
	/// </summary>
	internal static void ReleasePointerVector(std.PointerVector* r)
	{
		if (*(int*)r != 0)
		{
			OrphanAll((std._Container_base0*)r);
			delete((void*)*(int*)r);
			*(int*)r = 0;
			*(int*)((byte*)r + 4) = 0;
			*(int*)((byte*)r + 8) = 0;
		}
	}

	internal static HncOfficeUtil.IClipboardSite** CopyPointerRange(HncOfficeUtil.IClipboardSite** _First, HncOfficeUtil.IClipboardSite** _Last, HncOfficeUtil.IClipboardSite** _Dest, std.PointerIteratorTag* unusedTag, HncOfficeUtil.IClipboardSite** unusedValue, std._Scalar_ptr_iterator_tag unusedCategory)
	{
		// Each element is a 4-byte pointer, so 3 elements give 12 bytes. memmove copies correctly
		// even when the ranges overlap, and the result is _Dest advanced by byteCount, which is
		// just past the last element written. The last three parameters are never read.
		uint byteCount = (uint)((_Last - _First) * 4);
		return (HncOfficeUtil.IClipboardSite**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	internal static CHwordFrame* GetActiveFrame(HwordAppModule.HwordAppSiteProxy* r)
	{
		// The app site's GCHandle slot sits at byte offset 4 of the proxy record; the target is
		// resolved twice, once to test the active frame proxy and once to use it.
		SiteHandleSlot* slot = (SiteHandleSlot*)((byte*)r + 4);
		if (ResolveSiteProxy(slot).GetActiveFrameProxy() != null)
		{
			return ResolveSiteProxy(slot).GetActiveFrameProxy().GetNativeFrame();
		}
		return null;
	}

	internal static int GetFrameCount2(HwordAppModule.HwordAppSiteProxy* r)
	{
		// Has no null check, so the slot's target must already be set or a NullReferenceException
		// follows.
		return ResolveSiteProxy((SiteHandleSlot*)((byte*)r + 4)).GetFrameCount();
	}

	internal static CHwordFrame* GetFrameByIndex2(HwordAppModule.HwordAppSiteProxy* r, int index)
	{
		// A null result from GetFrameByIndex for an out-of-range index would throw when
		// GetNativeFrame is called on it.
		return ResolveSiteProxy((SiteHandleSlot*)((byte*)r + 4)).GetFrameByIndex(index).GetNativeFrame();
	}

	internal static void QuitApplication(HwordAppModule.HwordAppSiteProxy* r)
	{
		ResolveSiteProxy((SiteHandleSlot*)((byte*)r + 4)).Quit();
	}

	internal static void BeginAgentCall(HwordAppModule.HwordAppSiteProxy* r, ushort* message)
	{
		// The message is converted before the target is checked, so this conversion happens even
		// when the call is then skipped.
		string netString = HncBaseModule.MarshalUtil.ToNetString(message);
		SiteHandleSlot* slot = (SiteHandleSlot*)((byte*)r + 4);
		if (GetSiteProxy(slot) != null)
		{
			// GetSiteProxy and ResolveSiteProxy read the handle in the same way; the null test
			// only guards the forwarded call.
			ResolveSiteProxy(slot).BeginAgent(netString);
		}
	}

	internal static void EndAgentCall(HwordAppModule.HwordAppSiteProxy* r, ushort* message)
	{
		string netString = HncBaseModule.MarshalUtil.ToNetString(message);
		SiteHandleSlot* slot = (SiteHandleSlot*)((byte*)r + 4);
		if (GetSiteProxy(slot) != null)
		{
			ResolveSiteProxy(slot).EndAgent(netString);
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static SiteHandleSlot* SetSiteProxyTarget(SiteHandleSlot* r, HwordAppModule.IHwordAppSiteProxy proxy)
	{
		// Retargets the handle already stored in the slot without changing the handle value, so
		// the slot must hold a live handle before this call.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Target = (object)proxy;
		return r;
	}

	[SecuritySafeCritical]
	internal static HwordAppModule.IHwordAppSiteProxy GetSiteProxy(SiteHandleSlot* r)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		return (HwordAppModule.IHwordAppSiteProxy)handle.Target;
	}

	[SecuritySafeCritical]
	internal static HwordAppModule.IHwordAppSiteProxy ResolveSiteProxy(SiteHandleSlot* r)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		return (HwordAppModule.IHwordAppSiteProxy)handle.Target;
	}

	internal static ViewHandleSlot* CreateViewHandle(ViewHandleSlot* target, ViewHandleSlot* source)
	{
		// Copies the handle in the same way as CopyGcHandle, for a view slot.
		GCHandle sourceHandle = (GCHandle)new IntPtr(*(int*)source);
		IntPtr handle = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(int*)target = (int)handle.ToPointer();
		return target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeViewHandle(ViewHandleSlot* r)
	{
		// Frees and zeroes the slot, following the same once-only rule as FreeGcHandle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	internal static CommandHandleSlot* CreateCommandHandle(CommandHandleSlot* target, CommandHandleSlot* source)
	{
		// Copies the handle in the same way, for a command slot.
		GCHandle sourceHandle = (GCHandle)new IntPtr(*(int*)source);
		IntPtr handle = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(int*)target = (int)handle.ToPointer();
		return target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeCommandHandle(CommandHandleSlot* r)
	{
		// Frees and zeroes the command slot; this can be done once per handle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	internal static Talretec.Shape.ColorEffect* CloneColorEffect(Talretec.Shape.ColorEffect* ptr)
	{
		if (ptr == null)
		{
			return null;
		}
		Talretec.Shape.ColorEffect* memory = (Talretec.Shape.ColorEffect*)@new(12u);
		bool constructed = false;
		Talretec.Shape.ColorEffect* result;
		try
		{
			result = memory != null ? ConstructColorEffect(memory, ptr) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)memory);
			}
		}
		return result;
	}

	internal static void DestroyColorEffectHolder(std.ColorEffectHolder* r)
	{
		// The holder's first word is the owned pointer: it is destructed and then deleted, and the
		// word itself is not cleared afterwards.
		Talretec.Shape.ColorEffect* effect = *(Talretec.Shape.ColorEffect**)r;
		if (effect != null)
		{
			DestructColorEffect(effect);
			delete((void*)effect);
		}
	}

	internal static void DeletePointerBox(std.PointerBox* r)
	{
		// Deletes the pointer stored in the box's first word.
		delete((void*)*(int*)r);
	}

	internal static std.PointerMap* InitPointerMap(std.PointerMap* r, std.AllocatorTag* _Al)
	{
		*(int*)r = 0;
		*(int*)((byte*)r + 4) = 0;
		*(std.TreeNode**)r = AllocateHeadNode((std.TreeHeadAllocator*)r);
		// Offset 4 stays zero, while offset 0, zeroed first, is overwritten by the pointer to the
		// newly allocated head node.
		return r;
	}

	internal static void EraseTreeNodes(std.TreeBase* r, std.TreeNode* _Rootnode)
	{
		std.TreeNode* node = _Rootnode;
		// A nonzero byte at offset 13 of a node ends the walk. The node at offset 8 is handled by
		// recursion and the node at offset 0 by the loop, so the recursion depth follows only one
		// branch of each node. Each node's link is read before that node is deleted.
		if (*((sbyte*)_Rootnode + 13) == 0)
		{
			do
			{
				EraseTreeNodes(r, *(std.TreeNode**)((byte*)node + 8));
				node = *(std.TreeNode**)node;
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*((sbyte*)node + 13) == 0);
		}
	}

	internal static std.TreeNode* AllocateTreeNodes(uint _Count, std.TreeNode* unusedNode)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			// Nodes are 20 bytes each. A _Count of 0 returns null without allocating. Beyond
			// 214748364 the product _Count * 20 would overflow uint: 214748365 * 20 = 4294967300,
			// which is more than 4294967295. An allocation that returns null also triggers
			// ThrowBadAlloc.
			if (214748364u < _Count || (memory = @new(_Count * 20u)) == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (std.TreeNode*)memory;
	}

	internal static NativeHandle* CreateFrameHandle(NativeHandle* target, NativeHandle* source)
	{
		// Copies the handle in the same way, for a frame site slot.
		GCHandle sourceHandle = (GCHandle)new IntPtr(*(int*)source);
		IntPtr handle = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(int*)target = (int)handle.ToPointer();
		return target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeFrameHandle(NativeHandle* r)
	{
		// Frees and zeroes the frame slot, once per handle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	internal static uint GetComboState(CHwordFrameComboBox.XFrameComboBox* r)
	{
		// The wrapper's int at offset 4 is the address of its outer object, and the state, flags
		// and interface queries are all delegated to that outer object.
		return GetOuterState(*(int*)((byte*)r + 4));
	}

	internal static uint GetComboFlags(CHwordFrameComboBox.XFrameComboBox* r)
	{
		return GetOuterFlags(*(int*)((byte*)r + 4));
	}

	internal static int QueryComboInterface(CHwordFrameComboBox.XFrameComboBox* r, _GUID* iid, void** ppvObj)
	{
		return (int)QueryOuterInterface(*(int*)((byte*)r + 4), iid, ppvObj);
	}

	internal static int GetComboItemsCount(CHwordFrameComboBox.XFrameComboBox* r)
	{
		// The address path used by every managed combo call: read the outer pointer at offset 4,
		// then the GcHandle slot 36 bytes into the outer object.
		return GetComboFromHandle((GcHandleSlot*)(*(byte**)((byte*)r + 4) + 36)).ItemsCount;
	}

	internal static int GetComboSelectedIndex(CHwordFrameComboBox.XFrameComboBox* r)
	{
		return GetComboFromHandle((GcHandleSlot*)(*(byte**)((byte*)r + 4) + 36)).SelectedIndex;
	}

	internal static int SetComboSelectedIndex(CHwordFrameComboBox.XFrameComboBox* r, int index)
	{
		GetComboFromHandle((GcHandleSlot*)(*(byte**)((byte*)r + 4) + 36)).SelectedIndex = index;
		// Returns the requested index rather than reading SelectedIndex back, so a value the
		// control adjusts or rejects is not reflected.
		return index;
	}

	internal static void ClearComboItems(CHwordFrameComboBox.XFrameComboBox* r)
	{
		GetComboFromHandle((GcHandleSlot*)(*(byte**)((byte*)r + 4) + 36)).RemoveAll();
	}

	internal static int InsertComboItem(CHwordFrameComboBox.XFrameComboBox* r, int index, ushort* text, uint itemData, int option)
	{
		return ComboInsertString(*(CHwordFrameComboBox**)((byte*)r + 4), index, text, itemData, option);
	}

	internal static int FindComboItemByText(CHwordFrameComboBox.XFrameComboBox* r, ushort* text)
	{
		return ComboFindString(*(CHwordFrameComboBox**)((byte*)r + 4), text);
	}

	internal static int RemoveComboItemAt(CHwordFrameComboBox.XFrameComboBox* r, uint index)
	{
		GcHandleSlot* slot = (GcHandleSlot*)(*(byte**)((byte*)r + 4) + 36);
		// The uint index is cast to int, so values above int.MaxValue arrive negative; the return
		// value is the item count after the removal.
		GetComboFromHandle(slot).RemoveItemAt((int)index);
		return GetComboFromHandle(slot).ItemsCount;
	}

	internal static int AddComboItemText(CHwordFrameComboBox.XFrameComboBox* r, int index, ushort* text, int option)
	{
		return ComboAddText(*(CHwordFrameComboBox**)((byte*)r + 4), index, text, option);
	}

	internal static int FindComboItemAfter(CHwordFrameComboBox.XFrameComboBox* r, int startAfter, ushort* text)
	{
		// Delegates to FindComboItemIndex, which also selects the item it finds.
		return FindComboItemIndex(*(CHwordFrameComboBox**)((byte*)r + 4), startAfter, text);
	}

	internal static int ReserveComboSlots(CHwordFrameComboBox.XFrameComboBox* r, int count, uint size)
	{
		return 0;
	}

	internal static int ReserveComboCount(CHwordFrameComboBox.XFrameComboBox* r, int count)
	{
		return 0;
	}

	internal static int GetComboStub(CHwordFrameComboBox.XFrameComboBox* r)
	{
		return 0;
	}

	internal static uint GetComboFlagStub(CHwordFrameComboBox.XFrameComboBox* r, int index)
	{
		return 0u;
	}

	internal static int SetComboFlagStub(CHwordFrameComboBox.XFrameComboBox* r, int index, uint value)
	{
		return 0;
	}

	internal static int IsComboDropDownOpen(CHwordFrameComboBox.XFrameComboBox* r)
	{
		// Maps the control's IsDropDownOpen to 1 when it is true and 0 otherwise.
		return GetComboFromHandle((GcHandleSlot*)(*(byte**)((byte*)r + 4) + 36)).IsDropDownOpen == true ? 1 : 0;
	}

	internal static int GetComboLimit(CHwordFrameComboBox.XFrameComboBox* r)
	{
		return 0;
	}

	internal static int GetComboHeight(CHwordFrameComboBox.XFrameComboBox* r)
	{
		return 0;
	}

	internal static int IsComboEnabled(CHwordFrameComboBox.XFrameComboBox* r)
	{
		return IsComboEnabledFlag(*(CHwordFrameComboBox**)((byte*)r + 4));
	}

	internal static ushort* GetComboText(CHwordFrameComboBox.XFrameComboBox* r)
	{
		return ComboGetText(*(CHwordFrameComboBox**)((byte*)r + 4));
	}

	internal static void SetComboEnabled(CHwordFrameComboBox.XFrameComboBox* r, int enabled)
	{
		((Hnc.Controls.Views.View)GetComboFromHandle((GcHandleSlot*)(*(byte**)((byte*)r + 4) + 36))).IsEnabled = enabled == 1;
	}

	internal static void SetComboStyle(CHwordFrameComboBox.XFrameComboBox* r, int style)
	{
	}

	internal static void SetComboHint(CHwordFrameComboBox.XFrameComboBox* r, ushort* hint)
	{
	}

	internal static uint GetSpinState(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		// The spin combo members mirror the combo box ones: same offset 4 and offset 36 path, but
		// through a NativeSlot resolved to a SpinCombo.
		return GetOuterState(*(int*)((byte*)r + 4));
	}

	internal static uint GetSpinFlags(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return GetOuterFlags(*(int*)((byte*)r + 4));
	}

	internal static int QuerySpinInterface(CHwordFrameComboSpinBox.XFrameComboBox* r, _GUID* iid, void** ppvObj)
	{
		return (int)QueryOuterInterface(*(int*)((byte*)r + 4), iid, ppvObj);
	}

	internal static int GetSpinItemsCount(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return GetSpinCombo((NativeSlot*)(*(byte**)((byte*)r + 4) + 36)).ItemsCount;
	}

	internal static int GetSpinSelectedIndex(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return GetSpinCombo((NativeSlot*)(*(byte**)((byte*)r + 4) + 36)).SelectedIndex;
	}

	internal static int SetSpinSelectedIndex(CHwordFrameComboSpinBox.XFrameComboBox* r, int index)
	{
		GetSpinCombo((NativeSlot*)(*(byte**)((byte*)r + 4) + 36)).SelectedIndex = index;
		return index;
	}

	internal static void ClearSpinItems(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		// Spin combos are cleared with ClearItems, where the plain combo uses RemoveAll.
		GetSpinCombo((NativeSlot*)(*(byte**)((byte*)r + 4) + 36)).ClearItems();
	}

	internal static int InsertSpinItem(CHwordFrameComboSpinBox.XFrameComboBox* r, int index, ushort* text, uint itemData, int option)
	{
		return SpinInsertString(*(CHwordFrameComboSpinBox**)((byte*)r + 4), index, text, itemData, option);
	}

	internal static int FindSpinItemByText(CHwordFrameComboSpinBox.XFrameComboBox* r, ushort* text)
	{
		return SpinFindString(*(CHwordFrameComboSpinBox**)((byte*)r + 4), text);
	}

	internal static int RemoveSpinItemAt(CHwordFrameComboSpinBox.XFrameComboBox* r, uint index)
	{
		NativeSlot* slot = (NativeSlot*)(*(byte**)((byte*)r + 4) + 36);
		// Uses the same cast and return rule as RemoveComboItemAt.
		GetSpinCombo(slot).RemoveItemAt((int)index);
		return GetSpinCombo(slot).ItemsCount;
	}

	internal static int AddSpinItemText(CHwordFrameComboSpinBox.XFrameComboBox* r, int index, ushort* text, int option)
	{
		return SpinAddText(*(CHwordFrameComboSpinBox**)((byte*)r + 4), index, text, option);
	}

	internal static int FindSpinItemAfter(CHwordFrameComboSpinBox.XFrameComboBox* r, int startAfter, ushort* text)
	{
		return FindSpinItemIndex(*(CHwordFrameComboSpinBox**)((byte*)r + 4), startAfter, text);
	}

	internal static int ReserveSpinSlots(CHwordFrameComboSpinBox.XFrameComboBox* r, int count, uint size)
	{
		return 0;
	}

	internal static int ReserveSpinCount(CHwordFrameComboSpinBox.XFrameComboBox* r, int count)
	{
		return 0;
	}

	internal static int GetSpinStub(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return 0;
	}

	internal static uint GetSpinFlagStub(CHwordFrameComboSpinBox.XFrameComboBox* r, int index)
	{
		return 0u;
	}

	internal static int SetSpinFlagStub(CHwordFrameComboSpinBox.XFrameComboBox* r, int index, uint value)
	{
		return 0;
	}

	internal static int IsSpinDropDownOpen(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		// Maps IsDropDownOpen to 1 or 0, as the combo version does.
		return GetSpinCombo((NativeSlot*)(*(byte**)((byte*)r + 4) + 36)).IsDropDownOpen == true ? 1 : 0;
	}

	internal static int GetSpinLimit(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return 0;
	}

	internal static int GetSpinHeight(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return 0;
	}

	internal static int IsSpinEnabled(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return IsSpinEnabledFlag(*(CHwordFrameComboSpinBox**)((byte*)r + 4));
	}

	internal static ushort* GetSpinText(CHwordFrameComboSpinBox.XFrameComboBox* r)
	{
		return SpinGetText(*(CHwordFrameComboSpinBox**)((byte*)r + 4));
	}

	internal static void SetSpinEnabled(CHwordFrameComboSpinBox.XFrameComboBox* r, int enabled)
	{
		((Hnc.Controls.Views.View)GetSpinCombo((NativeSlot*)(*(byte**)((byte*)r + 4) + 36))).IsEnabled = enabled == 1;
	}

	internal static void SetSpinStyle(CHwordFrameComboSpinBox.XFrameComboBox* r, int style)
	{
	}

	internal static void SetSpinHint(CHwordFrameComboSpinBox.XFrameComboBox* r, ushort* hint)
	{
	}

	internal static int FindComboItemIndex(CHwordFrameComboBox* r, int nStartAfter, ushort* lpszString)
	{
		GcHandleSlot* slot = (GcHandleSlot*)((byte*)r + 36);
		// Looks up the text through GetItemIndex on the converted managed string; nStartAfter
		// plays no part in the lookup.
		int result = GetComboFromHandle(slot).GetItemIndex(HncBaseModule.MarshalUtil.ToNetString(lpszString));
		// A non-negative result also becomes SelectedIndex, so finding an item selects it; a
		// negative result is returned with the selection left unchanged.
		if (result >= 0)
		{
			GetComboFromHandle(slot).SelectedIndex = result;
		}
		return result;
	}

	internal static int IsComboEnabledFlag(CHwordFrameComboBox* r)
	{
		// This is the outer object pointer itself, not the wrapper, so the slot is read directly
		// at offset 36.
		return ((Hnc.Controls.Views.View)GetComboFromHandle((GcHandleSlot*)((byte*)r + 36))).IsEnabled == true ? 1 : 0;
	}

	internal static int FindSpinItemIndex(CHwordFrameComboSpinBox* r, int nStartAfter, ushort* lpszString)
	{
		NativeSlot* slot = (NativeSlot*)((byte*)r + 36);
		// Same lookup as FindComboItemIndex, and likewise selects the item when it is found.
		int result = GetSpinCombo(slot).GetItemIndex(HncBaseModule.MarshalUtil.ToNetString(lpszString));
		if (result >= 0)
		{
			GetSpinCombo(slot).SelectedIndex = result;
		}
		return result;
	}

	internal static int IsSpinEnabledFlag(CHwordFrameComboSpinBox* r)
	{
		// The spin combo counterpart of IsComboEnabledFlag, returning 1 or 0.
		return ((Hnc.Controls.Views.View)GetSpinCombo((NativeSlot*)((byte*)r + 36))).IsEnabled == true ? 1 : 0;
	}

	internal static NativeSlot* CreateSpinHandle(NativeSlot* target, NativeSlot* source)
	{
		// Copies the handle in the same way, for a spin combo slot.
		GCHandle sourceHandle = (GCHandle)new IntPtr(*(int*)source);
		IntPtr handle = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(int*)target = (int)handle.ToPointer();
		return target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeSpinHandle(NativeSlot* r)
	{
		// Frees and zeroes the spin slot, once per handle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	[SecuritySafeCritical]
	internal static Hnc.Controls.Widgets.SpinCombo GetSpinCombo(NativeSlot* r)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		// Throws InvalidCastException if the target isn't a SpinCombo, and returns null for a null
		// target.
		return (Hnc.Controls.Widgets.SpinCombo)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeDataHandle(DataHandleSlot* r)
	{
		// Frees and zeroes the data slot, once per handle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	[SecuritySafeCritical]
	internal static Hnc.Controls.Data GetDataObject(DataHandleSlot* r)
	{
		// Returns the handle's target as a Data object.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		return (Hnc.Controls.Data)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeTextHandle(TextHandleSlot* r)
	{
		// Frees and zeroes the text slot, once per handle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		handle.Free();
		*(int*)r = 0;
	}

	[SecuritySafeCritical]
	internal static Hnc.Controls.Widgets.ITextable GetTextable(TextHandleSlot* r)
	{
		// Returns the target through the ITextable interface, so any object implementing it is
		// accepted.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)r);
		return (Hnc.Controls.Widgets.ITextable)handle.Target;
	}

	internal static void ReleaseFrameUiObject(IHncFrameUIObject* r, uint flags)
	{
	}

	internal static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		// Compares the 16 bytes of each GUID as four ints and returns 1 only when all four are
		// equal, otherwise 0.
		int* left = (int*)rguid1;
		int* right = (int*)rguid2;
		if (left[0] == right[0] && left[1] == right[1] && left[2] == right[2] && left[3] == right[3])
		{
			return 1;
		}
		return 0;
	}

	internal static void UpdateFrameLayout(HwordAppModule.HwordFrameSiteProxy* r)
	{
		// The frame site's handle slot is at byte offset 4 of the proxy; each notification below
		// is skipped when GetFrameSiteProxy returns null for it.
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			ResolveFrameSiteProxy(slot).UpdateLayout();
		}
	}

	internal static void OpenFrameDocument(HwordAppModule.HwordFrameSiteProxy* r, IHwordDocument* doc)
	{
		// Reuses an existing document proxy or creates one, and returns silently if creation
		// fails. Unlike the other frame calls, it doesn't check the frame site target for null
		// before using it.
		HwordAppModule.HwordDocProxy docProxy = HwordAppModule.HwordDocumentManagerProxy.GetInst().GetDocumentProxy(doc);
		if (docProxy == null)
		{
			docProxy = HwordAppModule.HwordDocumentManagerProxy.GetInst().CreateDocumentProxy(doc);
			if (docProxy == null)
			{
				return;
			}
		}
		ResolveFrameSiteProxy((NativeHandle*)((byte*)r + 4)).OnDocumentOpened(docProxy);
	}

	internal static void NotifyActiveDocumentChanged(HwordAppModule.HwordFrameSiteProxy* r, int bClose)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			// bClose is passed through unchanged as an int.
			ResolveFrameSiteProxy(slot).OnActiveDocumentChanged(bClose);
		}
	}

	internal static void NotifyDocumentModified(HwordAppModule.HwordFrameSiteProxy* r)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			ResolveFrameSiteProxy(slot).OnDocumentModified();
		}
	}

	internal static void RequestBrailleDocument(HwordAppModule.HwordFrameSiteProxy* r)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			ResolveFrameSiteProxy(slot).OpenBrailleDocument();
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CreateNewDocument(HwordAppModule.HwordFrameSiteProxy* r)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			// The U1 return marshals the bool as one byte; false is also returned when there is no
			// frame site target.
			return ResolveFrameSiteProxy(slot).NewDocument();
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OpenFrameFile(HwordAppModule.HwordFrameSiteProxy* r, ushort* filePath, int openType, int openAttr)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			// The native path is converted to a managed string only after the target check passes.
			return ResolveFrameSiteProxy(slot).OpenDocument(HncBaseModule.MarshalUtil.ToNetString(filePath), openType, openAttr);
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CloseFrameDocument(HwordAppModule.HwordFrameSiteProxy* r)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			// Returns false both when closing fails and when no frame site target exists, so
			// callers can't tell the two apart.
			return ResolveFrameSiteProxy(slot).CloseDocument();
		}
		return false;
	}

	internal static void CloseFrameWindow(HwordAppModule.HwordFrameSiteProxy* r)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			// Has no result, so a missing target simply leaves the frame open.
			ResolveFrameSiteProxy(slot).CloseFrame();
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SaveFrameDocument(HwordAppModule.HwordFrameSiteProxy* r)
	{
		NativeHandle* slot = (NativeHandle*)((byte*)r + 4);
		if (GetFrameSiteProxy(slot) != null)
		{
			// Returns Save's result, or false when there is no frame site target.
			return ResolveFrameSiteProxy(slot).Save();
		}
		return false;
	}
}
