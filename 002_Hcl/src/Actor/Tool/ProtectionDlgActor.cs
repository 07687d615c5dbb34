/*
 * Actors for the sheet-protection, edit-range and document-protection dialogs. Each dialog actor
 * subscribes its dialog's password or selection callbacks when it initializes and removes them
 * when it is disposed. Most of them also build a ParameterSetConverter that pairs numbered dialog
 * items with engine items starting at 16385. Password work goes through DocProxy: protect dialogs
 * turn a password into a 16-bit hash, while unprotect dialogs compare it either against that hash
 * or, when the hash is zero, against a salted hash described by four strings from the dialog set.
 * ProtectionDocDlgActor shows no dialog of its own; it picks which document dialog to run from the
 * book's current protection state.
 */
namespace Hcl.Actor.Tool
{
    using Hcl.Dialog;
    using System.Text;
    using Hnc.Office.Dlg;
    using Hcl.Actor;

    //시트 보호 대화상자
    internal class ProtectSheetDlgActor : HclDlgActor
    {

        /// <summary>
        /// Base initialization runs first. The dialog must be a ProtectSheetDlg: the as cast yields
        /// null for any other type, and the subscription would then throw NullReferenceException.
        /// The base result is returned unchanged.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);
            ((Dlg as Hcl.Dialog.ProtectSheetDlg) as Hcl.Dialog.ProtectSheetDlg).HashPassword += HashPassword;
            return bResult;
        }

        bool disposed = false;
        /// <summary>
        /// Same once-only pattern as every dialog actor here: handlers are removed only on the
        /// disposing path, then base.Dispose runs, and the flag is set last so later calls return
        /// early.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }
        /// <summary>
        /// Mirrors the single subscription in OnInit; keep the two in step when handlers change.
        /// </summary>
        protected void UnregisterEvent()
        {
            ((Dlg as Hcl.Dialog.ProtectSheetDlg) as Hcl.Dialog.ProtectSheetDlg).HashPassword -= HashPassword;
        }

        /// <summary>
        /// Seventeen entries, each with matching type codes on both sides, false as the fifth
        /// argument and ConvertDir.Both. Dialog items 0 and 1 pair with engine items 16385 and
        /// 16386, the second with type code 7. The rest fill 16391 to 16405, and engine items 16387
        /// to 16390 are not listed.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(
                0,
                5,
                16385,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                1,
                7,
                16386,
                7,
                false,
                ParameterSetConverter.ConvertDir.Both);

            // Dialog items 15 and 16 take the first two engine slots after the gap, ahead of items
            // 4 to 11, which follow at 16393 to 16400.
            converter.Add(
                15,
                5,
                16391,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                16,
                5,
                16392,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                4,
                5,
                16393,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                5,
                5,
                16394,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                6,
                5,
                16395,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                7,
                5,
                16396,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                8,
                5,
                16397,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                9,
                5,
                16398,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                10,
                5,
                16399,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                11,
                5,
                16400,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            // Dialog item 2 is placed at 16401, directly after item 11 at 16400, so dialog ids and
            // engine ids do not rise together.
            converter.Add(
                2,
                5,
                16401,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                12,
                5,
                16402,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                13,
                5,
                16403,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                14,
                5,
                16404,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            // With dialog item 3 at 16405, each dialog id from 0 to 16 appears exactly once in
            // this list.
            converter.Add(
                3,
                5,
                16405,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Callback for the dialog's HashPassword event; the dialog receives the ushort value
        /// DocProxy computes for the text, with nothing done to it here.
        /// </summary>
        private ushort HashPassword(string password)
        {
            return DocProxy.HashPassword(password);
        }
    }

    //시트 보호 대화상자
    internal class UnprotectSheetDlgActor : HclDlgActor
    {

        /// <summary>
        /// Same setup as the protect actor, but the dialog must be an UnprotectSheetDlg and the
        /// CheckPassword callback is attached.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);
            ((Dlg as Hcl.Dialog.UnprotectSheetDlg) as Hcl.Dialog.UnprotectSheetDlg).CheckPassword += CheckPassword;
            return bResult;
        }

        bool disposed = false;
        /// <summary>
        /// Once-only disposal: unsubscribe on the disposing path, run base.Dispose, then set the
        /// flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        protected void UnregisterEvent()
        {
            ((Dlg as Hcl.Dialog.UnprotectSheetDlg) as Hcl.Dialog.UnprotectSheetDlg).CheckPassword -= CheckPassword;
        }
        /// <summary>
        /// Eight entries. Items 0 and 1 pair with 16385 and 16386 as in the protect dialog, and
        /// items 2 to 5 pair with 16387 to 16390 using type code 1. Item 6 pairs with 16406 using
        /// code 5, and item 7 with 16407 using code 1. Items 1 to 5 are exactly those CheckPassword
        /// reads back from the dialog set.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(
                0,
                5,
                16385,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                1,
                7,
                16386,
                7,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                2,
                1,
                16387,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                3,
                1,
                16388,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                4,
                1,
                16389,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                5,
                1,
                16390,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                6,
                5,
                16406,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                7,
                1,
                16407,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Decides which DocProxy check to use from dialog item 1. A nonzero short hash is checked
        /// directly. Zero falls through to the salted form described by items 2 to 5.
        /// </summary>
        private bool CheckPassword(string password)
        {
            // Item 1 is read as an int and narrowed to ushort, which keeps only the low 16 bits.
            // For example, 65537 becomes 1 and takes the short-hash path, while 65536 becomes 0
            // and takes the salted path.
            ushort hashcode = (ushort)(Dlg as Hcl.Dialog.UnprotectSheetDlg).Set.GetInt(1);
            if (hashcode != 0)
            {
                return DocProxy.CheckPassword(password, hashcode);
            }
            else
            {
                // Salt, spin count, hash value and algorithm name are all passed as the strings
                // the dialog set holds; no parsing or validation happens here.
                string saltvalue = (Dlg as Hcl.Dialog.UnprotectSheetDlg).Set.GetString(2);
                string spincount = (Dlg as Hcl.Dialog.UnprotectSheetDlg).Set.GetString(3);
                string hashvalue = (Dlg as Hcl.Dialog.UnprotectSheetDlg).Set.GetString(4);
                string hashalgorithm = (Dlg as Hcl.Dialog.UnprotectSheetDlg).Set.GetString(5);
                return DocProxy.CheckPassword(password, saltvalue, spincount, hashvalue, hashalgorithm);
            }
        }
    }

    //특정 범위 편집 허용 대화상자
    internal class AllowEditRangesDlgActor : HclDlgActor
    {
        /// <summary>
        /// Attaches three callbacks. This actor declares no converter override, unlike the password
        /// actors in this namespace.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);
            ((Dlg as Hcl.Dialog.AllowEditRangesDlg) as Hcl.Dialog.AllowEditRangesDlg).GetSelection += GetSelection;
            ((Dlg as Hcl.Dialog.AllowEditRangesDlg) as Hcl.Dialog.AllowEditRangesDlg).ChangedApply += ChangedApply;
            ((Dlg as Hcl.Dialog.AllowEditRangesDlg) as Hcl.Dialog.AllowEditRangesDlg).ShowSheetProtection += ShowSheetProtection;
            return bResult;
        }
        bool disposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }
        protected void UnregisterEvent()
        {
            ((Dlg as Hcl.Dialog.AllowEditRangesDlg) as Hcl.Dialog.AllowEditRangesDlg).GetSelection -= GetSelection;
            ((Dlg as Hcl.Dialog.AllowEditRangesDlg) as Hcl.Dialog.AllowEditRangesDlg).ChangedApply -= ChangedApply;
            ((Dlg as Hcl.Dialog.AllowEditRangesDlg) as Hcl.Dialog.AllowEditRangesDlg).ShowSheetProtection -= ShowSheetProtection;
        }
        /// <summary>
        /// Passes false to DocProxy.GetSelection and hands the returned text straight to the
        /// dialog.
        /// </summary>
        protected string GetSelection()
        {
            return DocProxy.GetSelection(false);
        }
        /// <summary>
        /// Runs this actor's own OnExecute on the dialog's current set and returns its result; the
        /// if and the two returns only restate that boolean.
        /// </summary>
        protected bool ChangedApply()
        {
            if (this.OnExecute(Dlg.Set))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the sheet-protection dialog through the actor manager under the same Marker. The
        /// Run result is discarded, since this handler returns nothing.
        /// </summary>
        public void ShowSheetProtection()
        {
            HclDlgApp.ActorManager.Run("ProtectSheetDlg", Marker);
        }
    }

    //특정 범위 편집 허용 대화상자 - 암호
    internal class AllowEditRangesPasswordDlgActor : HclDlgActor
    {
        /// <summary>
        /// The dialog must be an AllowEditRangesPasswordDlg for the as cast to succeed before
        /// CheckPassword is attached.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);
            ((Dlg as Hcl.Dialog.AllowEditRangesPasswordDlg) as Hcl.Dialog.AllowEditRangesPasswordDlg).CheckPassword += CheckPassword;
            return bResult;
        }

        bool disposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        protected void UnregisterEvent()
        {
            ((Dlg as Hcl.Dialog.AllowEditRangesPasswordDlg) as Hcl.Dialog.AllowEditRangesPasswordDlg).CheckPassword -= CheckPassword;
        }
        /// <summary>
        /// The same six pairs as the first six entries of UnprotectSheetDlgActor, ending at item 5
        /// and 16390, which covers every item CheckPassword below reads.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(
                0,
                5,
                16385,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                1,
                7,
                16386,
                7,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                2,
                1,
                16387,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                3,
                1,
                16388,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                4,
                1,
                16389,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                5,
                1,
                16390,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Same hash selection as UnprotectSheetDlgActor.CheckPassword, including the narrowing of
        /// item 1 to ushort, but reading from this dialog's set.
        /// </summary>
        private bool CheckPassword(string password)
        {
            ushort hashcode = (ushort)(Dlg as Hcl.Dialog.AllowEditRangesPasswordDlg).Set.GetInt(1);
            if (hashcode != 0)
            {
                return DocProxy.CheckPassword(password, hashcode);
            }
            else
            {
                string saltvalue = (Dlg as Hcl.Dialog.AllowEditRangesPasswordDlg).Set.GetString(2);
                string spincount = (Dlg as Hcl.Dialog.AllowEditRangesPasswordDlg).Set.GetString(3);
                string hashvalue = (Dlg as Hcl.Dialog.AllowEditRangesPasswordDlg).Set.GetString(4);
                string hashalgorithm = (Dlg as Hcl.Dialog.AllowEditRangesPasswordDlg).Set.GetString(5);
                return DocProxy.CheckPassword(password, saltvalue, spincount, hashvalue, hashalgorithm);
            }
        }
    }
    /// <summary>
    /// 도구 메뉴에 "문서 보호 설정" 메뉴의 액터
    /// </summary>
    internal class ProtectionDocDlgActor : HclActor
    {
        /// <summary>
        /// Returns false at once when there is no document proxy. With book protection on and a
        /// password set, it runs UnprotectDocDlg and returns that result. With protection on but no
        /// password, it clears protection directly without a dialog and returns true. With
        /// protection off, it runs ProtectDocDlg and returns that result.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (DocProxy == null) return false;

            bool res = true;

            if (DocProxy.GetEnableBookProtection())
            {
                if (DocProxy.HasBookProtectionPassword())
                {
                    res = HclDlgApp.ActorManager.Run("UnprotectDocDlg", this.Marker);
                }
                else
                {
                    // There is no password to confirm, so protection is cleared immediately and
                    // res keeps its initial true.
                    DocProxy.SetEnableBookProtection(false);
                }
            }
            else
            {
                res = HclDlgApp.ActorManager.Run("ProtectDocDlg", Marker);
            }
            return res;
        }
    }

    //문서보호 대화상자
    internal class ProtectDocDlgActor : HclDlgActor
    {
        /// <summary>
        /// Base initialization runs first; the dialog must be a ProtectDocDlg for the HashPassword
        /// subscription to succeed.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);

            ((Dlg as Hcl.Dialog.ProtectDocDlg) as Hcl.Dialog.ProtectDocDlg).HashPassword += HashPassword;

            return bResult;
        }

        bool disposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        protected void UnregisterEvent()
        {
            ((Dlg as Hcl.Dialog.ProtectDocDlg) as Hcl.Dialog.ProtectDocDlg).HashPassword -= HashPassword;

        }

        /// <summary>
        /// Only items 0 and 1 are exchanged. Item 1 uses type code 7, the code the unprotect
        /// converters also give item 1, which their CheckPassword reads as the short hash.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(
                0,
                5,
                16385,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                1,
                7,
                16386,
                7,
                false,
                ParameterSetConverter.ConvertDir.Both);
            return converter;
        }

        /// <summary>
        /// Returns the ushort that DocProxy computes for the typed password, unchanged.
        /// </summary>
        private ushort HashPassword(string password)
        {
            return DocProxy.HashPassword(password);
        }
    }
    //문서보호 대화상자
    internal class UnprotectDocDlgActor : HclDlgActor
    {
        /// <summary>
        /// The dialog must be an UnprotectDocDlg; CheckPassword is attached after base
        /// initialization.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);

            ((Dlg as Hcl.Dialog.UnprotectDocDlg) as Hcl.Dialog.UnprotectDocDlg).CheckPassword += CheckPassword;

            return bResult;
        }

        bool disposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }
        protected void UnregisterEvent()
        {
            ((Dlg as Hcl.Dialog.UnprotectDocDlg) as Hcl.Dialog.UnprotectDocDlg).CheckPassword -= CheckPassword;
        }

        /// <summary>
        /// The same six pairs as the sheet and edit-range unprotect converters: items 0 to 5 map to
        /// engine items 16385 to 16390.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(
                0,
                5,
                16385,
                5,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                1,
                7,
                16386,
                7,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                2,
                1,
                16387,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(
                3,
                1,
                16388,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);
            converter.Add(
                4,
                1,
                16389,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);
            converter.Add(
                5,
                1,
                16390,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Same branch on the narrowed item-1 hash as the other CheckPassword methods; only the
        /// salted branch differs, by clearing its locals before returning.
        /// </summary>
        private bool CheckPassword(string password)
        {
            ushort hashcode = (ushort)(Dlg as Hcl.Dialog.UnprotectDocDlg).Set.GetInt(1);
            if (hashcode != 0)
            {
                return DocProxy.CheckPassword(password, hashcode);
            }
            else
            {
                string saltvalue = (Dlg as Hcl.Dialog.UnprotectDocDlg).Set.GetString(2);
                string spincount = (Dlg as Hcl.Dialog.UnprotectDocDlg).Set.GetString(3);
                string hashvalue = (Dlg as Hcl.Dialog.UnprotectDocDlg).Set.GetString(4);
                string hashalgorithm = (Dlg as Hcl.Dialog.UnprotectDocDlg).Set.GetString(5);
                bool ret = DocProxy.CheckPassword(password, saltvalue, spincount, hashvalue, hashalgorithm);
                // Setting the four locals to null only drops these references after the check;
                // .NET strings are immutable, so their contents are not overwritten.
                saltvalue = null;
                spincount = null;
                hashvalue = null;
                hashalgorithm = null;
                return ret;
            }
        }
    }
}
