using System;
using System.Collections.Generic;
using System.Windows;
using Hcl;
using TalretecParameterSetModule;

namespace Hcl
{
	/// <summary>
	/// 상호간의 이벤트 방식의 delegate, Func, Action 모두 = 이 아닌 += 방식으로 적용해야 합니다.<br/>
	/// 이 메서드는 Action, Func 을 null 처리하고 버릴 때 이 메서드를 호출하면 delegate 에 지정된 GC되지 않은 객체를 처리합니다.<br/>
	/// <param name="handler">Action, Func 지정자</param>
	/// </summary>
	public static class ExtensionMethods
	{
		#region [ Action ]
		/// <summary>
		/// A null handler is ignored. The invocation list is copied first, and each of its entries
		/// is then removed from this method's own handler variable.
		/// </summary>
		public static void Dispose( this Action<TalretecParameterSet> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Action<TalretecParameterSet>;
			}
		}
		#endregion [ Action ]


		#region [ Func ]
		#region [ ModifyImplFunc ]
		/// <summary>
		/// This is the same pattern as the Action overload: do nothing on null, then remove each
		/// entry from the copied invocation list.
		/// </summary>
		public static void Dispose( this Func<TalretecParameterSet, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<TalretecParameterSet, bool>;
			}
		}
		#endregion [ ModifyImplFunc ]

		#region [ GetDocFunc ]
		/// <summary>
		/// This has the same body as the other overloads. Each delegate type needs its own overload
		/// because extension methods bind by exact type.
		/// </summary>
		public static void Dispose( this Func<HclAppModule.HclDocProxy> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<HclAppModule.HclDocProxy>;
			}
		}
		#endregion [ GetDocFunc ]

		#region [ GetFormulaAnalyzerFunc ]
		/// <summary>
		/// Uses the same remove-each-entry pattern for the formula analyzer function signature.
		/// </summary>
		public static void Dispose( this Func<int, int, int, HclAppModule.CHclFormulaAnalyzerProxy> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<int, int, int, HclAppModule.CHclFormulaAnalyzerProxy>;
			}
		}
		#endregion [ GetFormulaAnalyzerFunc ]

		#region [ GetCFValueFunc ]
		/// <summary>
		/// The cell-format overloads below differ only in their return type. They follow the same
		/// pattern.
		/// </summary>
		public static void Dispose( this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatValue> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatValue>;
			}
		}
		#endregion [ GetCFValueFunc ]

		#region [ GetCFAlignmentFunc ]
		public static void Dispose( this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatAlignment> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatAlignment>;
			}
		}
		#endregion [ GetCFAlignmentFunc ]

		#region [ GetCFCharShapeFunc ]
		public static void Dispose( this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShape> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShape>;
			}
		}
		#endregion [ GetCFCharShapeFunc ]

		#region [ GetCFCharShapeExtFunc ]
		public static void Dispose( this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShapeExt> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShapeExt>;
			}
		}
		#endregion [ GetCFCharShapeExtFunc ]

		#region [ GetCFBorderFunc ]
		public static void Dispose( this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatBorder> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatBorder>;
			}
		}
		#endregion [ GetCFBorderFunc ]

		#region [ GetCFPatternFunc ]
		public static void Dispose( this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatPattern> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatPattern>;
			}
		}
		#endregion [ GetCFPatternFunc ]

		#region [ GetCFProtectFunc ]
		public static void Dispose( this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatProtect> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatProtect>;
			}
		}
		#endregion [ GetCFProtectFunc ]

		#region [ GetDefaultSetFunc ]
		/// <summary>
		/// This signature is a Func taking an int. It is a separate overload from the one that
		/// takes a parameter set.
		/// </summary>
		public static void Dispose( this Func<int, TalretecParameterSet> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<int, TalretecParameterSet>;
			}
		}
		#endregion [ GetDefaultSetFunc ]

		#region [ GetDefaultSetFuncFromSet ]
		public static void Dispose( this Func<TalretecParameterSet, TalretecParameterSet> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<TalretecParameterSet, TalretecParameterSet>;
			}
		}
		#endregion [ GetDefaultSetFuncFromSet ]

		#region [ GetModifyFuncFromSet ]
		public static void Dispose( this Func<int, TalretecParameterSet, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<int, TalretecParameterSet, bool>;
			}
		}
		#endregion [ GetModifyFuncFromSet ]

		#region [ GetNewFunctionDefinitionFunc ]
		public static void Dispose( this Func<string, TalretecParameterSet, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<string, TalretecParameterSet, bool>;
			}
		}
		#endregion [ GetNewFunctionDefinitionFunc ]

		#region [ Func<List<Tuple<string, int>>> ]
		/// <summary>
		/// This overload is for a function that returns a list of string and int pairs. It follows
		/// the same pattern.
		/// </summary>
		public static void Dispose( this Func<List<Tuple<string, int>>> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<List<Tuple<string, int>>>;
			}
		}
		#endregion [ Func<List<Tuple<string, int>> ]
		
		#region [ Action2 ]
		/// <summary>
		/// This is a two-argument Action overload, and its body is the same as the single-argument
		/// Action version.
		/// </summary>
		public static void Dispose( this Action<string, TalretecParameterArray> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Action<string, TalretecParameterArray>;
			}
		}
		#endregion [ Action2 ]

		#region [ GetFuncExecuteFuncFromSet ]
		public static void Dispose( this Func<TalretecParameterSet, int, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<TalretecParameterSet, int, bool>;
			}
		}
		#endregion [ GetFuncExecuteFuncFromSet ]

		#region [ DefineFunctionArgumentInfoFunc ]
		public static void Dispose( this Func<int, TalretecParameterSet, bool, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<int, TalretecParameterSet, bool, bool>;
			}
		}
		#endregion [ DefineFunctionArgumentInfoFunc ]
		#endregion [ Func ]


		#region [ RoutedEventHandler ]
		/// <summary>
		/// This is the WPF routed event handler overload. It uses the same null check and removal
		/// loop.
		/// </summary>
		public static void Dispose( this RoutedEventHandler handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as RoutedEventHandler;
			}
		}
		#endregion [ RoutedEventHandler ]
	}
}
