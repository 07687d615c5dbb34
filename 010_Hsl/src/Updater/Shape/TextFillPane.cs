/*
 * Refreshes the text fill, outline and text effect controls from the current frame's UI helper.
 * Nearly every method first resolves HslApp.Instance.Current and its UI helper, and bails out with
 * -1, null or no change when either is missing. Many classes only set the inherited isTextTab flag
 * in their constructor, which points a shared shape-brush or effect base at the text properties.
 * The hatch and image brush updaters walk nested parameter sets and copy their values into child
 * widgets found by name, with ratios shown multiplied by 100. Each nested set is disposed once it
 * has been read, and the outer set is passed to SetRecentBrush.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using HncParameterSetModule;
using Hnc.Office.Util;
using HslAppModule;

namespace Hsl.Updater.Shape
{
	//图片填充对话框

	class TextFillPictureDlgUpdater : HslUpdater
	{
		public TextFillPictureDlgUpdater() : base()
		{

		}


	}

	//无填充

	class TextFillEmptyUpdater : HslCheckableUpdater
	{
		public TextFillEmptyUpdater() : base()
		{

		}


	}


	//纯色填充
	class TextFillSolidBrushUpdater : SolidBrushUpdater
	{
		/// <summary>
		/// Sets the inherited isTextTab flag before any update runs.
		/// </summary>
		public TextFillSolidBrushUpdater() : base()
		{
			isTextTab = true;
		}

		/// <summary>
		/// Returns null when no frame or UI helper is current; otherwise it returns the helper's
		/// text brush set.
		/// </summary>
		protected override HncParameterSet GetParameterSet()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return null;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return null;
			}
			var ps = uiHelper.GetTextBrushSet(false);
			return ps;
		}
	}

	/// <summary>
	/// Shows the transparency held in nested set 40963 of the text fill as a number.
	/// </summary>
	class TextFillColorTransparencyUpdater : HslNumberEditableUpdater
	{
		/// <summary>
		/// Fetches the text fill set, takes its nested set 40963, and writes float item 40961 times
		/// 100 into the widget. For example, a stored 0.25 shows as 25. Both sets are disposed
		/// before the method returns.
		/// </summary>
		protected override void OnUpdate(Widget widget, int flag)
		{
			if (widget == null)
				return;

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return;
			}

			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return;
			}

			var ps = uiHelper.GetParameterSet(ParameterType.PT_ID_TEXT_FILL, -1, -1);
			if (ps == null)
				return;

			HncParameterSet paramBackCol = null;
			if (ps.ItemExist(40963))
			{
				paramBackCol = ps.GetItemSet(40963);
			}

			// A missing nested set leaves nothing to show, but the outer set is still disposed
			// first.
			if (paramBackCol == null)
			{
				ps.Dispose();
				ps = null;
				return;
			}

			// 透明度

			if (widget is INumberEditable)
			{
				// This defaults to 0 when item 40961 is absent, so the widget is set to 0 rather
				// than keeping its old value.
				float transValue = 0.0f;
				if (paramBackCol.ItemExist(40961))
				{
					transValue = paramBackCol.GetFloat(40961) * 100;
				}
				INumberEditable tranctrl = widget as INumberEditable;
				if (tranctrl != null)
					tranctrl.Value = System.Convert.ToDouble(transValue);
			}

			if (paramBackCol != null)
			{
				paramBackCol.Dispose();
				paramBackCol = null;
			}

			ps.Dispose();
			ps = null;
		}
	}

	//渐变填充
	class TextFillGradationLinearUpdater : FillGradationLinearUpdater
	{
		/// <summary>
		/// Returns 0 when no frame or helper is current; otherwise it returns the helper's text
		/// gradient group type.
		/// </summary>
		protected override int GetGradientGroupType()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return 0;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return 0;
			}
			return uiHelper.GetTextGradientGroupType(false);
		}
	}

	//渐变填充
	class TextFillGradationListUpdater : FillGradationListUpdater
	{
		/// <summary>
		/// Reports the selected gradient only when it belongs to the group that the id maps to. The
		/// helper returns a pair whose Value true means group 0 and false means group 1, and whose
		/// Key is the style index. For example, Value true and Key 3 with an id in group 0 gives 3;
		/// the same pair with an id in group 1 gives -1.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			if (id == null)
			{
				return -1;
			}

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return -1;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return -1;
			}
			var v = uiHelper.GetGradientBrushIndex(ParameterType.PT_ID_TEXT_FILL_GRADATION);
			int isSystem = (v.Value == true ? 0 : 1);
			int styleIdx = (int)v.Key;
			int group = OnGetGroupIndex(id);
			if (isSystem == group)
			{
				return styleIdx;
			}
			return -1;
		}
	}

	//渐变填充配置
	class TextFillGradationOptionDlgUpdater : HslUpdater
	{
		public TextFillGradationOptionDlgUpdater() : base()
		{
		}
	}

	//渐变变色
	class TextFillGradientBrushUpdater : GradientBrushUpdater
	{
		public TextFillGradientBrushUpdater() : base()
		{
			isTextTab = true;
		}

		/// <summary>
		/// Returns the text fill set only when it holds item 40964. Otherwise any fetched set is
		/// disposed and null is returned, so the base never sees a set without that item.
		/// </summary>
		protected override HncParameterSet GetParameterSet()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return null;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return null;
			}
			HncParameterSet ps = uiHelper.GetParameterSet(ParameterType.PT_ID_TEXT_FILL, -1, -1);
			if (ps == null)
			{
				return null;
			}
			if (!ps.ItemExist(40964))
			{
				ps.Dispose();
				return null;
			}
			return ps;
		}
	}

	//渐变变色（角度）
	class TextFillGradientBrushAngleUpdater : GradientBrushAngleUpdater
	{
		public TextFillGradientBrushAngleUpdater() : base()
		{
			isTextTab = true;
		}

		/// <summary>
		/// Uses the same lookup and disposal rule as TextFillGradientBrushUpdater.GetParameterSet,
		/// but feeds the angle base.
		/// </summary>
		protected override HncParameterSet GetParameterSet()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return null;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return null;
			}
			var ps = uiHelper.GetParameterSet(ParameterType.PT_ID_TEXT_FILL, -1, -1);
			if (ps == null)
			{
				return null;
			}
			if (!ps.ItemExist(40964))
			{
				ps.Dispose();
				return null;
			}
			return ps;
		}
	}

	//纹理图片选择
	class TextFillTextureListUpdater : FillTextureListUpdater
	{
		public TextFillTextureListUpdater() : base()
		{
		}
	}

	//纹理图片配置
	class TextFillTextureOptionDlgUpdater : HslUpdater
	{
		public TextFillTextureOptionDlgUpdater() : base()
		{
		}
	}

	//图案选择
	class TextFillHatchListUpdater : FillHatchListUpdater
	{
		/// <summary>
		/// The id is ignored: the helper's text hatch index alone decides the selection, and -1 is
		/// returned without a frame or helper.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return -1;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return -1;
			}
			return uiHelper.GetTextHatchBrushIndex();
		}
	}

	//图案变色
	class HatchBrushUpdater : BrushUpdater
	{
		/// <summary>
		/// Picks the source set by isTextTab: the helper's text fill set, or the overridable
		/// GetParameterSet otherwise. It then fills the pattern editor from nested set 40965,
		/// covering the style button, the foreground and background colours, and their alpha
		/// controls.
		/// </summary>
		protected override void OnUpdate(Widget widget, int flag)
		{
			if (widget == null)
				return;

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return;
			}
			HncParameterSet ps = null;
			if (isTextTab)
			{
				ps = uiHelper.GetParameterSet(ParameterType.PT_ID_TEXT_FILL, -1, -1);
			}
			else
			{
				ps = this.GetParameterSet();
			}
			if (ps == null)
			{
				return;
			}

			// The early exits dispose ps only when it is the text fill fetched above; the base
			// GetParameterSet hands out the property cache's own set. The normal path hands ps to
			// SetRecentBrush.
			if (!ps.ItemExist(40965))
			{
				if (isTextTab)
					ps.Dispose();
				ps = null;
				return;
			}
			var paramHatch = ps.GetItemSet(40965);
			if (paramHatch == null)
			{
				if (isTextTab)
					ps.Dispose();
				ps = null;
				return;
			}

			// 图案样式
			var cmbHatchStyle = (widget.Find("IDC_HatchStyleButton", true) as Button);
			// Without the style button nothing in the editor is updated, and only the sets opened
			// so far are released.
			if (cmbHatchStyle == null)
			{
				paramHatch.Dispose();
				paramHatch = null;
				if (isTextTab)
					ps.Dispose();
				ps = null;
				return;
			}

			// 前景色
			var foreColorBtn = (widget.Find("IDC_ForegroundColorButton", true) as ColorButton);
			// This stays null when item 40962 is missing, so the button is given null instead of
			// keeping a previous colour.
			ColorInfo colorinfo = null;
			if (foreColorBtn != null)
			{
				if (paramHatch.ItemExist(40962))
				{
					var param = paramHatch.GetItemSet(40962);

					colorinfo = ParameterSetUtil.ToColorInfo(param);

					// Attaches the helper's current colour scheme to the colour, or null when the
					// helper returns no scheme set.
					if (colorinfo != null)
					{
						var ps1 = uiHelper.GetParameterSet(ParameterType.PT_ID_COLORSCHEME, -1, -1);

						ColorScheme cs = null;
						if (ps1 != null)
						{
							cs = ParameterSetUtil.ToColorScheme(ps1);
							ps1.Dispose();
							ps1 = null;
						}

						colorinfo.ColorSchemeRef = cs;
					}

					param.Dispose();
					param = null;
				}
				foreColorBtn.ColorInfo = colorinfo;
			}

			var foreAlphaSlider = (widget.Find("IDC_ForegroundAlphaSlider", true) as INumberEditable);
			var foreAlphaSpin = (widget.Find("IDC_ForegroundAlphaSpin", true) as INumberEditable);
			// Both alpha controls must exist. The stored float is shown times 100, for example 0.5
			// shows 50. When the item is absent, both controls are marked don't-care.
			if (foreAlphaSlider != null && foreAlphaSpin != null)
			{
				if (paramHatch.ItemExist(40964))
				{
					var forecolorOpacity = paramHatch.GetFloat(40964) * 100;

					foreAlphaSlider.Value = forecolorOpacity;
					foreAlphaSpin.Value = forecolorOpacity;
				}
				else
				{
					foreAlphaSlider.IsDontCare = true;
					foreAlphaSpin.IsDontCare = true;
				}
			}

			// 背景色
			var backColorBtn = (widget.Find("IDC_BackgroundColorButton", true) as ColorButton);
			ColorInfo backcolorinfo = null;
			if (backColorBtn != null)
			{
				// Background colour and alpha repeat the foreground steps, using item 40963 for
				// the colour and item 40965 for the alpha.
				if (paramHatch.ItemExist(40963))
				{
					var param = paramHatch.GetItemSet(40963);
					backcolorinfo = ParameterSetUtil.ToColorInfo(param);

					if (backcolorinfo != null)
					{
						var ps1 = uiHelper.GetParameterSet(ParameterType.PT_ID_COLORSCHEME, -1, -1);

						ColorScheme cs = null;
						if (ps1 != null)
						{
							cs = ParameterSetUtil.ToColorScheme(ps1);
							ps1.Dispose();
							ps1 = null;
						}

						backcolorinfo.ColorSchemeRef = cs;
					}

					param.Dispose();
					param = null;
				}

				backColorBtn.ColorInfo = backcolorinfo;
			}

			var backAlphaSlider = (widget.Find("IDC_BackgroundAlphaSlider", true) as INumberEditable);
			var backAlphaSpin = (widget.Find("IDC_BackgroundAlphaSpin", true) as INumberEditable);
			if (backAlphaSlider != null && backAlphaSpin != null)
			{
				if (paramHatch.ItemExist(40965))
				{
					var backalpha = paramHatch.GetFloat(40965) * 100;

					backAlphaSlider.Value = backalpha;
					backAlphaSpin.Value = backalpha;
				}
				else
				{
					backAlphaSlider.IsDontCare = true;
					backAlphaSpin.IsDontCare = true;
				}
			}

			// This runs only after every control has been updated, and it receives the outer set
			// rather than the nested pattern set.
			SetRecentBrush(ps);

			paramHatch.Dispose();
			paramHatch = null;

			ps = null;

		}
	}

	class TextFillHatchBrushUpdater : HatchBrushUpdater
	{
		public TextFillHatchBrushUpdater() : base()
		{
			isTextTab = true;
		}
	}

	//填充颜色-图案前景色
	//图案变色（前景色）
	class TextHatchForegroundColorListUpdater : HslColorPickerUpdater
	{

		public TextHatchForegroundColorListUpdater()
			: base(HslAppModule.ParameterType.PT_ID_TEXT_FILL_PATTERN_FORECOLOR)
		{

		}
	}

	//填充颜色-图案背景色
	//图案变色（背景色）
	class TextHatchBackgroundColorListUpdater : HslColorPickerUpdater
	{

		public TextHatchBackgroundColorListUpdater()
			: base(HslAppModule.ParameterType.PT_ID_TEXT_FILL_PATTERN_BACKCOLOR)
		{

		}
	}

	//图案配置
	class TextFillHatchOptionDlgUpdater : HslUpdater
	{
		public TextFillHatchOptionDlgUpdater() : base()
		{

		}
	}

	//图片变色
	class ImageBrushUpdater : BrushUpdater
	{
		/// <summary>
		/// Fills the picture-fill editor from nested set 40966 of the fill set. It sets
		/// transparency, rotate-with-shape on the shape tab only, and a tile or stretch layout
		/// chosen by integer item 40966 inside that picture set.
		/// </summary>
		protected override void OnUpdate(Widget widget, int flag)
		{
			if (widget == null)
				return;

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return;
			}
			HncParameterSet ps = null;
			if (isTextTab)
			{
				ps = uiHelper.GetParameterSet(ParameterType.PT_ID_TEXT_FILL, -1, -1);
			}
			else
			{
				ps = this.GetParameterSet();
			}
			if (ps == null)
			{
				return ;
			}

			// As in the pattern editor, only the text fill fetched above is disposed on these
			// exits.
			if (!ps.ItemExist(40966))
			{
				if (isTextTab)
					ps.Dispose();
				ps = null;
				return ;
			}
			var paramPicture = ps.GetItemSet(40966);
			if (paramPicture == null)
			{
				if (isTextTab)
					ps.Dispose();
				ps = null;
				return ;
			}

			// Transparency sits three levels deep (40974, then 40962, then float 40961), and each
			// level is disposed after reading. The controls show 0 when any level is missing.
			float lucent = 0.0f;
			if (paramPicture.ItemExist(40974))
			{
				HncParameterSet param = paramPicture.GetItemSet(40974);
				if (param != null)
				{
					if (param.ItemExist(40962))
					{
						HncParameterSet param1 = param.GetItemSet(40962);
						if (param1 != null)
						{
							if (param1.ItemExist(40961))
							{
								lucent = param1.GetFloat(40961) * 100;
							}

							param1.Dispose();
							param1 = null;
						}
					}
					param.Dispose();
					param = null;
				}
			}

			var alphaSlider = (widget.Find("IDC_ImageAlphaSlider", true) as INumberEditable);
			if (alphaSlider != null)
			{
				alphaSlider.Value = lucent;
			}
			var alphaSpin = (widget.Find("IDC_ImageAlphaSpin", true) as INumberEditable);
			if (alphaSpin != null)
			{
				alphaSpin.Value = lucent;
			}

			// 与形状一起旋转
			if (!isTextTab)
			{
				// On the shape tab only, the check box is enabled just when GetSelectedChartForm
				// returns -1.
				if (paramPicture.ItemExist(40973))
				{
					var chkRotate = (widget.Find("IDC_ImageBrushRotateWithShape", true) as Check);
					if (chkRotate != null)
					{
						int rotatewithshape = paramPicture.GetInt(40973);
						chkRotate.IsChecked = (rotatewithshape == 0 ? false : true);
						chkRotate.IsEnabled = uiHelper.GetSelectedChartForm() == -1;
					}
				}
			}

			// 位图填充方式（平铺/拉伸）
			int bitmapMode = -1;
			// A mode of -1 means the item is absent, so both panels are collapsed and tiling is
			// unchecked. A mode of 1 takes the stretch branch; any other value takes the tile
			// branch.
			if (paramPicture.ItemExist(40966))
			{
				bitmapMode = paramPicture.GetInt(40966);
			}
			var tileCheck = (widget.Find("IDC_ImageBrushTileStyle", true) as Check);
			if (tileCheck != null)
			{
				if (bitmapMode == -1)
				{
					var stretchPanel = (widget.Find("IDC_StretchWidgetSet", true) as Hnc.Controls.Panels.Linear);
					if (stretchPanel != null)
					{
						foreach (var w in stretchPanel.Children)
						{
							w.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
						}
					}

					var tilePanel = (widget.Find("IDC_TileWidgetSet", true) as Hnc.Controls.Panels.Linear);
					if (tilePanel != null)
					{
						foreach (var w in tilePanel.Children)
						{
							w.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
						}
					}

					tileCheck.IsChecked = false;
				}
				// 拉伸模式
				else if (bitmapMode == 1)
				{
					// Stretch mode shows edge items 40961 left, 40962 top, 40963 right and 40964
					// bottom, each times 100. It collapses the tile panel and shows the stretch
					// panel, except on the text tab where the stretch panel is collapsed too.
					tileCheck.IsChecked = false;
					if (paramPicture.ItemExist(40972))
					{
						// 拉伸模式 拉伸填充
						var paramFill = paramPicture.GetItemSet(40972);
						{
							if (paramFill.ItemExist(40961))
							{
								var left = paramFill.GetFloat(40961) * 100;
								var stretchLeft = (widget.Find("IDC_StretchLeft", true) as Spin);
								if (stretchLeft != null)
								{
									stretchLeft.Value = left;
								}
							}

							if (paramFill.ItemExist(40963))
							{
								var right = paramFill.GetFloat(40963) * 100;
								var stretchRight = (widget.Find("IDC_StretchRight", true) as Spin);
								if (stretchRight != null)
								{
									stretchRight.Value = right;
								}
							}

							if (paramFill.ItemExist(40962))
							{
								var top = paramFill.GetFloat(40962) * 100;
								var stretchTop = (widget.Find("IDC_StretchTop", true) as Spin);
								if (stretchTop != null)
								{
									stretchTop.Value = top;
								}
							}

							if (paramFill.ItemExist(40964))
							{
								var bottom = paramFill.GetFloat(40964) * 100;
								var stretchBottom = (widget.Find("IDC_StretchBottom", true) as Spin);
								if (stretchBottom != null)
								{
									stretchBottom.Value = bottom;
								}
							}

							var tilePanel = (widget.Find("IDC_TileWidgetSet", true) as Hnc.Controls.Panels.Linear);
							if (tilePanel != null)
							{
								foreach (var w in tilePanel.Children)
								{
									w.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
								}
							}


							var stretchPanel = (widget.Find("IDC_StretchWidgetSet", true) as Hnc.Controls.Panels.Linear);
							if (stretchPanel != null)
							{
								Hnc.Controls.AttrType.Visibility vv = Hnc.Controls.AttrType.Visibility.Visible;
								if (isTextTab)
								{
									vv = Hnc.Controls.AttrType.Visibility.Collapsed;
								}
								foreach (var w in stretchPanel.Children)
								{
									w.Visibility = vv;
								}
							}

							paramFill.Dispose();
							paramFill = null;
						}
					}
				}
				// 平铺
				else
				{
					tileCheck.IsChecked = true;


					// Checks the alignment button whose index equals item 40971 and unchecks the
					// other eight; for example, 4 checks IDC_TileCenter. The buttons are left as
					// they were when the item is absent.
					int mirror = 0;
					if (paramPicture.ItemExist(40971))
					{
						mirror = paramPicture.GetInt(40971);

						Dictionary<int, string> tileBtnMap = new Dictionary<int, string>()
						{
								{0,"IDC_TileLeftTop"},
								{1,"IDC_TileTop"},
								{2,"IDC_TileRightTop"},
								{3,"IDC_TileLeft"},
								{4,"IDC_TileCenter"},
								{5,"IDC_TileRight"},
								{6,"IDC_TileLeftBottom"},
								{7,"IDC_TileBottom"},
								{8,"IDC_TileRightBottom"}
						};
						for (int i = 0; i < tileBtnMap.Count; i++)
						{
							string name;
							if (tileBtnMap.TryGetValue(i, out name))
							{
								Button btn = widget.Find(name, true) as Button;
								if (btn != null)
								{
									if (mirror == i)
									{
										btn.IsChecked = true;
									}
									else
									{
										btn.IsChecked = false;
									}
								}
							}
						}
					}

					// Offsets are shown as stored, while scales are multiplied by 100, so a scale
					// of 1.5 shows 150.
					float offsetx = 0.0f;
					if (paramPicture.ItemExist(40967))
					{
						offsetx = paramPicture.GetFloat(40967);
						var offsetxSpin = (widget.Find("IDC_TileOffsetX", true) as Spin);
						if (offsetxSpin != null)
						{
							offsetxSpin.Value = offsetx;
						}
					}

					float offsety = 0.0f;
					if (paramPicture.ItemExist(40968))
					{
						offsety = paramPicture.GetFloat(40968);
						var offsetySpin = (widget.Find("IDC_TileOffsetY", true) as Spin);
						if (offsetySpin != null)
						{
							offsetySpin.Value = offsety;
						}
					}

					float scalex = 0.0f;
					if (paramPicture.ItemExist(40969))
					{
						scalex = paramPicture.GetFloat(40969);
						var scalexSpin = (widget.Find("IDC_TileScaleX", true) as Spin);
						if (scalexSpin != null)
						{
							scalexSpin.Value = scalex * 100;
						}
					}

					float scaley = 0.0f;
					if (paramPicture.ItemExist(40970))
					{
						scaley = paramPicture.GetFloat(40970);
						var scaleySpin = (widget.Find("IDC_TileScaleY", true) as Spin);
						if (scaleySpin != null)
						{
							scaleySpin.Value = scaley * 100;
						}
					}

					// Checks the symmetry button whose number equals bitmapMode and unchecks the
					// rest. A mode with no matching entry leaves all four unchecked.
					List<System.Tuple<int, string>> tileSymmetryBtns = new List<System.Tuple<int, string>>()
							{
								new System.Tuple<int, string>(0,"IDC_TileSymmetryNo"),
								new System.Tuple<int, string>(2,"IDC_TileSymmetryHoriz"),
								new System.Tuple<int, string>(3,"IDC_TileSymmetryVert"),
								new System.Tuple<int, string>(4,"IDC_TileSymmetryAll")
							};
					for (int i = 0; i < tileSymmetryBtns.Count; i++)
					{
						Button btn = widget.Find(tileSymmetryBtns[i].Item2, true) as Button;
						if (btn != null)
						{
							if (tileSymmetryBtns[i].Item1 == bitmapMode)
							{
								btn.IsChecked = true;
							}
							else
							{
								btn.IsChecked = false;
							}
						}
					}


					// 拉伸锚点Panel
					var stretchPanel = (widget.Find("IDC_StretchWidgetSet", true) as Hnc.Controls.Panels.Linear);
					// The tile branch ends by collapsing the stretch panel and showing the tile
					// panel, the reverse of the stretch branch.
					if (stretchPanel != null)
					{
						foreach (var w in stretchPanel.Children)
						{
							w.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
						}
					}

					var tilePanel = (widget.Find("IDC_TileWidgetSet", true) as Hnc.Controls.Panels.Linear);
					if (tilePanel != null)
					{
						foreach (var w in tilePanel.Children)
						{
							w.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
						}
					}
				}
			}

			// Only the nested picture set is disposed here, after SetRecentBrush has run.
			SetRecentBrush(ps);

			paramPicture.Dispose();
			paramPicture = null;

			ps = null;

		}
	}

	/// <summary>
	/// This only sets isTextTab, which makes OnUpdate read the text fill set and hide the
	/// rotate-with-shape and stretch controls.
	/// </summary>
	class TextFillImageBrushUpdater : ImageBrushUpdater
	{
		public TextFillImageBrushUpdater() : base()
		{
			isTextTab = true;
		}
	}

	//虚线线型
	class TextDashStyleListUpdater : HslSelectEditableUpdater
	{
		/// <summary>
		/// Ignores the id and returns the helper's text dash style index, or -1 without a frame or
		/// helper.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return -1;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return -1;
			}
			return uiHelper.GetTextDashStyleIndex();
		}
	}

	//线粗选择
	class TextPenWidthStyleListUpdater : HslSelectEditableUpdater
	{
		/// <summary>
		/// Ignores the id and returns the helper's text thickness index, or -1 without a frame or
		/// helper.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return -1;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return -1;
			}
			return uiHelper.GetTextThicknessIndex();
		}
	}

	//边框配置
	class TextOutlineOptionDlgUpdater : HslUpdater
	{
		public TextOutlineOptionDlgUpdater() : base()
		{
			
		}

	}

	//边框渐变颜色选择
	class TextOutlineGradientStopColorPickerUpdater : HslColorPickerUpdater
	{

		/// <summary>
		/// As with the other colour picker updaters here, the parameter type handed to the base is
		/// the only thing this class adds.
		/// </summary>
		public TextOutlineGradientStopColorPickerUpdater()
			: base(HslAppModule.ParameterType.PT_ID_GRADATION_COLOR_STOP)
		{

		}
	}


	//渐变变色
	class TextOutlineGradientDirectionUpdater : FillGradationListUpdater
	{
		/// <summary>
		/// Applies the same group-matching rule as TextFillGradationListUpdater, but reads the
		/// gradient index of the text outline.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			if (id == null)
			{
				return -1;
			}

			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return -1;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return -1;
			}
			var v = uiHelper.GetGradientBrushIndex(ParameterType.PT_ID_TEXT_OUTLINE);
			int isSystem = (v.Value == true ? 0 : 1);
			int styleIdx = (int)v.Key;
			int group = OnGetGroupIndex(id);
			if (isSystem == group)
			{
				return styleIdx;
			}
			return -1;
		}
	}

	//文字阴影标题
	class TextShadowZoneHeaderUpdater : ShapeShadowZoneHeaderUpdater
	{
		/// <summary>
		/// Sets the inherited isTextTab flag; the reflection and glow headers and the shadow list
		/// below do the same.
		/// </summary>
		public TextShadowZoneHeaderUpdater() : base()
		{
			isTextTab = true;
		}
	}
	//文字映像标题
	class TextReflectionZoneHeaderUpdater : ShapeReflectionZoneHeaderUpdater
	{
		public TextReflectionZoneHeaderUpdater() : base()
		{
			isTextTab = true;
		}
	}
	//文字发光标题
	class TextGlowZoneHeaderUpdater : ShapeGlowZoneHeaderUpdater
	{
		public TextGlowZoneHeaderUpdater() : base()
		{
			isTextTab = true;
		}
	}
	//文字阴影
	class TextShadowListUpdater : ShapeShadowListUpdater
	{
		public TextShadowListUpdater() : base()
		{
			isTextTab = true;
		}
	}
	//文字映像
	class TextReflectionListUpdater : ShapeReflectionListUpdater
	{
		/// <summary>
		/// Returns the helper's text effect index keyed by this updater's ActionId, or -1 without a
		/// frame or helper.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return -1;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return -1;
			}
			return uiHelper.GetTextEffectUIIndex(this.ActionId);
		}
	}
	//文字发光
	class TextGlowListUpdater : ShapeGlowListUpdater
	{
		/// <summary>
		/// Uses the same ActionId-keyed lookup as the reflection list.
		/// </summary>
		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return -1;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return -1;
			}
			return uiHelper.GetTextEffectUIIndex(this.ActionId);
		}
	}

	//文字阴影-无阴影
	class TextShadowNoneUpdater : ShapeEffectNoneUpdater
	{
		/// <summary>
		/// The shadow, reflection, glow and transform "none" updaters all inherit
		/// ShapeEffectNoneUpdater unchanged.
		/// </summary>
		public TextShadowNoneUpdater() : base()
		{
		}
	}
	//文字映像-无映像
	class TextReflectionNoneUpdater : ShapeEffectNoneUpdater
	{
		public TextReflectionNoneUpdater() : base()
		{
		}
	}
	//文字发光-无发光
	class TextGlowNoneUpdater : ShapeEffectNoneUpdater
	{
		public TextGlowNoneUpdater() : base()
		{
		}
	}

	//文字阴影配置
	class TextShadowOptionDlgUpdater : HslUpdater
	{
		public TextShadowOptionDlgUpdater() : base()
		{}
	}
	//文字映像配置
	class TextReflectionOptionDlgUpdater : HslUpdater
	{
		public TextReflectionOptionDlgUpdater() : base()
		{ }
	}
	//文字发光配置
	class TextGlowOptionDlgUpdater : HslUpdater
	{
		public TextGlowOptionDlgUpdater() : base()
		{ }
	}
	//文字转换配置
	class TextTransformOptionDlgUpdater : HslUpdater
	{
		public TextTransformOptionDlgUpdater() : base()
		{ }
	}

	//文字阴影颜色
	class TextShadowColorListUpdater : HslColorPickerUpdater
	{
		public TextShadowColorListUpdater()
			: base(HslAppModule.ParameterType.PT_ID_ATTRACT_SHADOW_COLOUR)
		{ }
	}
	//文字发光颜色
	class TextGlowColorListUpdater : HslColorPickerUpdater
	{
		public TextGlowColorListUpdater()
			: base(HslAppModule.ParameterType.PT_ID_ATTRACT_GLOW_COLOUR)
		{ }
	}

	//文字转换-无转换
	class TextTransformNoneUpdater : ShapeEffectNoneUpdater
	{
		public TextTransformNoneUpdater() : base()
		{ }
	}

	//文字转换
	class TextTransformListUpdater : HslUpdater
	{
		/// <summary>
		/// Adds nothing to HslUpdater, so the transform list runs purely on base behaviour.
		/// </summary>
		public TextTransformListUpdater() : base()
		{ }
	}
}
