/*
 * Holds slide show actors of three kinds: several that add nothing to their base, a theme show
 * list handler, and dialog actors that convert between dialog and engine parameter sets.
 * ThemeShowListActor maps the sending list's id to a group number and runs the current frame's
 * action with that group and the selected index. SetupThemeShowDlgActor converts theme show
 * settings both ways and asks the DRM manager whether each dialog command may run.
 * CustomShowDlgActor answers new, edit, duplicate and delete by running CreateCustomShowDlgActor
 * or engine actions, then refills its list of show names from the resulting set.
 */
using Hsl.Dlg;
using System;
using System.Collections.Generic;
using System.Text;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;


namespace Hsl.Actor.SlideShow
{
    /// <summary>
    /// This actor and the next three have only empty constructors, so they behave exactly like
    /// HslActor.
    /// </summary>
    class BreakWhiteScreenActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public BreakWhiteScreenActor()
		{
        }

        #endregion
    }

    class VisibleInkActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public VisibleInkActor()
		{
        }

        #endregion
    }

    class ShowEmpasisEffectStartActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShowEmpasisEffectStartActor()
		{
        }

        #endregion
    }

    class ShowEmpasisEffectStopActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShowEmpasisEffectStopActor()
		{
        }

        #endregion
    }

    class ViewThemeShowActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ViewThemeShowActor()
        {
        }

        #endregion
    }

    /// <summary>
    /// Adds nothing to ViewThemeShowActor, which itself adds nothing to HslActor.
    /// </summary>
    class ViewThemeShowButtonActor : ViewThemeShowActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ViewThemeShowButtonActor()
        {
        }

        #endregion
    }

    /// <summary>
    /// Runs when a theme show list raises its run event, passing the list's group and selection to
    /// the engine through the current frame.
    /// </summary>
    class ThemeShowListActor : HslFrameActor
    {
        #region Actor重载

        protected override bool OnRun(RunEventArgs args)
        {
            // Returns false without acting when there is no current frame, when the sender is not
            // a List, or when the list id is not one of the known groups.
            HslFrame hslCurrentFrame = HslApp.Instance.Current;
            if (hslCurrentFrame == null)
                return false;

            List list = args.Sender as List;
            if (list == null)
                return false;

            // For example, a list with id IDC_Season gives group 1, so the engine receives group 1
            // together with that list's SelectedIndex.
            int groupId = GetGroupIndex(list.Id);
            if (groupId == -1)
                return false;

            // The outer set uses the actor's SetId, and the group and selection go into a nested
            // SLIDE_THEMESHOW_INDEX_SET item set stored under the field of the same name.
            HncParameterSet parameterSet = new HncParameterSet(SetId);
            HncParameterSet groupIndexSet = new HncParameterSet((int)ParametersSets.SLIDE_THEMESHOW_INDEX_SET);
            groupIndexSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_GROUP_INDEX, 9, groupId);
            groupIndexSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_SEL_INDEX, 9, list.SelectedIndex);
            
            parameterSet.SetItemSet((int)ParametersFields.SLIDE_THEMESHOW_INDEX_SET,
                (HncParameterSetModule.HncParameterSet)groupIndexSet);

            // The frame's result for this action becomes the result of OnRun.
            bool bRes = hslCurrentFrame.ExecuteSetAction(this.ActionId, (HncParameterSetModule.HncParameterSet)parameterSet);

            parameterSet.Dispose();
            parameterSet = null;
            return bRes;
        }

        /// <summary>
        /// Maps a list id to a theme group from 0 to 3. Any other id, null included, falls through
        /// the switch to -1, and OnRun treats -1 as failure.
        /// </summary>
        private int GetGroupIndex(string groupString)
        {
            switch (groupString)
            {
                case "IDC_Media":
                    return 0;

                case "IDC_Season":
                    return 1;

                case "IDC_Others":
                    return 2;

                case "IDC_Custom":
                    return 3;
            }
            return -1;
        }
        #endregion
    }

    /// <summary>
    /// Dialog actor for the theme show settings. Its converter maps engine fields to the dialog and
    /// back, and each dialog command is first checked with the DRM manager.
    /// </summary>
    class SetupThemeShowDlgActor : HslDlgActor
    {
        protected bool IsSetupStamp { get; set; }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public SetupThemeShowDlgActor()
        { 
        }

        #endregion

        #region HslDlgActor重载
        /// <summary>
        /// 创建参数集转换器
        /// </summary>
        /// <returns>参数集转换器</returns>
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog side of the converter uses set id 0; the engine side uses the actor's
            // SetId.
            return new SetupThemeShowDlgParameterSetConvert(0, SetId);
        }

        protected override bool OnInit(HslCommand command)
        {
            // IsInit is read before base.OnInit runs, so the DRM handler is attached only when the
            // actor was not yet initialized on entry. Subscribing on every call would stack
            // duplicate handlers and run the check once per handler.
            bool bIsInit = IsInit;

            if (false == base.OnInit(command))
            {
                return false;
            }

            if (!bIsInit)
            {
                Dlg.CheckDRMCommand += new Hnc.Controls.Views.Dialog.DRMEventHandler(Dlg_CheckDRMCommand);
            }

            return true;
        }

        /// <summary>
        /// Sets e.Handled to the DRM manager's answer for the sending widget's id and the frame
        /// window handle. With no current frame, or a sender that is not a Widget, Handled is set
        /// to false.
        /// </summary>
        void Dlg_CheckDRMCommand(object sender, Hnc.Controls.Views.DRMEventArgs e)
        {
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                e.Handled = false;
                return;
            }

            Widget widget = sender as Widget;
            if (widget == null)
            {
                e.Handled = false;
                return;
            }

            bool bExcute = HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionExecute(widget.Id, currentFrame.FrameWindow.GetWindowHandle(true));
            e.Handled = bExcute;
        }

        #endregion

        /// <summary>
        /// Converts between the engine's theme show set and the dialog set. Times are in
        /// milliseconds on the engine side and in seconds on the dialog side, and the engine view
        /// mode is the inverse of the dialog's auto play flag.
        /// </summary>
        private class SetupThemeShowDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;
            public SetupThemeShowDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Copies every engine field into the dialog set first, then lets the theme type
            /// override some of them.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
                dlgSet.SetUInt((int)SetupThemeShowDlg.EType, 8, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_TYPE));
                dlgSet.SetUInt((int)SetupThemeShowDlg.ESkin, 8, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_SKIN));
                dlgSet.SetUInt((int)SetupThemeShowDlg.ETransition, 8, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_TRANSITION));
                // AutoPlay is 1 only when the engine view mode is 0; any nonzero view mode gives
                // AutoPlay 0.
                dlgSet.SetInt((int)SetupThemeShowDlg.AutoPlay, 4, engineSet.GetInt((int)ParametersFields.SLIDE_THEMESHOW_VIEW_MODE) != 0 ? 0 : 1);
                dlgSet.SetInt((int)SetupThemeShowDlg.Loop, 4, engineSet.GetInt((int)ParametersFields.SLIDE_THEMESHOW_LOOP_PLAY));
                dlgSet.SetInt((int)SetupThemeShowDlg.Narration, 4, engineSet.GetInt((int)ParametersFields.SLIDE_THEMESHOW_NARRATION));
                // Engine milliseconds become dialog seconds: for example, 2500 becomes 2.5f.
                dlgSet.SetFloat((int)SetupThemeShowDlg.DelayTime, 10, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_DELAY_TIME) / 1000.0f);
                dlgSet.SetUInt((int)SetupThemeShowDlg.EPlayMode, 8, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_ORDER));
                dlgSet.SetFloat((int)SetupThemeShowDlg.DurationTime, 10, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_DURATION_TIME) / 1000.0f);
                dlgSet.SetUInt((int)SetupThemeShowDlg.ESoundIndex, 8, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_SOUND_LIST_INDEX));
                dlgSet.SetUInt((int)SetupThemeShowDlg.WarMark, 8, engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_STAMP));
                dlgSet.SetString((int)SetupThemeShowDlg.Tempsoundpath, engineSet.GetString((int)ParametersFields.SLIDE_THEMESHOW_BKSOUND_PATH));


                // A nonzero theme type replaces the copied skin, transition, play mode and sound
                // index with the helper's values for that type, and clears the temporary sound
                // path. Type 0 keeps the engine's own values.
                int nType = (int)engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_TYPE);
                if (nType != 0)
                {
                    HslAppModule.HslThemeShowHelper themeShowHelper = new HslAppModule.HslThemeShowHelper();
                    dlgSet.SetUInt((int)SetupThemeShowDlg.ESkin, 8, themeShowHelper.GetThemeSkinID(nType));
                    dlgSet.SetUInt((int)SetupThemeShowDlg.ETransition, 8, themeShowHelper.GetThemeTransitionID(nType));
                    dlgSet.SetUInt((int)SetupThemeShowDlg.EPlayMode, 8, themeShowHelper.GetThemeAttributeID(nType));
                    dlgSet.SetUInt((int)SetupThemeShowDlg.ESoundIndex, 8, themeShowHelper.GetThemeSoundIndex(nType));
                    dlgSet.SetString((int)SetupThemeShowDlg.Tempsoundpath, "");
                    themeShowHelper.Dispose();
                    themeShowHelper = null;
                }

                // Only for skin 14 is the stamp background sound path handed to the dialog as the
                // user sound path.
                if (engineSet.GetUInt((int)ParametersFields.SLIDE_THEMESHOW_SKIN) == 14)
                {
                    dlgSet.SetString((int)SetupThemeShowDlg.UserSoundPath, engineSet.GetString((int)ParametersFields.SLIDE_THEMESHOW_STAMP_BKSOUND_PATH));
                }
                
                return dlgSet;
            }

            /// <summary>
            /// Reverses ToDlgSet field by field, routing the temporary sound path through the
            /// frame's sound list on the way.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_TYPE, 8, dlgSet.GetUInt((int)SetupThemeShowDlg.EType));
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_SKIN, 8, dlgSet.GetUInt((int)SetupThemeShowDlg.ESkin));
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_TRANSITION, 8, dlgSet.GetUInt((int)SetupThemeShowDlg.ETransition));
                // Inverse of the AutoPlay mapping in ToDlgSet: AutoPlay 1 gives view mode 0 and
                // AutoPlay 0 gives 1. A round trip therefore keeps view modes 0 and 1, but turns
                // any other nonzero mode into 1.
                engineSet.SetInt((int)ParametersFields.SLIDE_THEMESHOW_VIEW_MODE, 4, dlgSet.GetInt((int)SetupThemeShowDlg.AutoPlay) != 0 ? 0 : 1);
                engineSet.SetInt((int)ParametersFields.SLIDE_THEMESHOW_LOOP_PLAY, 4, dlgSet.GetInt((int)SetupThemeShowDlg.Loop));
                engineSet.SetInt((int)ParametersFields.SLIDE_THEMESHOW_NARRATION, 4, dlgSet.GetInt((int)SetupThemeShowDlg.Narration));
                // Dialog seconds become engine milliseconds, truncated by the int cast: for
                // example, 2.5 gives 2500 and 0.0015 gives 1.
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_DELAY_TIME, 8, (int)(dlgSet.GetFloat((int)SetupThemeShowDlg.DelayTime) * 1000.0f));
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_ORDER, 8, dlgSet.GetUInt((int)SetupThemeShowDlg.EPlayMode));
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_DURATION_TIME, 8, (int)(dlgSet.GetFloat((int)SetupThemeShowDlg.DurationTime) * 1000.0f));
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_SOUND_LIST_INDEX, 8, dlgSet.GetUInt((int)SetupThemeShowDlg.ESoundIndex));
                // When a current frame and its sound list exist, the temporary path is replaced by
                // the sound list's user sound path for it. Otherwise it is stored unchanged.
                string tempsoundpath = dlgSet.GetString((int)SetupThemeShowDlg.Tempsoundpath);
                HslFrame hslCurFrame = HslApp.Instance.Current;

                if (hslCurFrame != null)
                {
                    var _hslSoundList = hslCurFrame.GetSoundList();
                    if (_hslSoundList != null)
                    {
                        tempsoundpath = _hslSoundList.GetUserSoundPath(tempsoundpath);
                    }
                }
                engineSet.SetString((int)ParametersFields.SLIDE_THEMESHOW_BKSOUND_PATH, tempsoundpath);
                engineSet.SetUInt((int)ParametersFields.SLIDE_THEMESHOW_STAMP, 8, dlgSet.GetUInt((int)SetupThemeShowDlg.WarMark));
                // The user sound path is written only for skin 14, and only when the dialog set
                // actually contains it. This matches the skin check in ToDlgSet.
                if(dlgSet.GetUInt((int)SetupThemeShowDlg.ESkin) == 14 && dlgSet.ItemExist((int)SetupThemeShowDlg.UserSoundPath))
                {
                    engineSet.SetString((int)ParametersFields.SLIDE_THEMESHOW_STAMP_BKSOUND_PATH, dlgSet.GetString((int)SetupThemeShowDlg.UserSoundPath));
                }
				
                return engineSet;
            }
        }
    }
	
	

    /// <summary>
    /// Dialog actor that lists custom shows. Its new, edit, duplicate and delete buttons each
    /// change the shows and then refill the dialog's name list from the resulting engine set.
    /// </summary>
    class CustomShowDlgActor : HslDlgActor
    {
        #region 构造函数
        public CustomShowDlgActor()
        { 
        }
        #endregion

        #region HslDlgActor重载

        protected override bool OnInit(HslCommand command)
        {
            // Returns early once initialized, so the four button handlers are subscribed only on
            // the first init.
            if (IsInit)
            {
                return true;
            }

            if (!base.OnInit(command))
            {
                return false;
            }

            ((CustomShowDlg)Dlg).ExecuteNew += new System.Windows.RoutedEventHandler(CustomShowDlgActor_ExecuteNew);
            ((CustomShowDlg)Dlg).ExecuteEdit += new System.Windows.RoutedEventHandler(CustomShowDlgActor_ExecuteEdit);
            ((CustomShowDlg)Dlg).ExecuteDuplicate += new System.Windows.RoutedEventHandler(CustomShowDlgActor_ExecuteDuplicate);
            ((CustomShowDlg)Dlg).ExecuteDelete += new System.Windows.RoutedEventHandler(CustomShowDlgActor_ExecuteDelete);
            return true;
        }

        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new CustomShowDlgParameterSetConvert(0, SetId);
        }

        #endregion

        #region 事件回调
        /// <summary>
        /// Creates a custom show through the create dialog: fetch defaults, show the dialog through
        /// Modify, execute, then refresh the list. Any failing step disposes the parameter set and
        /// the nested actor, then returns.
        /// </summary>
        private void CustomShowDlgActor_ExecuteNew(object sender, System.Windows.RoutedEventArgs e)
        {
            HslCommand createCustomShowCommand = HslApp.CommandManager.GetCommand("CreateCustomShowDlg") as HslCommand;
            if (createCustomShowCommand == null)
                return;

            CreateCustomShowDlgActor createCustomShowActor = new CreateCustomShowDlgActor();
            createCustomShowActor.Init(createCustomShowCommand);
            if (!IsInit)
                return;

            HncParameterSetModule.HncParameterSet createCustomShowParameterSet = new HncParameterSetModule.HncParameterSet((int)ParametersSets.SLIDE_SLIDESHOW_INDEX_SET);
            // A custom id of -1 marks a new show. CreateCustomShowDlgParameterSetConvert passes it
            // to the dialog as IsNew and then loads no existing name.
            createCustomShowParameterSet.SetInt((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOMID, (int)ParametersFieldsTypes.SLIDESHOW_INT_TYPE, -1);
            
            if (!createCustomShowActor.GetDefault(ref createCustomShowParameterSet))
            {
                createCustomShowParameterSet.Dispose();
                createCustomShowActor.Dispose();
                return;
            }

            // A Modify result of 0 ends the flow without executing. Modify takes the set by ref
            // and may replace it, so the set is null-checked before it is disposed.
            if (0 == createCustomShowActor.Modify(ref createCustomShowParameterSet))
            {
                if (null != createCustomShowParameterSet)
                {
                    createCustomShowParameterSet.Dispose();
                }
                createCustomShowActor.Dispose();
                return;
            }

            if (!createCustomShowActor.Execute(createCustomShowParameterSet))
            {
                createCustomShowParameterSet.Dispose();
                createCustomShowActor.Dispose();
                return;
            }

            // The executed set is read for the updated list of show names before it is disposed.
            InitCustomShowSet(createCustomShowParameterSet);
            createCustomShowParameterSet.Dispose();
            createCustomShowActor.Dispose();
        }

        /// <summary>
        /// Same flow as ExecuteNew, except the custom id is the list's selected index, so the
        /// create dialog opens on that existing show.
        /// </summary>
        private void CustomShowDlgActor_ExecuteEdit(object sender, System.Windows.RoutedEventArgs e)
        {
            List theCustomShowList = sender as List;
            if (theCustomShowList == null)
                return;

            HslCommand createCustomShowCommand = HslApp.CommandManager.GetCommand("CreateCustomShowDlg") as HslCommand;
            if (createCustomShowCommand == null)
                return;

            CreateCustomShowDlgActor createCustomShowActor = new CreateCustomShowDlgActor();
            createCustomShowActor.Init(createCustomShowCommand);
            if (!IsInit)
                return;

            HncParameterSetModule.HncParameterSet createCustomShowParameterSet = new HncParameterSetModule.HncParameterSet((int)ParametersSets.SLIDE_SLIDESHOW_INDEX_SET);
            createCustomShowParameterSet.SetInt((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOMID, (int)ParametersFieldsTypes.SLIDESHOW_INT_TYPE, theCustomShowList.SelectedIndex);
            if (!createCustomShowActor.GetDefault(ref createCustomShowParameterSet))
            {
                createCustomShowParameterSet.Dispose();
                createCustomShowActor.Dispose();
                return;
            }

            if (0 == createCustomShowActor.Modify(ref createCustomShowParameterSet))
            {
                if (null != createCustomShowParameterSet)
                {
                    createCustomShowParameterSet.Dispose();
                }
                createCustomShowActor.Dispose();
                return;
            }

            if (!createCustomShowActor.Execute(createCustomShowParameterSet))
            {
                createCustomShowParameterSet.Dispose();
                createCustomShowActor.Dispose();
                return;
            }

            InitCustomShowSet(createCustomShowParameterSet);
            createCustomShowParameterSet.Dispose();
            createCustomShowActor.Dispose();
        }

        /// <summary>
        /// Duplicates the selected show by running the engine action directly on the current frame,
        /// with no dialog, then refreshes the list from the same set.
        /// </summary>
        private void CustomShowDlgActor_ExecuteDuplicate(object sender, System.Windows.RoutedEventArgs e)
        {
            List theCustomShowList = sender as List;
            if (theCustomShowList == null)
                return;

            HslFrame hslCurrentFrame = HslApp.Instance.Current;
            if (hslCurrentFrame == null)
                return;

            HncParameterSetModule.HncParameterSet customShowParameterSet = new HncParameterSetModule.HncParameterSet((int)ParametersSets.SLIDE_SLIDESHOW_INDEX_SET);
            customShowParameterSet.SetInt((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOMID, (int)ParametersFieldsTypes.SLIDESHOW_INT_TYPE, theCustomShowList.SelectedIndex);
            
            // The action is created for the frame's marker through the action manager and is
            // disposed once the list has been refreshed.
            HncParameterSetModule.HncAction duplicateCustomShowAction = HslAppModule.HslActionManager.GetInstance().CreateAction(hslCurrentFrame.FrameProxy.GetMarker(), (int)ActionIDDefine.HSL_ACTION_DUPLICATE_CUSTOMSHOW);
            duplicateCustomShowAction.Execute(customShowParameterSet);
            InitCustomShowSet(customShowParameterSet);
            customShowParameterSet.Dispose();
            duplicateCustomShowAction.Dispose();
        }

        /// <summary>
        /// Same as ExecuteDuplicate, but runs the delete action on the selected show.
        /// </summary>
        private void CustomShowDlgActor_ExecuteDelete(object sender, System.Windows.RoutedEventArgs e)
        {
            List theCustomShowList = sender as List;
            if (theCustomShowList == null)
                return;

            HslFrame hslCurrentFrame = HslApp.Instance.Current;
            if (hslCurrentFrame == null)
                return;

            HncParameterSetModule.HncParameterSet customShowParameterSet = new HncParameterSetModule.HncParameterSet((int)ParametersSets.SLIDE_SLIDESHOW_INDEX_SET);
            customShowParameterSet.SetInt((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOMID, (int)ParametersFieldsTypes.SLIDESHOW_INT_TYPE, theCustomShowList.SelectedIndex);
            HncParameterSetModule.HncAction deleteCustomShowAction = HslAppModule.HslActionManager.GetInstance().CreateAction(hslCurrentFrame.FrameProxy.GetMarker(), (int)ActionIDDefine.HSL_ACTION_DELETE_CUSTOMSHOW);
            deleteCustomShowAction.Execute(customShowParameterSet);
            InitCustomShowSet(customShowParameterSet);
            customShowParameterSet.Dispose();
            deleteCustomShowAction.Dispose();
        }

        /// <summary>
        /// Copies the custom show names from the engine set into the dialog set's CustomShowList.
        /// If the nested set or its name array is missing, the dialog list is left as it was.
        /// </summary>
        private void InitCustomShowSet(HncParameterSetModule.HncParameterSet engineSet)
        {
            HncParameterSetModule.HncParameterSet resultSet = engineSet.GetItemSet((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_VALUE);
            if (null != resultSet)
            {
                HncParameterSetModule.HncParameterArray fieldArray = resultSet.GetItemArray((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_POINTER);
                if (null != fieldArray)
                {
                    int customShowCount = fieldArray.GetCount();
                    // A new array of the same count is filled string by string, so the dialog
                    // holds its own array rather than the engine's.
                    HncParameterSetModule.HncParameterArray resultArray = new HncParameterSetModule.HncParameterArray(customShowCount);
                    for (int i = 0; i < customShowCount; ++i)
                    {
                        resultArray.SetString(i, fieldArray.GetString(i));
                    }
                    this.Dlg.Set.SetItemArray((int)SetCustomShowDlg.CustomShowList, resultArray);
                }
            }
        }
        #endregion

        /// <summary>
        /// Converter for the custom show list dialog. Engine to dialog carries only the show names;
        /// dialog to engine carries only the chosen custom id.
        /// </summary>
        private class CustomShowDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;
            public CustomShowDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
                HncParameterSetModule.HncParameterSet resultSet = engineSet.GetItemSet((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_VALUE);
                if (null != resultSet)
                {
                    HncParameterSetModule.HncParameterArray fieldArray = resultSet.GetItemArray((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_POINTER);
                    if (null != fieldArray)
                    {
                        int customShowCount = fieldArray.GetCount();
                        HncParameterSetModule.HncParameterArray resultArray = new HncParameterSetModule.HncParameterArray(customShowCount);
                        for (int i = 0; i < customShowCount; ++i)
                        {
                            resultArray.SetString(i, fieldArray.GetString(i));
                        }
                        dlgSet.SetItemArray((int)SetCustomShowDlg.CustomShowList, resultArray);
                    }
                }
                return dlgSet;
            }

            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                // The dialog value in field 0 becomes the engine's custom id.
                engineSet.SetInt((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOMID, (int)ParametersFieldsTypes.SLIDESHOW_INT_TYPE,dlgSet.GetInt(0));
                
                return engineSet;
            }
        }
    }

    /// <summary>
    /// Dialog actor for creating or editing one custom show. Its converter needs ToDlgSet to run
    /// before ToEngineSet.
    /// </summary>
    class CreateCustomShowDlgActor : HslDlgActor
    {
        #region 构造函数
        public CreateCustomShowDlgActor()
        { 
        }
        #endregion

        #region HslDlgActor重载

        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new CreateCustomShowDlgParameterSetConvert(0, SetId);
        }
        #endregion
        /// <summary>
        /// Keeps a copy of the engine set from ToDlgSet, so that ToEngineSet can start from that
        /// copy and add only the custom name entry.
        /// </summary>
        private class CreateCustomShowDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;
            /// <summary>
            /// Null until ToDlgSet runs, and replaced by each later ToDlgSet call. ToEngineSet
            /// returns an empty set while it is null.
            /// </summary>
            private HncParameterSetModule.HncParameterSet CloneEngineSet;
            public CreateCustomShowDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

                CloneEngineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                // The freshly created set is the copy target here; ToEngineSet later clones it
                // into its own new set in the same way.
                engineSet.Clone(CloneEngineSet);

                // Each slide becomes an item set with its name and its flag as ItemIsSelect, all
                // gathered in the dialog's ResultArray.
                HncParameterSetModule.HncParameterSet allSlideSet = engineSet.GetItemSet((int)ParametersFields.SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST);
                if (null != allSlideSet)
                {
                    HncParameterSetModule.HncParameterArray fieldArray = allSlideSet.GetItemArray((int)ParametersFields.SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_VALUE);
                    if (null != fieldArray)
                    {
                        int allSlideCount = fieldArray.GetCount();

                        HncParameterSetModule.HncParameterArray resultArray = new HncParameterSetModule.HncParameterArray(allSlideCount);
                        for (int i = 0; i < allSlideCount; ++i)
                        {
                            HncParameterSetModule.HncParameterSet itemSet = fieldArray.GetItemSet(i);
                            HncParameterSetModule.HncParameterSet resultItemSet = new HncParameterSetModule.HncParameterSet((int)SetCustomShowDlg.ItemSet);
                            resultItemSet.SetString((int)SetCustomShowDlg.ItemName, itemSet.GetString((int)ParametersFields.SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_NAME));
                            resultItemSet.SetUInt((int)SetCustomShowDlg.ItemIsSelect, 4, itemSet.GetUInt((int)ParametersFields.SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_FLAG));
                            resultArray.SetItemSet(i, resultItemSet);
                        }
                        dlgSet.SetItemArray((int)SetCustomShowDlg.ResultArray, resultArray);
                    }
                }

                // The custom id reaches the dialog as IsNew. A value of -1 means a new show; any
                // other value also loads that show's name string and its number array.
                int iCustomShowID = engineSet.GetInt((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOMID);
                dlgSet.SetInt((int)SetCreateCustomShowDlg.IsNew, (int)ParametersFieldsTypes.SLIDESHOW_INT_TYPE, iCustomShowID);
                if (iCustomShowID != -1)
                {
                    HncParameterSetModule.HncParameterSet customShowNameSet = engineSet.GetItemSet((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_NAME);
                    if (null != customShowNameSet)
                    {
                        HncParameterSetModule.HncParameterArray customShowNameFieldArray = customShowNameSet.GetItemArray((int)ParametersFields.SLIDE_SLIDESHOW_NAME_ARRAY);
                        if (null != customShowNameFieldArray)
                        {
                            int nNameLength = customShowNameFieldArray.GetCount();
                            HncParameterSetModule.HncParameterArray nameArray = new HncParameterSetModule.HncParameterArray(nNameLength);
                            for (int i = 0; i < nNameLength; ++i)
                            {
                                nameArray.SetUInt(i, 8, (int)customShowNameFieldArray.GetUInt(i));
                            }
                            dlgSet.SetItemArray((int)SetCreateCustomShowDlg.CustomShowNameArray, nameArray);
                        }
                        dlgSet.SetString((int)SetCreateCustomShowDlg.CustonmName, customShowNameSet.GetString((int)ParametersFields.SLIDE_SLIDESHOW_NAME_POINTER));
                    }
                }

                // The list of existing show names is copied the same way as in InitCustomShowSet,
                // but into SetCreateCustomShowDlg.CustomShowList.
                HncParameterSetModule.HncParameterSet customShowSet = engineSet.GetItemSet((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_VALUE);
                if (null != customShowSet)
                {
                    HncParameterSetModule.HncParameterArray fieldArray = customShowSet.GetItemArray((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_POINTER);
                    if (null != fieldArray)
                    {
                        int customShowCount = fieldArray.GetCount();
                        HncParameterSetModule.HncParameterArray resultArray = new HncParameterSetModule.HncParameterArray(customShowCount);
                        for (int i = 0; i < customShowCount; ++i)
                        {
                            resultArray.SetString(i, fieldArray.GetString(i));
                        }
                        dlgSet.SetItemArray((int)SetCreateCustomShowDlg.CustomShowList, resultArray);
                    }
                }
                return dlgSet;
            }

            /// <summary>
            /// Starts from the set cloned in ToDlgSet and adds a SLIDE_SLIDESHOW_CUSTOM_NAME item
            /// set holding the dialog's name, its number array and that array's count.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                if(null == CloneEngineSet)
                  return engineSet;
                CloneEngineSet.Clone(engineSet);
                
                HncParameterSetModule.HncParameterSet customNameSet = new HncParameterSetModule.HncParameterSet((int)ParametersSets.SLIDE_SLIDESHOW_SET);
                HncParameterSetModule.HncParameterArray resultArray = dlgSet.GetItemArray((int)SetCreateCustomShowDlg.CustomShowNameArray);
                // With no name array in the dialog set, the cloned engine values come back without
                // a custom name entry.
                if (null == resultArray)
                    return engineSet;
                // The count matches the array stored below; for example, three entries store 3.
                customNameSet.SetUInt((int)ParametersFields.SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_COUNT, 8, resultArray.GetCount());
                customNameSet.SetString((int)ParametersFields.SLIDE_SLIDESHOW_NAME_POINTER, dlgSet.GetString((int)SetCreateCustomShowDlg.CustonmName));
                HncParameterSetModule.HncParameterArray nameArray = new HncParameterSetModule.HncParameterArray(resultArray.GetCount());
                resultArray.Clone(nameArray);
                customNameSet.SetItemArray((int)ParametersFields.SLIDE_SLIDESHOW_NAME_ARRAY, nameArray);

                engineSet.SetItemSet((int)ParametersFields.SLIDE_SLIDESHOW_CUSTOM_NAME, customNameSet);
                return engineSet;
            }
        }
    }
}
