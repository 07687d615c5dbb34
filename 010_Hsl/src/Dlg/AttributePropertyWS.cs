/*
 * Shows and edits the properties of the objects held by the object manager that the current
 * frame's marker supplies. A combo box lists each object by name, and an attribute grid lists its
 * properties. Property containers are cached in axObjectPropertys by object index, refilled by
 * ResetObjectProperty, and read by UpdateCombo and UpdateAttribute, which rebuild the combo and
 * the grid from scratch. Update chooses from its flags which of these steps run. The grid's
 * change, key and dialog-button events write values back through each selected object's container
 * and report failures in a message box. With several objects selected, the grid shows only the
 * properties they share and marks differing values as don't-care.
 */
using System;
using AttrType = Hnc.Controls.AttrType;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hsl.Controls.Widget;
using Hsl.Dlg;
using Hsl.Updater;
using HslAppModule;
namespace Hsl.Dlg
{
	public class AttributePropertyWS : WorkspaceItem
	{
		/// <summary>
		/// Cached by InitObjectManager or GetAxObjectManager and null until the current frame has a
		/// marker.
		/// </summary>
		private HslAxObjectManagerProxy axObjectManager;
		/// <summary>
		/// One container per object, in the manager's index order; values in selectedIndexs are
		/// used directly as positions in this list.
		/// </summary>
		private List<HslAxObjectPropertyContainer> axObjectPropertys;
		/// <summary>
		/// Indexes of the objects whose properties are shown, taken from the manager or, when the
		/// manager returns null, from the combo's single choice.
		/// </summary>
		private IList<int> selectedIndexs;
		private Combo shapeCombo;
		private AttributeGrid attributeGrid;
		/// <summary>
		/// Raised while the error box is open in attributeGrid_PropertyChanged, so that grid
		/// changes arriving meanwhile are ignored.
		/// </summary>
		private bool isEventLock;
		private bool disposed;
		/// <summary>
		/// Combo position the user picked, kept across refreshes; -1 means UpdateCombo should take
		/// the manager's single selection instead.
		/// </summary>
		private int comboSelectIndex = -1;
		public AttributePropertyWS()
			: base(HslApp.ControlEngine)
		{
			base.Initialized += OnInitialized;
		}
		/// <summary>
		/// Disposes each cached container before dropping the list; repeated calls return at once.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}
			if (disposing)
			{
				if (axObjectPropertys != null)
				{
					foreach (HslAxObjectPropertyContainer axObjectProperty in axObjectPropertys)
					{
						axObjectProperty.Dispose();
					}
					axObjectPropertys.Clear();
					axObjectPropertys = null;
				}
				axObjectManager = null;
			}
			base.Dispose(disposing);
			disposed = true;
		}
		/// <summary>
		/// Skips all work while the panel is hidden, when there is no frame or frame window, or
		/// while the window holds its update lock. The flag checks are independent, so a flag
		/// containing 8 both refills the cache and forgets the user's combo choice.
		/// </summary>
		public override void Update(int flag)
		{
			if (base.Visibility != AttrType.Visibility.Visible)
			{
				return;
			}
			Hsl.HslFrame current = HslApp.Instance.Current;
			if (current == null)
			{
				return;
			}
			if (current.FrameWindow == null)
			{
				return;
			}
			if (current.FrameWindow.IsUpdateLock)
			{
				return;
			}
			// Re-enables both controls first, so a disable from an earlier call is undone whenever
			// the layout check below passes.
			shapeCombo.IsEnabled = true;
			attributeGrid.IsEnabled = true;
			if (HslUpdaterFlag.IsContain(flag, 8) || HslUpdaterFlag.IsContain(flag, 2) || HslUpdaterFlag.IsContain(flag, 64) || HslUpdaterFlag.IsContain(flag, 32) || HslUpdaterFlag.IsContain(flag, 2048))
			{
				ResetObjectProperty();
			}
			if (flag == 1)
			{
				comboSelectIndex = -1;
			}
			if (HslUpdaterFlag.IsContain(flag, 8) || HslUpdaterFlag.IsContain(flag, 64) || HslUpdaterFlag.IsContain(flag, 32))
			{
				comboSelectIndex = -1;
			}
			if (current != null && current.IsLoaded && current.LayoutManager != null)
			{
				// Only layout types 1, 3, 4, 5, 6 and 8 allow editing; any other type disables
				// both controls and returns before the combo and grid are rebuilt, so they keep
				// their earlier content.
				int activeLayoutType = current.LayoutManager.GetActiveLayoutType();
				if (activeLayoutType != 1 && activeLayoutType != 3 && activeLayoutType != 4 && activeLayoutType != 5 && activeLayoutType != 6 && activeLayoutType != 8)
				{
					shapeCombo.IsEnabled = false;
					attributeGrid.IsEnabled = false;
					return;
				}
			}
			UpdateCombo();
			UpdateAttribute();
		}
		/// <summary>
		/// Finds the grid and combo by name and wires their events, then fills the cache before the
		/// combo and grid, because UpdateCombo and UpdateAttribute both read axObjectPropertys.
		/// </summary>
		private void OnInitialized(object sender, System.EventArgs e)
		{
			InitObjectManager();
			attributeGrid = Find("IDC_Attribute", true) as AttributeGrid;
			shapeCombo = Find("IDC_Combo", true) as Combo;
			shapeCombo.Commanding += shapeCombo_Commanding;
			attributeGrid.DlgRunnerClicked += attributeGrid_DlgRunnerClicked;
			attributeGrid.PropertyChanged += attributeGrid_PropertyChanged;
			attributeGrid.KeyDown += attributeGrid_KeyDown;
			attributeGrid.IsGroup = false;
			attributeGrid.Sort = true;
			ResetObjectProperty();
			UpdateCombo();
			UpdateAttribute();
		}
		/// <summary>
		/// Acts only on Delete over a picture row: it applies an empty picture to that property of
		/// every selected object, then shows one error for any failure or refreshes the grid.
		/// </summary>
		private void attributeGrid_KeyDown(object sender, KeyEventArgs e)
		{
			AttrItem attrItem = sender as AttrItem;
			if (attrItem.DataType != ItemType.ITEM_TYPE_DLGBTN)
			{
				return;
			}
			HslAxAttrItem axAttrItem = attrItem.Tag as HslAxAttrItem;
			if (axAttrItem == null)
			{
				return;
			}
			if (selectedIndexs.Count == 0)
			{
				return;
			}
			switch (axAttrItem.GetItemType())
			{
			default:
				return;
			case HslAxAttrItemType.eAXI_PICTURE:
				break;
			}
			Key realKey = e.GetRealKey();
			if (realKey == Key.Delete)
			{
				HslAxObjectPropertyContainer firstContainer = axObjectPropertys[selectedIndexs[0]];
				if (firstContainer == null)
				{
					return;
				}
				bool applyFailed = false;
				// A missing property on any object stops the loop, and the objects handled before
				// it keep the change.
				foreach (int selectedIndex in selectedIndexs)
				{
					HslAxObjectPropertyContainer container = axObjectPropertys[selectedIndex];
					if (firstContainer == null)
					{
						break;
					}
					HslAxAttrItem property = container.GetProperty(attrItem.Caption);
					if (property == null)
					{
						break;
					}
					if (property.ApplyPicture(""))
					{
						if (!container.SetProperty(property))
						{
							applyFailed = true;
						}
					}
					else
					{
						applyFailed = true;
					}
				}
				if (applyFailed)
				{
					ShowErrorMessage("IDS_ATTRIBUTE_PICTURE_ERROR");
				}
				else
				{
					UpdateAttribute();
				}
			}
		}
		/// <summary>
		/// When the selection is -1 the grid is only refreshed. Otherwise the pick is remembered
		/// for later UpdateCombo calls, and the manager selects that shape before UpdateAttribute
		/// reads the selected indexes.
		/// </summary>
		private void shapeCombo_Commanding(object sender, EventArgs e)
		{
			if (shapeCombo.SelectedIndex != -1)
			{
				comboSelectIndex = shapeCombo.SelectedIndex;
				axObjectManager.SelectShape(shapeCombo.SelectedIndex);
			}
			UpdateAttribute();
		}
		/// <summary>
		/// Picture rows open a file dialog and font rows open a font chooser; rows of any other
		/// type are ignored.
		/// </summary>
		private void attributeGrid_DlgRunnerClicked(object sender, RoutedEventArgs e)
		{
			AttrItem attrItem = sender as AttrItem;
			if (attrItem.DataType != ItemType.ITEM_TYPE_DLGBTN)
			{
				return;
			}
			HslAxAttrItem axAttrItem = attrItem.Tag as HslAxAttrItem;
			if (axAttrItem == null)
			{
				return;
			}
			if (selectedIndexs.Count == 0)
			{
				return;
			}
			switch (axAttrItem.GetItemType())
			{
			default:
				return;
			case HslAxAttrItemType.eAXI_PICTURE:
			{
				HslAxObjectPropertyContainer firstContainer = axObjectPropertys[selectedIndexs[0]];
				if (firstContainer == null)
				{
					return;
				}
				HslFileDialogManager.HslFileDialogInfo outFiles;
				if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.AxImage, "", out outFiles, false, false) && outFiles == null)
				{
					return;
				}
				// No object is changed when the dialog returns no file name.
				if (string.IsNullOrEmpty(outFiles.FileName))
				{
					return;
				}
				bool applyFailed = false;
				// Each failure sets a single flag, so at most one error box appears after every
				// selected object has been tried.
				foreach (int selectedIndex in selectedIndexs)
				{
					HslAxObjectPropertyContainer container = axObjectPropertys[selectedIndex];
					if (firstContainer == null)
					{
						break;
					}
					HslAxAttrItem property = container.GetProperty(attrItem.Caption);
					if (property == null)
					{
						break;
					}
					if (property.ApplyPicture(outFiles.FileName))
					{
						if (!container.SetProperty(property))
						{
							applyFailed = true;
						}
					}
					else
					{
						applyFailed = true;
					}
				}
				if (applyFailed)
				{
					ShowErrorMessage("IDS_ATTRIBUTE_PICTURE_ERROR");
				}
				else
				{
					UpdateAttribute();
				}
				break;
			}
			case HslAxAttrItemType.eAXI_FONT:
			{
				HslAxObjectPropertyContainer firstContainer = axObjectPropertys[selectedIndexs[0]];
				if (firstContainer == null)
				{
					return;
				}
				// The chooser runs on the clicked row's own item, parented to the frame window.
				// Its font is then copied to the same-named property of each selected object, with
				// one warning for each object whose write fails.
				if (axAttrItem.ApplyChooseFont(HslApp.Instance.Current.FrameWindow.GetWindowHandle(true)))
				{
					HslFontDesc fontDesc = axAttrItem.GetFontDesc();
					if (fontDesc != null)
					{
						foreach (int selectedIndex in selectedIndexs)
						{
							HslAxObjectPropertyContainer container = axObjectPropertys[selectedIndex];
							if (firstContainer == null)
							{
								break;
							}
							HslAxAttrItem property = container.GetProperty(attrItem.Caption);
							if (property == null)
							{
								break;
							}
							property.SetFont(fontDesc);
							if (!container.SetProperty(property))
							{
								ShowErrorMessage("IDS_AX_PUT_PROPERTY_WARNING");
							}
						}
						// The font description is disposed only after every selected object has
						// received it.
						fontDesc.Dispose();
						fontDesc = null;
					}
					UpdateAttribute();
					break;
				}
				// Reached when ApplyChooseFont returns false; no object is changed.
				ShowErrorMessage("IDS_AX_PUT_PROPERTY_WARNING");
				break;
			}
			}
		}
		/// <summary>
		/// Writes the edited row into the same-named property of every selected object. For each
		/// object it saves the old value in obj, sets the new one and calls SetProperty. On failure
		/// it shows the error and puts the old value back into the property object, without a
		/// second SetProperty.
		/// </summary>
		private void attributeGrid_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (isEventLock)
			{
				return;
			}
			if (shapeCombo == null)
			{
				return;
			}
			AttrItem attrItem = sender as AttrItem;
			if (attrItem == null)
			{
				return;
			}
			foreach (int selectedIndex in selectedIndexs)
			{
				HslAxObjectPropertyContainer hslAxObjectPropertyContainer = axObjectPropertys[selectedIndex];
				if (hslAxObjectPropertyContainer == null)
				{
					break;
				}
				string caption = attrItem.Caption;
				string oldName = HslApp.StringManager.GetString("IDS_AX_NAME_PROPERTY_CAPTION");
				// When the edited row is the name row, the combo entry is relabelled after the
				// write.
				bool isNameCaption = false;
				if (oldName == caption)
				{
					isNameCaption = true;
				}
				HslAxAttrItem property = hslAxObjectPropertyContainer.GetProperty(caption);
				if (property == null)
				{
					break;
				}
				object obj = null;
				switch (attrItem.DataType)
				{
				case ItemType.ITEM_TYPE_INTEGER:
				{
					int number = property.GetNumber();
					obj = number;
					// Integer rows may carry text or an int; text that fails to parse leaves the
					// value as it was, but SetProperty still runs.
					if (attrItem.Data is string)
					{
						int result = 0;
						if (int.TryParse(attrItem.Data as string, out result))
						{
							property.SetNumber(result);
						}
					}
					else if (attrItem.Data is int)
					{
						property.SetNumber((int)attrItem.Data);
					}
					break;
				}
				case ItemType.ITEM_TYPE_FLOAT:
				{
					double number = property.GetFloat();
					obj = number;
					if (attrItem.Data is string)
					{
						double result = 0.0;
						if (double.TryParse(attrItem.Data as string, out result))
						{
							property.SetFloat(result);
						}
					}
					else if (attrItem.Data is double)
					{
						property.SetFloat((double)attrItem.Data);
					}
					break;
				}
				case ItemType.ITEM_TYPE_COMBO:
				{
					int num = property.GetEnum();
					obj = num;
					if (attrItem.Data is ComboData)
					{
						ComboData comboData = attrItem.Data as ComboData;
						// The entry's Tag holds the enum value stored by MakeAttrItem; with no
						// entry at the selected index, the handler returns without refreshing the
						// grid.
						Data at = comboData.DataSource.GetAt(comboData.SelectedIndex);
						if (at != null)
						{
							property.SetEnum((int)at.Tag);
							break;
						}
						return;
					}
					break;
				}
				case ItemType.ITEM_TYPE_COMBOBOOL:
				{
					bool boolValue = property.GetBool();
					obj = boolValue;
					// Data is the 0 or 1 written by MakeAttrItem, and any non-zero value counts as
					// true.
					property.SetBool((int)attrItem.Data != 0);
					break;
				}
				case ItemType.ITEM_TYPE_STRING:
				{
					string text = property.GetText();
					obj = text;
					property.SetText(attrItem.Data as string);
					break;
				}
				case ItemType.ITEM_TYPE_COLOR:
				{
					System.Windows.Media.Color color = (System.Windows.Media.Color)property.GetColor();
					obj = color;
					property.SetColor((System.Windows.Media.Color)attrItem.Data);
					break;
				}
				}
				if (!hslAxObjectPropertyContainer.SetProperty(property))
				{
					isEventLock = true;
					ShowErrorMessage("IDS_AX_PUT_PROPERTY_WARNING");
					isEventLock = false;
					if (obj != null)
					{
						switch (attrItem.DataType)
						{
						case ItemType.ITEM_TYPE_INTEGER:
							property.SetNumber((int)obj);
							break;
						case ItemType.ITEM_TYPE_FLOAT:
							property.SetFloat((double)obj);
							break;
						case ItemType.ITEM_TYPE_COMBO:
							property.SetEnum((int)obj);
							break;
						case ItemType.ITEM_TYPE_COMBOBOOL:
							property.SetBool((bool)obj);
							break;
						case ItemType.ITEM_TYPE_STRING:
							property.SetText((string)obj);
							break;
						case ItemType.ITEM_TYPE_COLOR:
							property.SetColor((System.Windows.Media.Color)obj);
							break;
						}
					}
				}
				if (isNameCaption)
				{
					Data selectedItem = shapeCombo.GetSelectedItem();
					if (selectedItem != null)
					{
						selectedItem.Caption = MakeItemName(hslAxObjectPropertyContainer);
					}
				}
			}
			// The grid is rebuilt once, after all objects are processed, so it shows the values
			// the objects now hold.
			UpdateAttribute();
		}
		/// <summary>
		/// Fills the cache only when it is empty and, unlike GetAxObjectManager, ignores the layout
		/// type.
		/// </summary>
		private void InitObjectManager()
		{
			if (axObjectManager != null)
			{
				return;
			}
			HslMarker marker = HslApp.Instance.Current.GetMarker();
			if (marker != null)
			{
				axObjectManager = marker.GetAxObjectManager();
			}
		}
		/// <summary>
		/// Returns the cached manager if there is one. Otherwise it asks the marker only when a
		/// layout manager exists and its active type is not 0, and caches whatever comes back.
		/// </summary>
		private HslAxObjectManagerProxy GetAxObjectManager()
		{
			if (axObjectManager != null)
			{
				return axObjectManager;
			}
			if (HslApp.Instance.Current.LayoutManager == null || HslApp.Instance.Current.LayoutManager.GetActiveLayoutType() == 0)
			{
				return null;
			}
			HslMarker marker = HslApp.Instance.Current.GetMarker();
			if (marker != null)
			{
				axObjectManager = marker.GetAxObjectManager();
			}
			return axObjectManager;
		}
		/// <summary>
		/// Disposes and clears every cached container, then asks the manager for one container per
		/// index from 0 to GetCount()-1; with no manager the cache stays empty.
		/// </summary>
		private void ResetObjectProperty()
		{
			if (axObjectPropertys == null)
			{
				axObjectPropertys = new List<HslAxObjectPropertyContainer>();
			}
			else
			{
				foreach (HslAxObjectPropertyContainer axObjectProperty in axObjectPropertys)
				{
					axObjectProperty.Dispose();
				}
			}
			axObjectPropertys.Clear();
			if (GetAxObjectManager() == null)
			{
				return;
			}
			int count = axObjectManager.GetCount();
			for (int i = 0; i < count; i++)
			{
				HslAxObjectPropertyContainer property = GetAxObjectManager().GetProperty(i);
				axObjectPropertys.Add(property);
			}
		}
		/// <summary>
		/// Lists object names in cache order, so combo positions match axObjectPropertys positions.
		/// With two or more selected objects, the combo stays empty and unselected and the
		/// remembered pick is cleared.
		/// </summary>
		private void UpdateCombo()
		{
			shapeCombo.RemoveAll();
			if (GetAxObjectManager() == null)
			{
				return;
			}
			if (GetAxObjectManager().GetSelectedCount() < 2)
			{
				foreach (HslAxObjectPropertyContainer axObjectProperty in axObjectPropertys)
				{
					string name = MakeItemName(axObjectProperty);
					InsertItem(name);
				}
				// With no remembered pick, a single manager selection becomes the pick; for
				// example, a selection of [3] sets comboSelectIndex to 3. Any other selection
				// leaves -1, so the combo shows nothing selected.
				if (comboSelectIndex == -1)
				{
					selectedIndexs = GetAxObjectManager().GetSelectedIndexs();
					if (selectedIndexs != null && selectedIndexs.Count == 1)
					{
						comboSelectIndex = selectedIndexs[0];
					}
				}
				shapeCombo.SelectedIndex = comboSelectIndex;
			}
			else
			{
				shapeCombo.SelectedIndex = -1;
				comboSelectIndex = -1;
			}
		}
		private void InsertItem(string name)
		{
			Data item = new Data(name, null, null);
			shapeCombo.AddItem(item);
		}
		/// <summary>
		/// Returns oldName when one is given and otherwise the container's GetAttrName; the empty
		/// prefix does not change the result.
		/// </summary>
		private string MakeItemName(HslAxObjectPropertyContainer objectProperty, string oldName = null)
		{
			string text = string.Empty;
			if (oldName != null)
			{
				text = $"{text}{oldName}";
			}
			else
			{
				text = $"{text}{objectProperty.GetAttrName()}";
			}
			return text;
		}
		/// <summary>
		/// Clears the grid and shows the properties the selected objects share. The first object
		/// seeds commonItems, and each later object removes the captions it lacks and marks rows
		/// don't-care when type or value differ. For example, A {Width 10, Color red} with B {Width
		/// 20} keeps Width, marks it don't-care, and drops Color.
		/// </summary>
		private void UpdateAttribute()
		{
			attributeGrid.Clear();
			if (GetAxObjectManager() == null)
			{
				return;
			}
			selectedIndexs = GetAxObjectManager().GetSelectedIndexs();
			// A null selection from the manager falls back to the combo's choice; with neither,
			// the grid stays empty.
			if (selectedIndexs == null)
			{
				if (shapeCombo.SelectedIndex != -1)
				{
					selectedIndexs = new List<int>();
					selectedIndexs.Add(shapeCombo.SelectedIndex);
				}
				else
				{
					return;
				}
			}
			string nameCaption = HslApp.StringManager.GetString("IDS_AX_NAME_PROPERTY_CAPTION");
			List<AttrItem> commonItems = new List<AttrItem>();
			List<AttrItem> missingItems = new List<AttrItem>();
			bool isFirstObject = true;
			foreach (int selectedIndex in selectedIndexs)
			{
				// A null container stops the scan, and the rows built so far are still shown.
				HslAxObjectPropertyContainer hslAxObjectPropertyContainer = axObjectPropertys[selectedIndex];
				if (hslAxObjectPropertyContainer == null)
				{
					break;
				}
				int count = hslAxObjectPropertyContainer.GetCount();
				if (isFirstObject)
				{
					for (int i = 0; i < count; i++)
					{
						HslAxAttrItem property = hslAxObjectPropertyContainer.GetProperty(i);
						if (property == null)
						{
							continue;
						}
						AttrItem attrItem = new AttrItem();
						if (MakeAttrItem(property.GetName(), attrItem, property))
						{
							commonItems.Add(attrItem);
						}
					}
					isFirstObject = false;
					continue;
				}
				List<AttrItem> objectItems = new List<AttrItem>();
				for (int j = 0; j < count; j++)
				{
					HslAxAttrItem property = hslAxObjectPropertyContainer.GetProperty(j);
					if (property != null)
					{
						AttrItem attrItem = new AttrItem();
						if (MakeAttrItem(property.GetName(), attrItem, property))
						{
							objectItems.Add(attrItem);
						}
					}
				}
				foreach (AttrItem item in commonItems)
				{
					bool matched = false;
					// The name and "MouseIcon" rows are never compared and are always dropped when
					// more than one object is selected, since matched stays false for them.
					if (item.Caption != nameCaption && item.Caption != "MouseIcon")
					{
						foreach (AttrItem otherItem in objectItems)
						{
							if (!(item.Caption == otherItem.Caption))
							{
								continue;
							}
							// A row already marked don't-care skips further comparison but still
							// counts as matched.
							if (!item.IsDontCare && item != null)
							{
								// A type mismatch marks the row don't-care without comparing
								// values.
								if (item.DataType != otherItem.DataType)
								{
									item.IsDontCare = true;
									break;
								}
								switch (item.DataType)
								{
								case ItemType.ITEM_TYPE_INTEGER:
									if (item.Data != null && (int)item.Data != (int)otherItem.Data)
									{
										item.IsDontCare = true;
									}
									break;
								case ItemType.ITEM_TYPE_FLOAT:
									if (item.Data != null && (double)item.Data != (double)otherItem.Data)
									{
										item.IsDontCare = true;
									}
									break;
								case ItemType.ITEM_TYPE_COMBO:
								{
									// Enum rows compare selected positions rather than values, so
									// two different option lists at the same position count as
									// equal.
									ComboData comboData = item.Data as ComboData;
									ComboData otherComboData = otherItem.Data as ComboData;
									if (comboData != null && otherComboData != null && comboData.SelectedIndex != otherComboData.SelectedIndex)
									{
										item.IsDontCare = true;
									}
									break;
								}
								case ItemType.ITEM_TYPE_COMBOBOOL:
									if (item.Data != null && (int)item.Data != (int)otherItem.Data)
									{
										item.IsDontCare = true;
									}
									break;
								case ItemType.ITEM_TYPE_STRING:
									if (item.Data != null && (string)item.Data != (string)otherItem.Data)
									{
										item.IsDontCare = true;
									}
									break;
								case ItemType.ITEM_TYPE_COLOR:
									if (item.Data != null && (System.Windows.Media.Color)item.Data != (System.Windows.Media.Color)otherItem.Data)
									{
										item.IsDontCare = true;
									}
									break;
								case ItemType.ITEM_TYPE_DLGBTN:
								{
									UserData userData = item.Data as UserData;
									UserData otherUserData = otherItem.Data as UserData;
									if (userData != null && otherUserData != null && userData.Text != otherUserData.Text)
									{
										item.IsDontCare = true;
									}
									break;
								}
								}
							}
							matched = true;
							break;
						}
					}
					// Captions missing from this object are collected and removed once the loop
					// ends. missingItems is never cleared between objects, which is harmless because
					// Remove ignores items no longer present.
					if (!matched)
					{
						missingItems.Add(item);
					}
				}
				objectItems.Clear();
				objectItems = null;
				foreach (AttrItem missingItem in missingItems)
				{
					commonItems.Remove(missingItem);
				}
			}
			missingItems.Clear();
			missingItems = null;
			foreach (AttrItem item in commonItems)
			{
				attributeGrid.AddItem(item);
			}
			commonItems.Clear();
			commonItems = null;
		}
		/// <summary>
		/// Fills attrItem according to the property's type and stores the property itself in Tag,
		/// where the event handlers find it. IsEventLock is raised during the fill and cleared
		/// before returning. It always returns true; a type not handled here leaves DataType and
		/// Data unset but still gets a caption.
		/// </summary>
		private bool MakeAttrItem(string attrName, AttrItem attrItem, HslAxAttrItem shapeAttrItem)
		{
			attrItem.IsEventLock = true;
			switch (shapeAttrItem.GetItemType())
			{
			case HslAxAttrItemType.eAXI_NUMBER:
				attrItem.DataType = ItemType.ITEM_TYPE_INTEGER;
				attrItem.Data = shapeAttrItem.GetNumber();
				attrItem.Tag = shapeAttrItem;
				break;
			case HslAxAttrItemType.eAXI_FLOAT:
				attrItem.DataType = ItemType.ITEM_TYPE_FLOAT;
				attrItem.Data = shapeAttrItem.GetFloat();
				attrItem.Tag = shapeAttrItem;
				break;
			case HslAxAttrItemType.eAXI_BOOL:
				attrItem.DataType = ItemType.ITEM_TYPE_COMBOBOOL;
				attrItem.Data = ((!shapeAttrItem.GetBool()) ? 0 : 1);
				attrItem.Tag = shapeAttrItem;
				break;
			case HslAxAttrItemType.eAXI_STRING:
				attrItem.DataType = ItemType.ITEM_TYPE_STRING;
				attrItem.Data = shapeAttrItem.GetText();
				attrItem.Tag = shapeAttrItem;
				break;
			// Builds one combo entry per option, tagged with its value. The selected position is
			// the last option whose value equals the current one, or -1 when none matches.
			case HslAxAttrItemType.eAXI_ENUM:
			{
				attrItem.DataType = ItemType.ITEM_TYPE_COMBO;
				int @enum = shapeAttrItem.GetEnum();
				DataSource dataSource = new DataSource(HslApp.ControlEngine);
				int enumCount = shapeAttrItem.GetEnumCount();
				int selectedIndex = -1;
				for (int i = 0; i < enumCount; i++)
				{
					string enumString = shapeAttrItem.GetEnumString(i);
					int enumValue = shapeAttrItem.GetEnumValue(i);
					dataSource.Add(new Data(enumString, null, enumValue));
					if (@enum == enumValue)
					{
						selectedIndex = i;
					}
				}
				attrItem.Data = new ComboData(dataSource, selectedIndex);
				attrItem.Tag = shapeAttrItem;
				break;
			}
			case HslAxAttrItemType.eAXI_COLOR:
				attrItem.DataType = ItemType.ITEM_TYPE_COLOR;
				attrItem.Data = shapeAttrItem.GetColor();
				attrItem.Tag = shapeAttrItem;
				break;
			// Font and picture rows become dialog buttons whose text is the font name or the
			// picture text, and UpdateAttribute compares that text across objects.
			case HslAxAttrItemType.eAXI_FONT:
			{
				attrItem.DataType = ItemType.ITEM_TYPE_DLGBTN;
				UserData userData = new UserData(shapeAttrItem.GetFontName());
				attrItem.Data = userData;
				attrItem.Tag = shapeAttrItem;
				break;
			}
			case HslAxAttrItemType.eAXI_PICTURE:
			{
				attrItem.DataType = ItemType.ITEM_TYPE_DLGBTN;
				UserData userData = new UserData(shapeAttrItem.GetPictureText());
				attrItem.Data = userData;
				attrItem.Tag = shapeAttrItem;
				break;
			}
			}
			attrItem.Caption = attrName;
			attrItem.IsEventLock = false;
			return true;
		}
		/// <summary>
		/// Shows the string for resID in an OK-only error box whose title is the app name.
		/// </summary>
		private void ShowErrorMessage(string resID)
		{
			string caption = HslApp.StringManager.GetString(resID);
			Hnc.Controls.MessageBox.Show(HslApp.ControlEngine, caption, HslApp.ControlEngine.StringManager.AppName, Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Error);
		}
	}
}
