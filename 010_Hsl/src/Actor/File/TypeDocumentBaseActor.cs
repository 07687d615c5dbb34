/*
 * Starts the program that Windows associates with a document extension. Subclasses only set
 * DocType in their constructors. OnRun asks the shell, through the HslFileAssoc wrapper around
 * AssocQueryString, for the executable bound to the open verb, and launches it with no file or
 * arguments. An empty DocType or an empty lookup result makes OnRun return false; otherwise OnRun
 * returns what Process.Start reports.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;
using Hnc.Controls;

namespace Hsl.Actor.File
{
    class TypeDocumentBaseActor : HslFrameActor
    {
        protected string DocType { get; set; }
        public TypeDocumentBaseActor()
        {
            DocType = "";
        }

        override protected bool OnRun(RunEventArgs args)
        {
            if (String.IsNullOrEmpty(DocType))
                return false;

            HslFileAssoc hslAssoc = new HslFileAssoc();
            string exePath = hslAssoc.Get(DocType);
            
            if (String.IsNullOrEmpty(exePath))
                return false;

            // Process.Start returns true when a new process was started for the executable.
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.FileName = exePath;
            Process p1 = new Process();
            p1.StartInfo = pi;
            return p1.Start();
        }

        private class HslFileAssoc
        {
            /// <summary>
            /// Init_ByExeName and Open_ByExeName share the value 0x2; with the Flags attribute the
            /// values may be combined.
            /// </summary>
            [Flags]
            public enum AssocF
            {
                Init_NoRemapCLSID = 0x1,
                Init_ByExeName = 0x2,
                Open_ByExeName = 0x2,
                Init_DefaultToStar = 0x4,
                Init_DefaultToFolder = 0x8,
                NoUserSettings = 0x10,
                NoTruncate = 0x20,
                Verify = 0x40,
                RemapRunDll = 0x80,
                NoFixUps = 0x100,
                IgnoreBaseClass = 0x200
            }

            /// <summary>
            /// Values count up from Command = 1, so Executable, the one used here, is 2.
            /// </summary>
            public enum AssocStr
            {
                Command = 1,
                Executable,
                FriendlyDocName,
                FriendlyAppName,
                NoOpen,
                ShellNewValue,
                DDECommand,
                DDEIfExec,
                DDEApplication,
                DDETopic
            }

            //
            //PInvoke wrapper for API call
            //
            //LPCTSTR pszAssoc
            //LPCTSTR pszExtra
            //TCHAR *pszOut
            //DWORD *pcchOut
            [DllImport("Shlwapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern uint AssocQueryString(AssocF flags, AssocStr str, string pszAssoc,
            string pszExtra, [Out] StringBuilder sOut, [In][Out] ref uint nOut);

            /// <summary>
            /// The query uses Init_NoRemapCLSID and the open verb, and the text written by the
            /// second call is returned as is.
            /// </summary>
            public string Get(string docType)
            {
                uint pcchOut = 0;

                //Call AssocQueryString first time with nOut set to zero.
                //The call sets nOut to the required size of the buffer.
                AssocQueryString (AssocF.Init_NoRemapCLSID, AssocStr.Executable, 
                                  docType, "open", null, ref pcchOut);

                //Create a StringBuilder object of required capacity
                StringBuilder sOut = new StringBuilder((int)pcchOut);

                //Call AssocQueryString again with valid values.
                AssocQueryString (AssocF.Init_NoRemapCLSID, AssocStr.Executable,
                                  docType, "open", sOut, ref pcchOut);
                return sOut.ToString();
            }
        }
    }

    /// <summary>
    /// Each subclass only fixes the extension that OnRun looks up: .hwp here, with .hwdt and .nxl
    /// in the two below.
    /// </summary>
    class HWPTypeDocumentActor : TypeDocumentBaseActor
    {
        public HWPTypeDocumentActor()
        {
            DocType = ".hwp";
        }
    }

    class HWordTypeDocumentActor : TypeDocumentBaseActor
    {
        public HWordTypeDocumentActor()
        {
            DocType = ".hwdt";
        }
    }

    class HCellTypeDocumentActor : TypeDocumentBaseActor
    {
        public HCellTypeDocumentActor()
        {
            DocType = ".nxl";
        }
    }
}
