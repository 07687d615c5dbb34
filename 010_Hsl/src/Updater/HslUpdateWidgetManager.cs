/*
 * A lazily created singleton that keeps five registries of theme-related widgets, one per
 * CtrlType, along with shared theme indices and translate data. AddCtrl, ClearCtrl and
 * IsContainCtrl route a CtrlType to its matching list. None and any unlisted value fall through
 * each switch and change nothing, and IsContainCtrl then returns false. Each Add checks Contains
 * first, so a widget appears at most once per list. Dispose runs its body once; it clears and
 * nulls the current, user, font and colour lists and drops the translate data.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls.Widgets;

namespace Hsl.Updater
{
	class HslUpdateWidgetManager : IDisposable
	{
		public enum CtrlType
		{
			None = 0,
			CurrentTheme = 1,
			UserTheme = 2,
			ThemeFont = 3,
			ThemeColor = 4,
			DefalutTheme = 5,
		}

		/// <summary>
		/// Created on the first read of Instance and returned on every later read.
		/// </summary>
		static HslUpdateWidgetManager s_Instance = null;
		/// <summary>
		/// Set at the end of Dispose(bool), so later Dispose calls return immediately.
		/// </summary>
		bool disposed = false;

		public static HslUpdateWidgetManager Instance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new HslUpdateWidgetManager();

				return s_Instance;
			}
		}

		/// <summary>
		/// Both indices start at -1 in the constructor and stay there until a caller sets them.
		/// </summary>
		public int ThemeGroupIndex { get; set; }
		public int ThemeItemIndex { get; set; }
		public HslAppModule.TranslateData TranslateData { get; set; }

		/// <summary>
		/// Contains on these lists uses the default equality comparison for Widget, which is what
		/// the Add methods rely on to reject duplicates.
		/// </summary>
		List<Widget> currentThemeCtrls = new List<Widget>();
		List<Widget> userThemeCtrls = new List<Widget>();
		List<Widget> themeFontCtrls = new List<Widget>();
		List<Widget> themeColorCtrls = new List<Widget>();
		List<Widget> defaultThemeCtrls = new List<Widget>();

		public HslUpdateWidgetManager()
		{
			ThemeGroupIndex = -1;
			ThemeItemIndex = -1;
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// The disposed flag is set even when disposing is false, so the list cleanup is skipped
		/// for good in that case.
		/// </summary>
		void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				if (currentThemeCtrls != null)
				{
					currentThemeCtrls.Clear();
					currentThemeCtrls = null;
				}

				if (userThemeCtrls != null)
				{
					userThemeCtrls.Clear();
					userThemeCtrls = null;
				}

				if (themeFontCtrls != null)
				{
					themeFontCtrls.Clear();
					themeFontCtrls = null;
				}

				if (themeColorCtrls != null)
				{
					themeColorCtrls.Clear();
					themeColorCtrls = null;
				}

				TranslateData = null;
			}

			disposed = true;
		}

		public void AddCtrl(Widget widget, CtrlType type)
		{
			switch (type)
			{
				case CtrlType.CurrentTheme:
					AddCurrentTheme(widget);
					break;
				case CtrlType.UserTheme:
					AddUserTheme(widget);
					break;
				case CtrlType.ThemeFont:
					AddThemeFont(widget);
					break;
				case CtrlType.ThemeColor:
					AddThemeColor(widget);
					break;
				case CtrlType.DefalutTheme:
					AddDefaultTheme(widget);
					break;
			}
		}

		public void ClearCtrl(CtrlType type)
		{
			switch (type)
			{
				case CtrlType.CurrentTheme:
					ClearCurrentTheme();
					break;
				case CtrlType.UserTheme:
					ClearUserTheme();
					break;
				case CtrlType.ThemeFont:
					ClearThemeFont();
					break;
				case CtrlType.ThemeColor:
					ClearThemeColor();
					break;
				case CtrlType.DefalutTheme:
					ClearDefaultTheme();
					break;
			}
		}

		/// <summary>
		/// Example: IsContainCtrl(w, CtrlType.None) returns false without consulting any list.
		/// </summary>
		public bool IsContainCtrl(Widget widget, CtrlType type)
		{
			bool isContain = false;

			switch (type)
			{
				case CtrlType.CurrentTheme:
					isContain = IsContainCurrentTheme(widget);
					break;
				case CtrlType.UserTheme:
					isContain = IsContainUserTheme(widget);
					break;
				case CtrlType.ThemeFont:
					isContain = IsContainThemeFont(widget);
					break;
				case CtrlType.ThemeColor:
					isContain = IsContainThemeColor(widget);
					break;
				case CtrlType.DefalutTheme:
					isContain = IsContainDefaultTheme(widget);
					break;
			}

			return isContain;
		}

		/// <summary>
		/// Adding the same widget twice leaves a single entry in the list.
		/// </summary>
		void AddCurrentTheme(Widget widget)
		{
			if (!IsContainCurrentTheme(widget))
				currentThemeCtrls.Add(widget);
		}

		void AddUserTheme(Widget widget)
		{
			if (!IsContainUserTheme(widget))
				userThemeCtrls.Add(widget);
		}

		void AddThemeFont(Widget widget)
		{
			if (!IsContainThemeFont(widget))
				themeFontCtrls.Add(widget);
		}

		void AddThemeColor(Widget widget)
		{
			if (!IsContainThemeColor(widget))
				themeColorCtrls.Add(widget);
		}

		void AddDefaultTheme(Widget widget)
		{
			if (!IsContainDefaultTheme(widget))
				defaultThemeCtrls.Add(widget);
		}

		void ClearCurrentTheme()
		{
			currentThemeCtrls.Clear();
		}

		void ClearUserTheme()
		{
			userThemeCtrls.Clear();
		}

		void ClearThemeFont()
		{
			themeFontCtrls.Clear();
		}

		void ClearThemeColor()
		{
			themeColorCtrls.Clear();
		}

		void ClearDefaultTheme()
		{
			defaultThemeCtrls.Clear();
		}

		bool IsContainCurrentTheme(Widget widget)
		{
			return currentThemeCtrls.Contains(widget);
		}

		bool IsContainUserTheme(Widget widget)
		{
			return userThemeCtrls.Contains(widget);
		}

		bool IsContainThemeFont(Widget widget)
		{
			return themeFontCtrls.Contains(widget);
		}

		bool IsContainThemeColor(Widget widget)
		{
			return themeColorCtrls.Contains(widget);
		}

		bool IsContainDefaultTheme(Widget widget)
		{
			return defaultThemeCtrls.Contains(widget);
		}
	}
}
