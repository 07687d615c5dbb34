/*
 * Connects the slide show setup dialog to engine settings. HslDlgActor asks
 * OnCreateParameterSetConverter for a converter: ToDlgSet fills the dialog from the engine set and
 * ToEngineSet builds the engine set from the dialog. The IsSetupStamp flag is passed into the
 * converter when it is created, and it adds one extra marker item to the dialog set. On the first
 * OnInit the actor attaches a DRM check handler and a site object to the dialog. The site object
 * resolves stamp icon paths. The handler decides, per widget, whether a DRM command counts as
 * handled.
 */
using System;
using System.Text;

using HncParameterSetModule;
using HncOfficeModule;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

using Hsl.Define;
using Hnc.Office.Dlg;
using HslAppModule;

namespace Hsl.Actor.SlideShow
{
    class SetupShowDlgActor : HslDlgActor
    {
        /// <summary>
        /// Dialog site whose only job is to turn a stamp type into an icon file path. OnInit
        /// creates one instance and attaches it to the dialog the first time the actor is
        /// initialized.
        /// </summary>
        class SetupShowDlgSite : Hsl.Dlg.ISetupShowDlgSite
        {
            public SetupShowDlgSite()
            {
            }

            /// <summary>
            /// Types 0 to 9 map in order to resource ids 54 to 63, so type 3 resolves to id 57. Any
            /// other type, including a negative one, returns an empty string and does no path
            /// lookup.
            /// </summary>
            public string GetStampPath(int type)
            {
                int resId = 0;
                switch (type)
                {
                    case 0:
                        resId = 54;
                        break;
                    case 1:
                        resId = 55;
                        break;
                    case 2:
                        resId = 56;
                        break;
                    case 3:
                        resId = 57;
                        break;
                    case 4:
                        resId = 58;
                        break;
                    case 5:
                        resId = 59;
                        break;
                    case 6:
                        resId = 60;
                        break;
                    case 7:
                        resId = 61;
                        break;
                    case 8:
                        resId = 62;
                        break;
                    case 9:
                        resId = 63;
                        break;
                    default:
                        return string.Empty;
                }
                // The chosen id is looked up among the dialog static resources through
                // HslBasePath.GetIconFilePath.
                return HslAppModule.HslBasePath.GetIconFilePath((int)HslDef.HslStaticType.HSL_STATIC_DLG, resId);
            }
        }

        /// <summary>
        /// Moves settings between the engine set and the dialog set one item at a time, renaming
        /// item ids in each direction. Both methods always build a new set and never change their
        /// input.
        /// </summary>
        class SetupShowDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// Id of the sets that ToDlgSet builds; OnCreateParameterSetConverter passes 0.
            /// </summary>
            private int dlgSetId;
            /// <summary>
            /// Id of the sets that ToEngineSet builds; the actor passes its own SetId.
            /// </summary>
            private int engineSetId;
            /// <summary>
            /// When true, ToDlgSet also writes HSL_ID_ID = 1 into the dialog set. ToEngineSet never
            /// reads that item back.
            /// </summary>
            private bool m_IsSetupStamp;

            public SetupShowDlgParameterSetConvert(int dlgSetId, int engineSetId, bool isSetupStamp)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
                this.m_IsSetupStamp = isSetupStamp;
            }
            #region IParameterSetConverter 成员

            /// <summary>
            /// Builds the dialog set from the engine set. The nested GIF, memo and notify-memo sets
            /// are unpacked only when the engine provides them; if one is missing, its dialog items
            /// stay unset.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);
                dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_GLOBALPEN_OVERLAP, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_GLOBALPEN_OVERLAP));
                if (true == m_IsSetupStamp)
                {
                    dlgSet.SetUInt((int)HslDef.HslBaseProperty.HSL_ID_ID, (int)HncParameterSet.ValueType.UInt32, 1);
                }
                dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_POINTERTYPE, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_POINTERTYPE));

                dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_PLAYCONTINUOUS, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_PLAYCONTINUOUS));
                dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_SHOWTYPE2, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_SHOWTYPE2));

                // The pointer color item set is handed over as a whole under a different item id,
                // not copied field by field.
                var pointerColorSet = engineSet.GetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_POINTERCOLORINFO);
                dlgSet.SetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_POINTERCOLOR, pointerColorSet);


                // Position values go to dialog items with other names: NEXTX becomes FROMX, and
                // NEXTY becomes the screen device number as UInt8.
                dlgSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_FROMX, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTX));
                dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_SHOWTYPE, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_SHOWTYPE));
                dlgSet.SetUInt((int)HslDef.HslScreenProperty.HSL_SCREEN_DEVICENO, (int)HncParameterSet.ValueType.UInt8, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTY));
                // The target extents depend on the show type. Type 1 takes the NEXTW and NEXTH
                // sizes as they are, as ToEngineSet stores them back. Any other type derives TOY
                // from NEXTY + NEXTX - 1; for example, 5 and 3 give 7.
                if (engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_SHOWTYPE) == 1)
                {
                    dlgSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_TOX, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTW));
                    dlgSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_TOY, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTH));
                }
                else
                {
                    dlgSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_TOX, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTY));
                    dlgSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_TOY, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTY) + engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTX) - 1);
                }
                // NEXTWIDTH is copied only if the engine set contains it. ToEngineSet writes it
                // back only for show type 2.
                if (true == engineSet.ItemExist((int)HslDef.HslPPTProperty.HSL_PPT_NEXTWIDTH))
                {
                    dlgSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_WIDTH, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTWIDTH));
                }
                dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_TITLESHOW, (int)HncParameterSet.ValueType.Int32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_TITLESHOW));
                // Back color, stamp color and the GIF edge value are read with GetInt and stored
                // as unsigned values.
                dlgSet.SetUInt((int)HslDef.HslScreenProperty.HSL_SCREEN_SCREENCOLOR, (int)HncParameterSet.ValueType.UInt32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_BACKCOLOR));
                // Without a GIF set, the dialog gets neither a screen type nor an edge value.
                HncParameterSet gifSet = engineSet.GetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_INFO_GIF);
                if (null != gifSet)
                {
                    dlgSet.SetInt((int)HslDef.HslScreenProperty.HSL_SCREEN_TYPE, (int)HncParameterSet.ValueType.Int32, gifSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_BACKSHOW));
                    dlgSet.SetUInt((int)HslDef.HslScreenProperty.HSL_SCREEN_EDGESCORE, (int)HncParameterSet.ValueType.UInt8, gifSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_BACKCOLORSHOW));
                }
                dlgSet.SetUInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_STAMPCOLOR, (int)HncParameterSet.ValueType.UInt32, engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_STAMPCOLOR));
                // The memo and notify-memo sets use the same inner item ids. Only the dialog-side
                // ids differ, plain versus NOTIFY-prefixed.
                HncParameterSet memoInfoSet = engineSet.GetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_INFO_MEMO);
                if (null != memoInfoSet)
                {
                    dlgSet.SetString((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MEMOBKCOLOR, memoInfoSet.GetString((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLOR));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MEMOBKCOLORARGB, (int)HncParameterSet.ValueType.Int32, memoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLORARGB));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_INPUTLMT, (int)HncParameterSet.ValueType.Int32, memoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_INPUTLMT));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MONITORHMON, (int)HncParameterSet.ValueType.Int32, memoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORHMON));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MONITORVMON, (int)HncParameterSet.ValueType.Int32, memoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORVMON));
                }
                HncParameterSet notifyMemoInfoSet = engineSet.GetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_INFO_NOTIFYMEMO);
                if (null != notifyMemoInfoSet)
                {
                    dlgSet.SetString((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMEMOBKCOLOR, notifyMemoInfoSet.GetString((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLOR));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMEMOBKCOLORARGB, (int)HncParameterSet.ValueType.Int32, notifyMemoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLORARGB));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYINPUTLMT, (int)HncParameterSet.ValueType.Int32, notifyMemoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_INPUTLMT));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMONITORHMON, (int)HncParameterSet.ValueType.Int32, notifyMemoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORHMON));
                    dlgSet.SetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMONITORVMON, (int)HncParameterSet.ValueType.Int32, notifyMemoInfoSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORVMON));
                }

                // Monitor and number data need the current frame's UI helper. If the frame or the
                // helper is missing, the set is returned with all the items above filled in but
                // none of the items below.
                var frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return dlgSet;
                }
                var uiHelper = frame.GetUIHelper();
                if (null == uiHelper)
                {
                    return dlgSet;
                }

                // The prompter monitor array is forwarded only if the engine provides the set that
                // contains it.
                HncParameterSet connectedMonitorSet = engineSet.GetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_PROMPTERMONITORINFO_ARRAY);
                HncParameterArray monitorArray;
                if (null != connectedMonitorSet)
                {
                    monitorArray = connectedMonitorSet.GetItemArray((int)HslDef.HslParameterSetItemId.HSL_PARAM_SET_ARRAY);
                    dlgSet.SetItemArray((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MONITORINFOARRAY, monitorArray);
                }
                // Builds a string array with one entry per connected-monitor description, in the
                // helper's order. Two descriptions fill indexes 0 and 1; an empty result gives an
                // empty array.
                string[] monitorDescArray = uiHelper.GetMonitorInfoDesc();
                HncParameterArray makedArray = new HncParameterArray(monitorDescArray.Length);
                int idx = 0;
                foreach (var desc in monitorDescArray)
                {
                    makedArray.SetString(idx++, desc);
                }
                dlgSet.SetItemArray((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_CONNECTEDMONITORARRAY, makedArray);

                // The number format set comes from the UI helper, with -1 passed for both index
                // arguments.
                HncParameterSet numberSet = uiHelper.GetParameterSet(HslAppModule.ParameterType.Number, -1, -1);
                dlgSet.SetItemSet((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NUMBERTYPE, numberSet);
                return dlgSet;
            }

            /// <summary>
            /// Builds a new engine set from the dialog values. Unlike ToDlgSet, it always creates
            /// the GIF, memo and notify-memo sets, even if the dialog lacks their items. It writes
            /// no FROMX, device number or monitor items back.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);
                engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_GLOBALPEN_OVERLAP, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_GLOBALPEN_OVERLAP));
                engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_POINTERTYPE, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_POINTERTYPE));
                engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_PLAYCONTINUOUS, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_PLAYCONTINUOUS));
                engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_SHOWTYPE2, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_SHOWTYPE2));
                engineSet.SetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_POINTERCOLORINFO, dlgSet.GetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_POINTERCOLOR));
                engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_SHOWTYPE, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_SHOWTYPE));
                // The show type stored just above decides which size items are written. Type 1
                // stores TOX and TOY as NEXTW and NEXTH. Type 2 stores WIDTH as NEXTWIDTH. Any
                // other type writes neither.
                if (engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_SHOWTYPE) == 1)
                {
                    engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTW, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_TOX));
                    engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTH, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_TOY));
                }
                else if (engineSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_SHOWTYPE) == 2)
                {
                    engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_NEXTWIDTH, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslPPTProperty.HSL_PPT_WIDTH));
                }
                engineSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_TITLESHOW, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_TITLESHOW));
                engineSet.SetUInt((int)HslDef.HslPPTProperty.HSL_PPT_BACKCOLOR, (int)HncParameterSet.ValueType.UInt32, dlgSet.GetInt((int)HslDef.HslScreenProperty.HSL_SCREEN_SCREENCOLOR));
                // The GIF container is created with the ARGB set id and carries the screen type
                // and the edge value back to the engine.
                HncParameterSet gifSet = new HncParameterSet((int)HslDef.HslParameterSetId.HSL_PARSET_ARGB);
                gifSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_BACKSHOW, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslScreenProperty.HSL_SCREEN_TYPE));
                gifSet.SetUInt((int)HslDef.HslPPTProperty.HSL_PPT_BACKCOLORSHOW, (int)HncParameterSet.ValueType.UInt8, dlgSet.GetInt((int)HslDef.HslScreenProperty.HSL_SCREEN_EDGESCORE));
                engineSet.SetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_INFO_GIF, gifSet);
                engineSet.SetUInt((int)HslDef.HslPPTProperty.HSL_PPT_STAMPCOLOR, (int)HncParameterSet.ValueType.UInt32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_STAMPCOLOR));
                // Memo info is returned as a new MEMOINFO set. The notify memo below uses the same
                // layout but reads the NOTIFY-prefixed dialog items.
                HncParameterSet memoInfoSet = new HncParameterSet((int)HslDef.HslParameterSetId.HSL_PARSET_MEMOINFO);
                memoInfoSet.SetString((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLOR, dlgSet.GetString((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MEMOBKCOLOR));
                memoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLORARGB, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MEMOBKCOLORARGB));
                memoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_INPUTLMT, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_INPUTLMT));
                memoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORHMON, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MONITORHMON));
                memoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORVMON, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_MONITORVMON));
                engineSet.SetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_INFO_MEMO, memoInfoSet);
                HncParameterSet notifyMemoInfoSet = new HncParameterSet((int)HslDef.HslParameterSetId.HSL_PARSET_MEMOINFO);
                notifyMemoInfoSet.SetString((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLOR, dlgSet.GetString((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMEMOBKCOLOR));
                notifyMemoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_MEMOBKCOLORARGB, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMEMOBKCOLORARGB));
                notifyMemoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_INPUTLMT, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYINPUTLMT));
                notifyMemoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORHMON, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMONITORHMON));
                notifyMemoInfoSet.SetInt((int)HslDef.HslPPTProperty.HSL_PPT_MONITORVMON, (int)HncParameterSet.ValueType.Int32, dlgSet.GetInt((int)HslDef.HslSetupShowProperty.HSL_PROPERTY_NOTIFYMONITORVMON));
                engineSet.SetItemSet((int)HslDef.HslPPTProperty.HSL_PPT_INFO_NOTIFYMEMO, notifyMemoInfoSet);

                return engineSet;
            }

            #endregion
        }

        /// <summary>
        /// Read only when the converter is created, so a subclass must set it before then.
        /// SetupStampDlgActor does this in its constructor.
        /// </summary>
        protected bool IsSetupStamp { get; set; }

        public SetupShowDlgActor()
        {
            IsSetupStamp = false;
        }

        /// <summary>
        /// Creates the converter with dialog set id 0, the actor's SetId and the IsSetupStamp value
        /// at that moment.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new SetupShowDlgParameterSetConvert(0, SetId, IsSetupStamp);
        }

        /// <summary>
        /// IsInit is read before base.OnInit runs. The DRM handler and the site are attached only
        /// when it was false, so repeated init calls do not subscribe the handler again. If the
        /// base init fails, the method returns false before attaching anything.
        /// </summary>
        protected override bool OnInit(HslCommand command)
        {
            bool firstInit = IsInit;

            if (false == base.OnInit(command))
            {
                return false;
            }

            if (false == firstInit)
            {
                ((Dialog)Dlg).CheckDRMCommand += new Dialog.DRMEventHandler(Dlg_CheckDRMCommand);
                (Dlg as Hsl.Dlg.SetupShowDlg).Site = new SetupShowDlgSite();
            }

            return true;
        }

        /// <summary>
        /// Sets Handled to false when there is no current frame or the sender is not a Widget.
        /// Otherwise Handled takes the DRM manager's answer for that widget id and the frame window
        /// handle.
        /// </summary>
        void Dlg_CheckDRMCommand(object sender, Hnc.Controls.Views.DRMEventArgs e)
        {
            var frame = HslApp.Instance.Current;
            if (null == frame)
            {
                e.Handled = false;
                return;
            }

            var view = sender as Widget;
            if (null == view)
            {
                e.Handled = false;
                return;
            }
            bool isDRM = HslDRMManagerProxy.GetInstance().CheckActionExecute(view.Id, frame.FrameWindow.GetWindowHandle(true));
            e.Handled = isDRM;
        }
    }
}
