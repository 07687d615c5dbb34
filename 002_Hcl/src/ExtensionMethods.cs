/*
 * Empties multicast delegate variables of the delegate types used across the module, and every
 * Dispose overload has the same body, differing only in the delegate type it accepts. Each one
 * takes the variable by ref, reads its invocation list once, and then subtracts each entry from
 * that variable, so the caller's own field or local ends up holding no handlers. A ref argument
 * must be a variable, so a delegate exposed only through a property cannot be passed here; it has
 * to be copied to a variable, emptied, and written back. The methods keep no state, and a second
 * call on an emptied variable returns at once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Hcl;
using HncParameterSetModule;

namespace Hcl
{
	/// <summary>
	/// 상호간의 이벤트 방식의 delegate, Func, Action 모두 = 이 아닌 += 방식으로 적용해야 합니다.<br/>
	/// These methods take the caller's delegate variable by ref and remove each of its handlers, so the variable
	/// is left null and the targets are released.<br/>
	/// <param name="handler">Action, Func 지정자</param>
	/// </summary>
	public static class ExtensionMethods
	{
		#region [ Action ]
		/// <summary>
		/// A null handler is ignored. The invocation list is copied first, and each of its entries
		/// is then removed from the caller's handler variable.
		/// </summary>
		public static void Dispose( ref Action<HncParameterSet> handler )
		{
			// A variable that was never assigned, or was emptied by an earlier call, has nothing
			// to remove. GetInvocationList on null would throw NullReferenceException, so this
			// check keeps repeated calls harmless.
			if ( handler == null )
			{
				return;
			}

			// Delegates are immutable, so each -= below builds a new delegate and assigns it to
			// the variable. This array stays fixed while the loop runs and lists every
			// subscription, duplicates included.
			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				// The cast cannot fail, because each entry of a multicast delegate's invocation
				// list has that delegate's own type. Subtraction removes the last matching
				// occurrence, so duplicates drain one per pass: with handler = a + b + a the list
				// is [a, b, a]; removing a leaves a + b, removing b leaves a, and removing a
				// leaves null.
				handler -= del as Action<HncParameterSet>;
			}
		}
		#endregion [ Action ]


		#region [ Func ]
		#region [ ModifyImplFunc ]
		/// <summary>
		/// Removing handlers never invokes them, so none of these functions runs and no bool result
		/// is read.
		/// </summary>
		public static void Dispose( ref Func<HncParameterSet, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<HncParameterSet, bool>;
			}
		}
		#endregion [ ModifyImplFunc ]

		#region [ GetDocFunc ]
		/// <summary>
		/// This has the same body as the other overloads. Each delegate type needs its own overload
		/// because a ref parameter takes only its exact type.
		/// </summary>
		public static void Dispose( ref Func<HclAppModule.HclDocProxy> handler )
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
		public static void Dispose( ref Func<int, int, int, HclAppModule.CHclFormulaAnalyzerProxy> handler )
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
		public static void Dispose( ref Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatValue> handler )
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
		public static void Dispose( ref Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatAlignment> handler )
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
		public static void Dispose( ref Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShape> handler )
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
		public static void Dispose( ref Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShapeExt> handler )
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
		public static void Dispose( ref Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatBorder> handler )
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
		public static void Dispose( ref Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatPattern> handler )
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
		public static void Dispose( ref Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatProtect> handler )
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
		/// Only the variable passed in is changed. Any other field or local that copied the
		/// delegate before the call still refers to the old, unchanged delegate and can still
		/// invoke every function in it.
		/// </summary>
		public static void Dispose( ref Func<int, HncParameterSet> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<int, HncParameterSet>;
			}
		}
		#endregion [ GetDefaultSetFunc ]

		#region [ GetDefaultSetFuncFromSet ]
		public static void Dispose( ref Func<HncParameterSet, HncParameterSet> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<HncParameterSet, HncParameterSet>;
			}
		}
		#endregion [ GetDefaultSetFuncFromSet ]

		#region [ GetModifyFuncFromSet ]
		public static void Dispose( ref Func<int, HncParameterSet, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<int, HncParameterSet, bool>;
			}
		}
		#endregion [ GetModifyFuncFromSet ]

		#region [ GetNewFunctionDefinitionFunc ]
		public static void Dispose( ref Func<string, HncParameterSet, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<string, HncParameterSet, bool>;
			}
		}
		#endregion [ GetNewFunctionDefinitionFunc ]

		#region [ Func<List<Tuple<string, int>>> ]
		public static void Dispose( ref Func<List<Tuple<string, int>>> handler )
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
		public static void Dispose( ref Action<string, HncParameterArray> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Action<string, HncParameterArray>;
			}
		}
		#endregion [ Action2 ]

		#region [ GetFuncExecuteFuncFromSet ]
		/// <summary>
		/// This overload and the one taking Func&lt;int, HncParameterSet, bool&gt; differ only in
		/// parameter order. Because ref arguments must match exactly, each variable binds to just
		/// one of them.
		/// </summary>
		public static void Dispose( ref Func<HncParameterSet, int, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<HncParameterSet, int, bool>;
			}
		}
		#endregion [ GetFuncExecuteFuncFromSet ]

		#region [ DefineFunctionArgumentInfoFunc ]
		/// <summary>
		/// A delegate type that has no overload in this class cannot be passed to Dispose at all,
		/// and such a call does not compile.
		/// </summary>
		public static void Dispose( ref Func<int, HncParameterSet, bool, bool> handler )
		{
			if ( handler == null )
			{
				return;
			}

			Delegate[] dels = handler.GetInvocationList();
			foreach ( Delegate del in dels )
			{
				handler -= del as Func<int, HncParameterSet, bool, bool>;
			}
		}
		#endregion [ DefineFunctionArgumentInfoFunc ]
		#endregion [ Func ]


		#region [ RoutedEventHandler ]
		/// <summary>
		/// This clears only the delegate stored in the variable. Handlers attached to an element's
		/// routed event elsewhere are not part of this variable and stay attached.
		/// </summary>
		public static void Dispose( ref RoutedEventHandler handler )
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
