/*
 * Resolves resource keys to file paths under the application's resource directory and routes
 * framework commands and numeric action ids to the actor machinery. The constructor fills two
 * lookup tables, and GetPathName consults the culture-aware table before the plain one.
 * ExecuteCommand translates names through CommandMap and queues the resulting run on the WPF
 * dispatcher; names outside the map are handled only when they are the file-id request or carry
 * the chat-bot prefix. Run, GetDefault, Modify and Execute each resolve an action id to an
 * HslCommand first, and the last three then create an actor, initialise it, call it and release
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HncOfficeModule;
using HncParameterSetModule;
using Hsl.Actor;
using System.Windows.Threading;
using System.IO;
using System.Windows.Markup;
using System.Xml.XPath;
using MathEditor;


namespace Hsl
{
    public class HslOfficeFramework : OfficeFramework
    {
        /// <summary>
        /// Keys are the names callers pass to ExecuteCommand and values are the names handed to
        /// Engine.FrameSite.GetCommand; most map to themselves, but "InsertText" becomes
        /// "InsertSmartSearchResult". A name missing from this table never reaches GetCommand and
        /// falls to the else branch of ExecuteCommand.
        /// </summary>
        private static readonly Dictionary<string, string> CommandMap = new Dictionary<string, string>() 
        {
            { "New",        "New" },
            { "NetfficeOpen",     "NetfficeOpen" }, 
            { "NetfficeSave",     "NetfficeSave" },
            { "NetfficeSaveAs",     "NetfficeSaveAs" },
            { "UserFeedbackDlg",     "UserFeedbackDlg" },
            { "LogInNetffice",     "LogInNetffice" },
            { "SmartSearchPen",     "SmartSearchPen" },
            { "StartSmartSearchPen",     "StartSmartSearchPen" },
            { "CancelSearchPen",     "CancelSearchPen" },
            { "InsertText",     "InsertSmartSearchResult" },
        };

        /// <summary>
        /// Both dictionaries must be created before the Init methods run, because those methods
        /// call Add on them directly. Dictionary.Add throws on a repeated key, so a duplicate entry
        /// in either Init method makes construction fail.
        /// </summary>
        public HslOfficeFramework()
        {
            m_ResourceMap = new Dictionary<string, string>();
            m_ResourceCultureMap = new Dictionary<string, HslCultureMap>();

            InitResourceMap();
            InitResourceCultureMap();
        }

        /// <summary>
        /// The null initialisers run before the constructor body, so the instances assigned in the
        /// constructor are the ones every lookup uses.
        /// </summary>
        private Dictionary<string, string> m_ResourceMap = null;
        private Dictionary<string, HslCultureMap> m_ResourceCultureMap = null;

        #region GetPath

        /// <summary>
        /// For a culture-mapped key, the file is sought in the current culture's folder, then
        /// en-US, then the bare folder; for example "IDR_HPTBASIC_KOR" with culture "ko-KR" first
        /// tries ResourceAppDir + "hpt/basic/ko-KR/Basic.hpt". The format puts no separator between
        /// ResourceAppDir and the relative path, so the directory string must end with its own.
        /// </summary>
        public override string GetPathName(string key)
        {
            // Null, empty and unknown keys all yield "" rather than null, so callers test for an
            // empty string to detect a missing resource.
            if (string.IsNullOrEmpty(key))
            {
                return "";
            }

            HslCultureMap hslCultureMap = null;
            // The culture table wins: a key present in both tables is never looked up in
            // m_ResourceMap.
            if (m_ResourceCultureMap.TryGetValue(key, out hslCultureMap))
            {
                // CurrentCulture Dir 
                {
                    // The result of GetCulture is used verbatim as a folder name between the map's
                    // Path and Name.
                    string relationPath = string.Format("{0}{1}/{2}/{3}",
                        HslApp.PathManager.ResourceAppDir, 
                        hslCultureMap.Path, 
                        this.GetCulture(), 
                        hslCultureMap.Name);

                    // FileInfo.Exists returns false rather than throwing when the file is absent,
                    // which lets the search fall through to the next folder.
                    FileInfo fileInfo = new FileInfo(relationPath);
                    if (fileInfo.Exists)
                    {
                        return relationPath;
                    }
                }

                // EN-US Dir
                {
                    // If the current culture has no copy, the en-US folder is tried as the second
                    // choice.
                    string relationPath = string.Format("{0}{1}/en-US/{2}", 
                        HslApp.PathManager.ResourceAppDir, 
                        hslCultureMap.Path, 
                        hslCultureMap.Name);

                    FileInfo fileInfo = new FileInfo(relationPath);
                    if (fileInfo.Exists)
                    {
                        return relationPath;
                    }
                }

                // 默认dir
                {
                    // This last candidate is returned without an existence check, so a
                    // culture-mapped key always yields a non-empty path even when no file exists
                    // there.
                    return string.Format("{0}{1}/{2}",
                        HslApp.PathManager.ResourceAppDir,
                        hslCultureMap.Path,
                        hslCultureMap.Name);
                }
            }

            string relationPath2;
            if (!m_ResourceMap.TryGetValue(key, out relationPath2))
            {
                return "";
            }
            
            // Plain entries get no existence check; "IDB_MULTIMEDIA_PLAY" becomes ResourceAppDir +
            // "multimedia/play.png" whether or not that file is present.
            return string.Format("{0}{1}", HslApp.PathManager.ResourceAppDir, relationPath2);
        }

        #endregion

        #region Init

        /// <summary>
        /// Registers fixed relative paths for keys that have no per-culture variants; paths use
        /// forward slashes and are appended directly to ResourceAppDir by GetPathName.
        /// </summary>
        private void InitResourceMap()
        {
            m_ResourceMap.Add("IDB_MULTIMEDIA_PLAY", "multimedia/play.png");
            m_ResourceMap.Add("IDB_MULTIMEDIA_PAUSE", "multimedia/pause.png");
            m_ResourceMap.Add("IDB_MULTIMEDIA_PREV", "multimedia/pre.png");
            m_ResourceMap.Add("IDB_MULTIMEDIA_NEXT", "multimedia/next.png");
            m_ResourceMap.Add("IDB_MULTIMEDIA_SOUND", "multimedia/volume.png");
            m_ResourceMap.Add("IDB_MULTIMEDIA_SOUND_MUTE", "multimedia/mute.png");
            m_ResourceMap.Add("IDB_MULTIMEDIA_SEEK_CTRL", "multimedia/seek_ctrl.png");
            m_ResourceMap.Add("IDB_MULTIMEDIA_VOLUME_CTRL", "multimedia/volume_ctrl.png");

            m_ResourceMap.Add("IDB_RULLERTAB", "ruler/rullerta.bmp");
            m_ResourceMap.Add("IDB_RULLERTAB_V", "ruler/rullerta_v.bmp");
            m_ResourceMap.Add("IDB_RULLERTABREV", "ruler/rullertb.bmp");
            m_ResourceMap.Add("IDB_RULLERTABREV_V", "ruler/rullertb_v.bmp");
            m_ResourceMap.Add("IDB_TABCENTER", "ruler/tabcenter.bmp");
            m_ResourceMap.Add("IDB_TABCENTER_V", "ruler/tabcenter_v.bmp");
            m_ResourceMap.Add("IDB_TABCENTERREV", "ruler/tabcenterrev.bmp");
            m_ResourceMap.Add("IDB_TABCENTERREV_V", "ruler/tabcenterrev_v.bmp");
            m_ResourceMap.Add("IDB_TABLEFT", "ruler/tableft.bmp");
            m_ResourceMap.Add("IDB_TABLEFT_V", "ruler/tableft_v.bmp");
            m_ResourceMap.Add("IDB_TABLEFTREV", "ruler/tableftrev.bmp");
            m_ResourceMap.Add("IDB_TABLEFTREV_V", "ruler/tableftrev_v.bmp");
            m_ResourceMap.Add("IDB_TABRIGHT", "ruler/tabright.bmp");
            m_ResourceMap.Add("IDB_TABRIGHT_V", "ruler/tabright_v.bmp");
            m_ResourceMap.Add("IDB_TABRIGHTREV", "ruler/tabrightrev.bmp");
            m_ResourceMap.Add("IDB_TABRIGHTREV_V", "ruler/tabrightrev_v.bmp");
            m_ResourceMap.Add("IDB_TABPOINT", "ruler/tabpoint.bmp");
            m_ResourceMap.Add("IDB_TABPOINT_V", "ruler/tabpoint_v.bmp");
            m_ResourceMap.Add("IDB_TABPOINTREV", "ruler/tabpointrev.bmp");
            m_ResourceMap.Add("IDB_TABPOINTREV_V", "ruler/tabpointrev_v.bmp");
            m_ResourceMap.Add("IDB_THEMESHOWPREVIEW_1", "show/preview_1page.bmp");
            m_ResourceMap.Add("IDB_THEMESHOWPREVIEW_2", "show/preview_2page.bmp");
            m_ResourceMap.Add("AnimationCatalog", "catalog/AnimationCatalog.xml");

            // Pattern bitmaps share the "hpt/Pattern/" folder; each key's file name is kept
            // exactly as written, including its capitalisation.
            m_ResourceMap.Add("IDB_PTRN_Y_PATTERN", "hpt/Pattern/Y_pattern.bmp");
            m_ResourceMap.Add("IDB_PTRN_AMOEBA_TUNNEL", "hpt/Pattern/Amoeba_tunnel.bmp");
            m_ResourceMap.Add("IDB_PTRN_BLOSSOMS", "hpt/Pattern/Blossoms.bmp");
            m_ResourceMap.Add("IDB_PTRN_BLUE_FABRICS", "hpt/Pattern/Blue_fabrics.bmp");
            m_ResourceMap.Add("IDB_PTRN_BOX", "hpt/Pattern/Box.bmp");
            m_ResourceMap.Add("IDB_PTRN_BUBBLES", "hpt/Pattern/Bubbles.bmp");
            m_ResourceMap.Add("IDB_PTRN_CAPSULE", "hpt/Pattern/Capsule.bmp");
            m_ResourceMap.Add("IDB_PTRN_CARPET", "hpt/Pattern/Carpet.bmp");
            m_ResourceMap.Add("IDB_PTRN_CHAMFERBOX", "hpt/Pattern/Chamferbox.bmp");
            m_ResourceMap.Add("IDB_PTRN_CIRCLE_NEARANDFAR", "hpt/Pattern/Circle_nearandfar.bmp");
            m_ResourceMap.Add("IDB_PTRN_CIRCLE_TILE", "hpt/Pattern/Circle_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_CIRCLE_TUNNEL", "hpt/Pattern/Circle_tunnel.bmp");
            m_ResourceMap.Add("IDB_PTRN_COMBINED_DOTS", "hpt/Pattern/Combined_dots.bmp");
            m_ResourceMap.Add("IDB_PTRN_COMBINED_ELLIPSES", "hpt/Pattern/Combined_ellipses.bmp");
            m_ResourceMap.Add("IDB_PTRN_CONE", "hpt/Pattern/Cone.bmp");
            m_ResourceMap.Add("IDB_PTRN_CRYSTALS", "hpt/Pattern/Crystals.bmp");
            m_ResourceMap.Add("IDB_PTRN_CUBES", "hpt/Pattern/Cubes.bmp");
            m_ResourceMap.Add("IDB_PTRN_CYLINDER", "hpt/Pattern/Cylinder.bmp");
            m_ResourceMap.Add("IDB_PTRN_DECAGON_TILE", "hpt/Pattern/Decagon_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_DENIM", "hpt/Pattern/Denim.bmp");
            m_ResourceMap.Add("IDB_PTRN_FAN_SHAPED", "hpt/Pattern/Fan_shaped.bmp");
            m_ResourceMap.Add("IDB_PTRN_FIRECRACKER", "hpt/Pattern/Firecracker.bmp");
            m_ResourceMap.Add("IDB_PTRN_FLANNEL_LINE", "hpt/Pattern/Flannel_line.bmp");
            m_ResourceMap.Add("IDB_PTRN_FLOWERED_CLOTH", "hpt/Pattern/Flowered_cloth.bmp");
            m_ResourceMap.Add("IDB_PTRN_HEPTAGON_TILE", "hpt/Pattern/Heptagon_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_HERA", "hpt/Pattern/Hera.bmp");
            m_ResourceMap.Add("IDB_PTRN_HEXAGON_TILE", "hpt/Pattern/Hexagon_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_HORIZONTAL_LINE", "hpt/Pattern/Horizontal_line.bmp");
            m_ResourceMap.Add("IDB_PTRN_HORIZONTAL_NEARANDFAR", "hpt/Pattern/Horizontal_nearandfar.bmp");
            m_ResourceMap.Add("IDB_PTRN_HORIZONTAL_SHADOW", "hpt/Pattern/Horizontal_shadow.bmp");
            m_ResourceMap.Add("IDB_PTRN_MAYAN_BRICKS", "hpt/Pattern/Mayan_bricks.bmp");
            m_ResourceMap.Add("IDB_PTRN_NONAGON_TILE", "hpt/Pattern/Nonagon_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_OCTAGON_TILE", "hpt/Pattern/Octagon_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_PEAKED_TUNNEL", "hpt/Pattern/Peaked_tunnel.bmp");
            m_ResourceMap.Add("IDB_PTRN_PENTAGONE_TILE", "hpt/Pattern/Pentagone_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_PLASTERED_WALL", "hpt/Pattern/Plastered_wall.bmp");
            m_ResourceMap.Add("IDB_PTRN_PYRAMID", "hpt/Pattern/Pyramid.bmp");
            m_ResourceMap.Add("IDB_PTRN_QUADRANGLE_NEARANDFAR", "hpt/Pattern/Quadrangle_nearandfar.bmp");
            m_ResourceMap.Add("IDB_PTRN_QUADRANGLE_TILE", "hpt/Pattern/Quadrangle_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_RED_MARBLE", "hpt/Pattern/Red_marble.bmp");
            m_ResourceMap.Add("IDB_PTRN_ROUGH", "hpt/Pattern/Rough.bmp");
            m_ResourceMap.Add("IDB_PTRN_SAPPHIRE", "hpt/Pattern/Sapphire.bmp");
            m_ResourceMap.Add("IDB_PTRN_SLATE", "hpt/Pattern/Slate.bmp");
            m_ResourceMap.Add("IDB_PTRN_SNAKE_PATTERN", "hpt/Pattern/Snake_pattern.bmp");
            m_ResourceMap.Add("IDB_PTRN_SNAKE_SKIN", "hpt/Pattern/Snake_skin.bmp");
            m_ResourceMap.Add("IDB_PTRN_SNOWFLAKE", "hpt/Pattern/Snowflake.bmp");
            m_ResourceMap.Add("IDB_PTRN_SPHERE", "hpt/Pattern/Sphere.bmp");
            m_ResourceMap.Add("IDB_PTRN_STAR_TILE", "hpt/Pattern/Star_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_STAR_WAVE", "hpt/Pattern/Star_wave.bmp");
            m_ResourceMap.Add("IDB_PTRN_STONE", "hpt/Pattern/Stone.bmp");
            m_ResourceMap.Add("IDB_PTRN_STREAKS", "hpt/Pattern/Streaks.bmp");
            m_ResourceMap.Add("IDB_PTRN_STRIPED_SHADOW", "hpt/Pattern/Striped_shadow.bmp");
            m_ResourceMap.Add("IDB_PTRN_SUMMER", "hpt/Pattern/Summer.bmp");
            m_ResourceMap.Add("IDB_PTRN_TORUS", "hpt/Pattern/Torus.bmp");
            m_ResourceMap.Add("IDB_PTRN_TORUS_KNOT", "hpt/Pattern/Torus_knot.bmp");
            m_ResourceMap.Add("IDB_PTRN_TRIANGLE_TILE", "hpt/Pattern/Triangle_tile.bmp");
            m_ResourceMap.Add("IDB_PTRN_VERTICAL_CONTENTS", "hpt/Pattern/Vertical_contents.bmp");
            m_ResourceMap.Add("IDB_PTRN_VERTICAL_LINE", "hpt/Pattern/Vertical_line.bmp");
            m_ResourceMap.Add("IDB_PTRN_VERTICAL_SHADOW", "hpt/Pattern/Vertical_shadow.bmp");
            m_ResourceMap.Add("IDB_PTRN_WAFFLE_ILLUSION", "hpt/Pattern/Waffle_Illusion.bmp");
            m_ResourceMap.Add("IDB_PTRN_WOOD", "hpt/Pattern/Wood.bmp");

            m_ResourceMap.Add("IDR_VPTRN_VPT", "hpt/VPattern/VptrnList.vpt");
            m_ResourceMap.Add("IDR_MAINFRAME", "hshow.ico");
        }

        /// <summary>
        /// Pairs a folder relative to ResourceAppDir with a file name, so GetPathName can insert a
        /// culture folder between them; both values are fixed at construction.
        /// </summary>
        private class HslCultureMap
        {
            public string Path { get; private set; }
            public string Name { get; private set; }
            public HslCultureMap(string path, string name)
            {
                Path = path;
                Name = name;
            }
        }

        /// <summary>
        /// Only keys registered here get the culture-folder search; GetPathName treats every other
        /// key as a plain path.
        /// </summary>
        private void InitResourceCultureMap()
        {
            m_ResourceCultureMap.Add("IDR_HPTBASIC_KOR", new HslCultureMap("hpt/basic", "Basic.hpt"));
            m_ResourceCultureMap.Add("IDR_HPTBASICMAS_KOR", new HslCultureMap("hpt/basic", "Basic.mas"));
            m_ResourceCultureMap.Add("IDR_MOTIONPATH_SVG_7", new HslCultureMap("hpt/motion", "HslMotionPath.svg"));
        }
        #endregion

        #region ExecuteCommand

        /// <summary>
        /// Command names found in CommandMap are run asynchronously through Engine.ActorManager.
        /// Outside the map, only "GetNetfficeFileId" and names starting with "HncChatBot_" are
        /// handled, and any other name is ignored without error.
        /// </summary>
        public override void ExecuteCommand(string commandName, string commandArgs = null)
        {
            if (CommandMap.ContainsKey(commandName))
            {
                // If FrameSite knows no command by the mapped name, nothing is queued and the call
                // returns silently.
                var command = Engine.FrameSite.GetCommand(CommandMap[commandName]);

                if (command != null) 
                {
                    Dictionary<string, string> args = null;

                    // 将字符串解析为小字典
                    if (!string.IsNullOrEmpty(commandArgs))
                    {
                        // The argument text is turned into a dictionary by ChatBotUtil; with no
                        // text, args stays null and is passed on as null.
                        args = ChatBotUtil.CreateDicByText(commandArgs);
                    }

                    // The run is tagged CommandType.exFromControl so the actor manager can tell
                    // this source from other callers.
                    RunEventArgs arg = new RunEventArgs(Engine, command, args, CommandType.exFromControl);

                    // BeginInvoke queues the run on the application dispatcher and returns at
                    // once, so ExecuteCommand finishes before the actor executes and may be called
                    // off the UI thread; Application.Current must exist when it is called.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            Engine.ActorManager.Run(arg);
                        }), System.Windows.Threading.DispatcherPriority.Normal);
                }
            }
            else
            {
                if (commandName == "GetNetfficeFileId")
                {
                    // With no current frame or frame proxy there is no server file id to report,
                    // so the request ends here.
                    var frame = HslApp.Instance.Current;
                    if (frame == null || frame.FrameProxy == null) return;

                    var fileId = frame.FrameProxy.GetServerFileId();

                    // The recursive call uses a name absent from CommandMap but carrying the
                    // "HncChatBot_" prefix, so it lands in the ChatBotWS branch below with the
                    // file id as its argument text.
                    ExecuteCommand("HncChatBot_GetNetfficeFileId", fileId);
                }
                else if (commandName.StartsWith("HncChatBot_"))
                {
                    // The whole command name and raw argument text are passed through unparsed;
                    // ChatBotWS does its own interpretation.
                    ChatBotWS.ChatBotCommand(Engine, commandName, commandArgs);
                }
                
            }
        }
        #endregion

        #region MathEditor
        /// <summary>
        /// The editor is launched with the application name and current culture from this
        /// framework, and true is returned whatever the editor does.
        /// </summary>
        public override bool RunMathEditor(CMathDataSet managedSet, IntPtr hParent)
        {
            MathEditorApp.Instance.Run(HslApp.PathManager.AppName, GetCulture(), managedSet, hParent);
            return true;
        }
        #endregion

        #region Run

        /// <summary>
        /// The "as" cast yields null for an id that maps to no command or to a command of another
        /// type, and both cases return false. Unlike the three methods below, this one hands the
        /// command to HslApp.ActorManager directly rather than creating an actor through
        /// HslApp.ControlEngine.
        /// </summary>
        public override bool Run(int actionId, IntPtr? marker)
        {
            HslCommand cmd = HslApp.CommandManager.GetCommand(actionId) as HslCommand;
            if (cmd == null)
                return false;

            return HslApp.ActorManager.Run(cmd, marker);
        }

        #endregion

        #region GetDefault

        /// <summary>
        /// Creates a short-lived actor for the id, initialises it with the command, asks it for
        /// default parameters and releases it; false is returned at the first step that fails.
        /// </summary>
        public override bool GetDefault(int actionId, ref HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker)
        {
            HslCommand cmd = HslApp.CommandManager.GetCommand(actionId) as HslCommand;
            if (cmd == null)
                return false;

            IHslActor action = HslApp.ControlEngine.ActorManager.Create(cmd, marker) as IHslActor;
            if (action == null)
                return false;

            if (!action.Init(cmd))
                return false;

            // engineSet is passed by ref, so the actor may fill the caller's set or replace it
            // with a different instance.
            bool bRet = action.GetDefault(ref engineSet);

            // The actor is released only after GetDefault returns, so anything it wrote into
            // engineSet is already visible to the caller.
            action.ReleaseAction();

            return bRet;
        }

        #endregion

        #region Modify
        /// <summary>
        /// Follows the same create, Init, call and release sequence as GetDefault, but reports
        /// failure as 0. A non-zero value comes only from the actor's own Modify, so callers cannot
        /// tell a lookup failure from an actor that itself returned 0.
        /// </summary>
        public override int Modify(int actionId, ref HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker)
        {
            HslCommand cmd = HslApp.CommandManager.GetCommand(actionId) as HslCommand;
            if (cmd == null)
                return 0;

            IHslActor action = HslApp.ControlEngine.ActorManager.Create(cmd, marker) as IHslActor;
            if (action == null)
                return 0;

            if (!action.Init(cmd))
                return 0;

            int bRet = action.Modify(ref engineSet);

            action.ReleaseAction();

            return bRet;
        }
        #endregion

        #region Execute
        /// <summary>
        /// Unlike GetDefault and Modify, engineSet is passed by value here, so the actor can change
        /// the set's contents but cannot replace the caller's reference.
        /// </summary>
        public override bool Execute(int actionId, HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker)
        {
            HslCommand cmd = HslApp.CommandManager.GetCommand(actionId) as HslCommand;
            if (cmd == null)
                return false;

            IHslActor action = HslApp.ControlEngine.ActorManager.Create(cmd, marker) as IHslActor;
            if (action == null)
                return false;

            if (!action.Init(cmd))
                return false;

            // The actor's own result is returned unchanged once the actor has been released.
            bool bRet = action.Execute(engineSet);

            action.ReleaseAction();

            return bRet;
        }
        #endregion 
    }
}
