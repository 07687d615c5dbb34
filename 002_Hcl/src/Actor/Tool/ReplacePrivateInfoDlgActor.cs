/*
 * Drives the private information find-and-replace dialog. A converter maps dialog items to engine
 * items, one way only. OnUpdateDlgSet turns the stored search location and file name into absolute
 * paths for display. Four handlers each convert the current dialog set into a fresh engine set and
 * run one of four engine actions on it: check, find, replace and replace all.
 */
namespace Hcl.Actor.Tool
{
    using System.Windows;
    using HncParameterSetModule;
    using HclDialog = Hcl.Dialog;
    using HclAppModule;
    using HncOfficeModule;
    using Hnc.Office.Dlg;
    using Hnc.Office.Util;

    /// <summary>
    /// 개인 정보 찾아 바꾸기 대화 상자의 Actor
    /// </summary>
    internal class ReplacePrivateInfoDlgActor : HclDlgActor
    {
        #region Overridden Methods.
        /// <summary>
        /// 파라메터 셋 컨버터를 정의합니다.
        /// </summary>
        /// <returns></returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter c = new ParameterSetConverter(0, this.SetId);

            // Dialog item 11 goes to engine item 16396, with 3 where most mappings here use 1.
            // Every mapping in this converter runs only from the dialog set to the engine set.
            c.Add(11,
                3,
                16396,
                3,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // Items 0 to 7 map in order to engine items 16385 to 16392, so dialog index n goes to
            // 16385 + n.
            c.Add(0,
                1,
                16385,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(1,
                1,
                16386,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(2,
                1,
                16387,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(3,
                1,
                16388,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(4,
                1,
                16389,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(5,
                1,
                16390,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(6,
                1,
                16391,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(7,
                1,
                16392,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // Item 8 goes to 16393, with 6 in the second and fourth arguments where the others use
            // 1 or 3.
            c.Add(8,
                6,
                16393,
                6,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // Item 10 follows the same 16385 + n rule, giving 16395.
            c.Add(10,
                1,
                16395,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // From item 13 onward the engine id is the dialog index plus 16384, so 13 gives 16397,
            // 14 gives 16398 and 15 gives 16399. Item 12 has no mapping.
            c.Add(13,
                1,
                16397,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // 찾을 파일 위치
            c.Add(14,
                1,
                16398,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // 찾을 파일 이름
            c.Add(15,
                1,
                16399,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            c.Add(10,
                1,
                16395,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // Item 9 goes to 16394, which fits the 16385 + n rule of items 0 to 11.
            c.Add(9,
                1,
                16394,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            return c;
        }

        /// <summary>
        /// 대화 상자를 표시할 때 사용되는 매핑 셋을 생성합니다.
        /// </summary>
        /// <param name="dlgSet">만들어지는 매핑 셋</param>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // Builds an engine set from the dialog's current set so the location and name can be
            // read under their engine ids.
            HncParameterSet engineSet = this.ParameterSetConverter.ToEngineSet(this.Dlg.Set);

            string strLocation = engineSet.GetString(16398);
            string strName = engineSet.GetString(16399);

            // Location 16398 and name 16399 are written back as absolute paths into dialog items
            // 14 and 15, the items mapped to those ids above.
            dlgSet.SetString(14, PathUtil.PathToAbsolute(strLocation));
            dlgSet.SetString(15, PathUtil.PathToAbsolute(strName));
        }
        #endregion


        #region Event
        /// <summary>
        /// 확인 대화 상자의 상태가 변경됨을 알립니다.
        /// </summary>
        /// <param name="sender">메시지를 발생시킨 객체</param>
        /// <param name="e">RoutedEventArgs</param>
        private void ReplacePrivateInfoDlgActor_ExecuteCheck(object sender, RoutedEventArgs e)
        {
            // The current dialog set is converted on each call, so the action always works from
            // the latest values. The set is disposed after the action returns.
            using (HncParameterSet engineSet = this.ParameterSetConverter.ToEngineSet(this.Dlg.Set))
            {
                HclActionManager.GetInstance().ExecuteAction(Marker, 34272, engineSet);
            }
        }

        private void ReplacePrivateInfoDlgActor_ExecuteFind(object sender, RoutedEventArgs e)
        {
            using (HncParameterSet engineSet = this.ParameterSetConverter.ToEngineSet(this.Dlg.Set))
            {
                // Same steps as the check handler, with engine action 34273 in its place.
                HclActionManager.GetInstance().ExecuteAction(Marker, 34273, engineSet);
            }
        }

        private void ReplacePrivateInfoDlgActor_ExecuteReplace(object sender, RoutedEventArgs e)
        {
            using (HncParameterSet engineSet = this.ParameterSetConverter.ToEngineSet(this.Dlg.Set))
            {
                // Same steps as the check handler, with engine action 34274 in its place.
                HclActionManager.GetInstance().ExecuteAction(Marker, 34274, engineSet);
            }
        }

        private void ReplacePrivateInfoDlgActor_ExecuteReplaceAll(object sender, RoutedEventArgs e)
        {
            using (HncParameterSet engineSet = this.ParameterSetConverter.ToEngineSet(this.Dlg.Set))
            {
                // Same steps as the check handler, with engine action 34275 in its place.
                HclActionManager.GetInstance().ExecuteAction(Marker, 34275, engineSet);
            }
        }
        #endregion
    }
}
