namespace Hcl.Actor.Tool
{
    using HclDialog = Hcl.Dialog;
    using Hnc.Controls;
    using Hnc.Office.Dlg;

    /// <summary>
    /// Runs the spell check dialog modelessly with a site that owns the spelling helper.
    /// </summary>
    internal class SpellingDlgActor : HclDlgActor
    {
        // Actor가 Instance로 생성되기때문에...
        private SpellingDlgSite site;

        /// <summary>
        /// OnPopup에서는 Engine에서 여러가지 정보를 읽어서 처리 하지만
        /// OnModify에서는 Engine에서 정보 없이 비동기 방식으로 처리 되는
        /// 경우 OnPopup대신 OnModify에서 처리 한다.
        /// 단, OnPopup을 호출하여 기존 정보에 대한 처리를 끝낸후 처리 하도록 한다.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            // 이 경우는 Script로 호출되는 경우이다.
            return OnPopup(null);
        }

        /// <summary>
        /// The site is created and bound only on the first successful init, so repeated runs reuse
        /// the same dialog and helper.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            // The flag is read before base init, because base init may set it and would hide
            // whether this is the first time.
            bool bInitialized = this.IsInit;
            if (!base.OnInit(command))
            {
                return false;
            }

            if (!bInitialized)
            {
                this.site = new SpellingDlgSite();
                this.site.SetSite();
                ((SpellingDlg)this.Dlg).Init(this.site);
                // Modeless lets the user keep editing the sheet while the spell check dialog stays
                // open.
                this.IsModeless = true;
            }

            return true;
        }
    }
}
