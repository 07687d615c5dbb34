/*
 * Adapts the host framework to this module: resource keys map to files under the application's
 * resource directory, action ids resolve to commands that are handed to actors, and two dialog
 * keys get their own dialog and parameter converter. Run passes the command straight to the actor
 * manager. GetDefault, Modify and Execute each create a parameter actor, initialise it with the
 * command, make one call, and dispose it, so no actor outlives a call. Keys and ids that are not
 * recognised fall back to the base class or to a failure value.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hcl.Actor;
using Hcl.Dialog;

namespace Hcl
{
	public class HclOfficeFramework : OfficeFramework
	{
		#region [필드]
		private Dictionary<string, string> m_PathMap;
		#endregion [필드]

		#region [생성자]
		public HclOfficeFramework()
		{
			m_PathMap = new Dictionary<string, string>();
			InitPathMap();
		}
		#endregion [생성자]

		#region [OfficeFramework 재정의]
		public override string GetPathName( string key )
		{
			string fileName;
			if ( !m_PathMap.TryGetValue( key, out fileName ) )
			{
				return "";
			}
			// The resource directory and the mapped file name are joined as they are, with no
			// separator inserted between them.
			return string.Format( "{0}{1}", HclDlgApp.PathManager.ResourceAppDir, fileName );
		}

		public override bool RunMathEditor( MathEditor.CMathDataSet managedSet, IntPtr hParent )
		{
			MathEditor.MathEditorApp.Instance.Run( HclDlgApp.PathManager.AppName, base.GetCulture(), managedSet, hParent );
			return true;
		}

		public override bool Run( int actionId, IntPtr? marker )
		{
			// The as cast turns a command of another type into null. Such a command is treated the
			// same as an unknown id, and Run returns false without reaching the actor manager.
			HclCommand cmd = HclDlgApp.CommandManager.GetCommand( actionId ) as HclCommand;
			if ( cmd == null )
			{
				return false;
			}

			return HclDlgApp.ActorManager.Run( cmd, marker );
		}

		public override bool GetDefault( int actionId, ref HncParameterSet engineSet, IntPtr? marker )
		{
			HclCommand cmd = HclDlgApp.CommandManager.GetCommand( actionId ) as HclCommand;
			if ( cmd == null )
			{
				return false;
			}

			IHclParamActor actor = HclDlgApp.ActorManager.Create( cmd, marker ) as IHclParamActor;
			if ( actor == null )
			{
				return false;
			}

			bool isOK = false;
			if ( actor.Init( cmd ) )
			{
				isOK = actor.GetDefault( engineSet );
			}

			// Dispose runs whether Init succeeded or not, so an actor that fails initialisation is
			// still released, and the result stays false in that case.
			actor.Dispose();
			actor = null;
			return isOK;
		}

		public override int Modify( int actionId, ref HncParameterSet engineSet, IntPtr? marker )
		{
			HclCommand cmd = HclDlgApp.CommandManager.GetCommand( actionId ) as HclCommand;
			if ( cmd == null )
			{
				return 0;
			}

			IHclParamActor actor = HclDlgApp.ActorManager.Create( cmd, marker ) as IHclParamActor;
			if ( actor == null )
			{
				// A missing parameter actor yields 1 rather than the 0 used for an unknown command
				// or a failed Init, so callers can tell these cases apart.
				return 1;
			}

			int ret = 0;
			if ( actor.Init( cmd ) )
			{
				ret = actor.Modify( engineSet );
			}

			actor.Dispose();
			actor = null;
			return ret;
		}

		public override bool Execute( int actionId, HncParameterSet engineSet, IntPtr? marker )
		{
			HclCommand cmd = HclDlgApp.CommandManager.GetCommand( actionId ) as HclCommand;
			if ( cmd == null )
			{
				return false;
			}

			IHclParamActor actor = HclDlgApp.ActorManager.Create( cmd, marker ) as IHclParamActor;
			if ( actor == null )
			{
				return false;
			}

			bool isOK = false;
			if ( actor.Init( cmd ) )
			{
				isOK = actor.Execute( engineSet );
			}

			actor.Dispose();
			actor = null;
			return isOK;
		}

		protected override ParameterSetDlg OnCreateDlg( string key, HncParameterSet engineSet )
		{
			switch ( key )
			{
				case "CellMergeNotifyDlg":
				{
					CellMergeNotifyDlg dialog = new CellMergeNotifyDlg( base.Engine );
					return dialog;
				}
				case "ConvertRomanSubDlg":
				{
					ConvertRomanSubDlg dialog = new ConvertRomanSubDlg( Engine );
					return dialog;
				}
			}

			return base.OnCreateDlg( key, engineSet );
		}

		protected override IParameterSetConverter OnGetParameterSetConverter( string key )
		{
			switch ( key )
			{
				case "ConvertRomanSubDlg":
				{
					ParameterSetConverter converter = new ParameterSetConverter( 0, 1270 );
					converter.Add( 0, 1, 0x4002, 1, false, ParameterSetConverter.ConvertDir.Both );
					converter.Add( 1, 1, 0x4003, 1, false, ParameterSetConverter.ConvertDir.Both );
					return converter;
				}
			}
			return base.OnGetParameterSetConverter( key );
		}

		protected override void OnUpdateDlgSet( string key, HncParameterSet set )
		{
			base.OnUpdateDlgSet( key, set );
		}
		#endregion [OfficeFramework 재정의]

		#region [함수]
		private void InitPathMap()
		{
			// Keys must be unique. Dictionary.Add throws ArgumentException on a duplicate, which
			// would make the constructor fail.
			m_PathMap.Add( "IDB_PAPER_LIST", "Engine/paperlist.bmp" );
			m_PathMap.Add( "IDB_AUTOFUNCTION_SMALL", "Engine/autocomplete_function_small.bmp" );
			m_PathMap.Add( "IDB_AUTONAME_SMALL", "Engine/autocomplete_name_small.bmp" );
			m_PathMap.Add( "IDB_CONDITIONALFORMAT_ICONSET_HORZ", "Engine/conditionalformat_iconset.bmp" );
			m_PathMap.Add( "IDB_AUTO_SCROLL_ALL", "Engine/scroll-a.bmp" );
			m_PathMap.Add( "XlsBuiltinTableStyles", "Engine/xlsbuiltintablestyles.xml" );
		}
		#endregion [함수]
	}
}
