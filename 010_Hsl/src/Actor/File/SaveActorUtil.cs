/*
 * Builds the default path offered when saving. MakeNewFileName starts from the document path.
 * Without one, it makes a name from the first slide's title or the document title. It then adds
 * the slide file extension from the string resources whenever the result has none.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using HslAppModule;
using Hsl.Util;

namespace Hsl.Actor.File
{
    class SaveActorUtil
    {
        public static string MakeNewFileName(HslFrame frame, string docFilePath, bool isReadOnly)
        {
            string saveFilePath = docFilePath;
            if (string.IsNullOrEmpty(saveFilePath))
            {
                // An unsaved document is named after its first slide title, else its document
                // title, with no folder. For example, the title Q3: Plan becomes Q3 plus the
                // extension, since the name is cut at the colon.
                string title = frame.GetSlidePageTitle(0, true);
                if (string.IsNullOrEmpty(title))
                    saveFilePath = frame.GetDocumentTitle();
                else
                    saveFilePath = title;

                saveFilePath = GetValidFileName(saveFilePath);
            }
            else
            {
                // Preview, autosave and backup paths are cut to their bare name, which drops both
                // folder and extension, so the default extension is added below. A read-only
                // document gets a copy name beside the original instead.
                if (IsSaveAsNeededFileFormat(saveFilePath))
                    saveFilePath = Path.GetFileNameWithoutExtension(saveFilePath);
                else if (isReadOnly)
                    saveFilePath = GetReadOnlyPathName(saveFilePath);
            }

            if (!Path.HasExtension(saveFilePath))
            {
                string extenstion = HslApp.StringManager.GetString("IDS_SlideFileExt", false);
                saveFilePath = Path.ChangeExtension(saveFilePath, extenstion);
            }

            return saveFilePath;
        }

        private static string GetValidFileName(string fileName)
        {
            string newFileName = null;

            // The name is cut to 100 characters and then cut off at its first invalid file or path
            // character, rather than having that character removed. So a/b becomes a, and a name
            // that starts with one becomes empty.
            if (fileName.Length > 100)
            {
                newFileName = fileName.Substring(0, 100);
            }
            else
            {
                newFileName = fileName;
            }

            StringBuilder sbRegex = new StringBuilder();
            sbRegex.AppendFormat("{0}{1}", new string(Path.GetInvalidFileNameChars()), new string(Path.GetInvalidPathChars()));

            Regex r = new Regex(
                           string.Format("[{0}]", Regex.Escape(sbRegex.ToString())));
            Match m = r.Match(newFileName);

            if (m.Success)
            {
                newFileName = newFileName.Substring(0, m.Index);
            }

            return newFileName;
        }

        private static bool IsSaveAsNeededFileFormat(string filePath)
        {
            if (filePath == null) return false;

            return HslPathUtil.IsSlideFilePrev(filePath) ||
                   HslPathUtil.IsAutoSaveFile(filePath) ||
                   HslPathUtil.IsAutoSaveFile7x(filePath) ||
                   HslPathUtil.IsBackupFile(filePath) ||
                   HslPathUtil.IsBackupFile7x(filePath);
        }

        private static string GetReadOnlyPathName(string filePath)
        {
            string header = HslApp.StringManager.GetString("IDS_CloneFileHeader", false);

            string directoryName = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string extention = Path.GetExtension(filePath);

            StringBuilder sb = new StringBuilder();
            // The copy name is the folder, a slash, the clone header, a space and the original
            // name. If that file exists, a bracketed counter from 1 upward goes before the
            // extension, as in report[1].pptx, until a free name is found.
            sb.AppendFormat("{0}/{1} {2}{3}", directoryName, header, fileName, extention);
            string saveFilePath = sb.ToString();

            int count = 1;
            FileInfo fi = new FileInfo(saveFilePath);
            while (fi.Exists)
            {
                sb.Clear();
                sb.AppendFormat("{0}/{1} {2}[{3}]{4}", directoryName, header, fileName, count++, extention);
                saveFilePath = sb.ToString();
                fi = new FileInfo(saveFilePath);
            }

            return saveFilePath;
        }
    }
}
