/*
 * Writes timestamped lines to one log file through a shared StreamWriter that is opened on first
 * use. Opening deletes any existing file first, so the first write in a process starts an empty
 * log. If opening throws an IO or access exception, the writer stays null; the message is dropped,
 * and the next call tries to open the file again.
 */
using System;
using System.IO;
using Hnc.Controls;

namespace Hsl.Util
{
    public class HslLog
    {
        static StreamWriter streamWriter;

        public static void Log(string logMessage)
        {
            if (streamWriter == null)
                CreateStreamWriter();

            if (streamWriter == null) return;

            streamWriter.WriteLine("{0} {1}", DateTime.Now.ToString("yyyy년 MM월 dd일 HH시 mm분 ss초 FFF"), logMessage);
        }

        static void CreateStreamWriter()
        {
            #region for debug, log
            try
            {
                if (File.Exists(@"e:\log.txt"))
                {
                    File.Delete(@"e:\log.txt");
                }

                streamWriter = File.AppendText(@"e:\log.txt");
                // AutoFlush makes each WriteLine reach the file immediately, since the writer is
                // never closed here.
                streamWriter.AutoFlush = true;
            }
            catch (IOException)
            {
                streamWriter = null;
            }
            catch (UnauthorizedAccessException)
            {
                streamWriter = null;
            }

            #endregion
        }
    }

    
}
