/*
 * Fills the about dialog's parameter set and adds two actors that hand a purchase request and a
 * my-page request to OfficeUtil with the shared control engine. OnUpdateDlgSet writes the logo
 * image first, so the logo still reaches the dialog when no frame or UI helper is available. It
 * then copies product text and folder paths from the current frame's UI helper into fixed
 * parameter ids.
 */
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor
{
    using Hnc.Controls;
    using Hnc.Office.Util;

    class AboutDlgActor : HslDlgActor
    {
        /// <summary>
        /// <see cref="HslDlgActor.OnUpdateDlgSet"/>
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // Get Image URI
            var imageUri = Hnc.SplashScreen.SplashScreen.GetImageUri(
                                HslApp.PathManager.AppName, HslApp.PathManager.UxXmlName, 
                                Hnc.Controls.Manager.PathManager.DefaultUxXmlName, HslApp.PathManager.CultureName, 
                                Hnc.Controls.Manager.PathManager.IsRtlCulture(HslApp.PathManager.CultureName),
                                Hnc.Controls.Manager.PathManager.ExeDir,
                                "hshow_logo.png");

            // The logo entry is written only when a URI was resolved; an empty or null result
            // leaves that entry unset.
            if (!string.IsNullOrEmpty(imageUri))
                dlgSet.SetString((uint)OfficeDefine.HwpHaboutDlgParaSet, imageUri);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();

            if (uiHelper == null)
                return;

            // Indexes 0 to 3 are read without a length check, so the helper must return at least
            // four entries; UserFeedbackDlgActor reads the same slot 3.
            string[] productInfo = uiHelper.GetProductInfo();

            dlgSet.SetString((uint)HwpHaboutDlgParaId.CAPTION, productInfo[0]);
            dlgSet.SetString((uint)HwpHaboutDlgParaId.PRODUCT, productInfo[1]);
            dlgSet.SetString((uint)HwpHaboutDlgParaId.COPYRIGHT, productInfo[2]);
            dlgSet.SetString((uint)HwpHaboutDlgParaId.WEBSITE, productInfo[3]);

            // Folder info is read at indexes 0 to 4, so the helper must return at least five
            // entries.
            string[] productFolderInfo = uiHelper.GetProductFolderInfo();

            dlgSet.SetString((uint)HAboutDlgParaId.HSHOW_FOLDER_PATH, productFolderInfo[0]);
            dlgSet.SetString((uint)HAboutDlgSubFolderOption.HSHOW_USER_SETTING_FOLDER_PATH + 0, productFolderInfo[1]);
            dlgSet.SetString((uint)HAboutDlgSubFolderOption.HSHOW_DEFAULT_TEMPLATE_FOLDER_PATH + 0, productFolderInfo[2]);
            dlgSet.SetString((uint)HAboutDlgSubFolderOption.HSHOW_DEFAULT_FILE_FOLDER_PATH + 0, productFolderInfo[3]);
            dlgSet.SetString((uint)HAboutDlgSubFolderOption.HSHOW_WORKSPACE_FOLDER_PATH + 0, productFolderInfo[4]);

        }
    }

    class BuyProductActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            OfficeUtil.DoBuyProduct(HslApp.ControlEngine);
            return true;
        }
    }

    class MypageMelteVanActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            OfficeUtil.DoMyPageMeltevan(HslApp.ControlEngine);
            return true;
        }
    }
}
