/*
 * Writes timestamped, level-tagged lines to a log file named after the executing assembly in the
 * user's temp folder. The constructor sets the shared timestamp format and file path and writes a
 * header line; the static methods read those static fields, so until an instance is created
 * Filename is null and every write fails silently. Trace, Debug and Warning write only while
 * mEnable is true, while Info, Error and Fatal always write. Each line opens the file, appends and
 * closes it again, and I/O errors are swallowed.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;

namespace DrataBex.Agent {
    /// <summary>
    /// DrameZa Network Event log messaging class.
    /// 
    /// text format : yyyy-MM-dd HH:mm:ss.fff [LEVEL] text
    /// </summary>
    class DrataBexEventLog {

        [Flags]
        enum LogLevel
        {
            TRACE, INFO, DEBUG, WARNING, ERROR, FATAL
        };

        // control msg switch
        public static bool mEnable = false;

        // date time format
        private static string DatetimeFormat;

        // event log filename (temp path / event log filename)
        private static string Filename;

        // file name
        private static string mLogFileName;

        /// <summary>
        /// With append false the header line overwrites any existing file; with append true an
        /// existing file is kept untouched and a missing one is created with the header.
        /// </summary>
        public DrataBexEventLog(bool append = false) {
            // date time format 
            DatetimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

            // file name
            mLogFileName = Assembly.GetExecutingAssembly().GetName().Name + ".log";
            // GetTempPath ends with a directory separator, so plain concatenation forms a valid
            // path.
            Filename = Path.GetTempPath() + mLogFileName;

            string text = mLogFileName + " is created.";

            if ( !File.Exists( Filename )) {
                DateTime nowTime = DateTime.Now;
                WriteLine( nowTime.ToString(DatetimeFormat) +  " " + text, false );
            } else {
                if ( append == false ) {
                    WriteLine( DateTime.Now.ToString(DatetimeFormat) +  " " + text, false );
                }
            }
        }

        /// <summary>
        /// Debug
        /// </summary>
        /// <param name="text">DEBUG text</param>
        public static void Debug( string text )
        {
            if ( mEnable ) {
                WriteFormattedLog( LogLevel.DEBUG, text );
            }
        }

        public static void Error( string text )
        {
            WriteFormattedLog( LogLevel.ERROR, text );
        }

        public static void Fatal( string text )
        {
            WriteFormattedLog( LogLevel.FATAL, text );
        }

        public static void Info( string text )
        {
            WriteFormattedLog( LogLevel.INFO, text );
        }

        /// <summary>
        /// Trace
        /// </summary>
        /// <param name="text">TRACE msg</param>
        public static void Trace( string text )
        {
            if ( mEnable ) {
                WriteFormattedLog( LogLevel.TRACE, text );
            }
        }

        /// <summary>
        /// Warning
        /// </summary>
        /// <param name="text">Warning Text</param>
        public static void Warning( string text )
        {
            if ( mEnable ) {
                WriteFormattedLog( LogLevel.WARNING, text );
            }
        }


        /// <summary>
        /// Every label is padded to ten characters, e.g. "[INFO]    " and "[WARNING] ", so the
        /// message text starts in the same column on every line.
        /// </summary>
        private static void WriteFormattedLog( LogLevel level, string text ) {

            string fmt;
            switch ( level ) {
                case LogLevel.TRACE:
                    fmt = DateTime.Now.ToString(DatetimeFormat) + " [TRACE]   ";
                    break;
                case LogLevel.INFO:
                    fmt = DateTime.Now.ToString(DatetimeFormat) + " [INFO]    ";
                    break;
                case LogLevel.DEBUG:
                    fmt = DateTime.Now.ToString(DatetimeFormat) + " [DEBUG]   ";
                    break;
                case LogLevel.WARNING:
                    fmt = DateTime.Now.ToString(DatetimeFormat) + " [WARNING] ";
                    break;
                case LogLevel.ERROR:
                    fmt = DateTime.Now.ToString(DatetimeFormat) + " [ERROR]   ";
                    break;
                case LogLevel.FATAL:
                    fmt = DateTime.Now.ToString(DatetimeFormat) + " [FATAL]   ";
                    break;
                default:
                    // Reached only for a value outside the six named levels; the line is then
                    // written with no timestamp or label.
                    fmt = "";
                    break;
            }
            WriteLine( fmt + text, true );
        }

        // file io function...
        private static void WriteLine( string text, bool append = true )
        {
            try {
                // A new StreamWriter per line means the file is not held open between writes.
                using (StreamWriter writer = new StreamWriter (Filename, append, Encoding.UTF8 )) {
                    // An empty string writes nothing, but opening with append false still
                    // truncates the file.
                    if ( text != "" ) {
                        writer.WriteLine( text );
                    }
                }
            } catch {
                // 파일 싱크를 맞추지 못하는 경우가 있어
                // 오류가 발생해도 무시한다.
            }
        }
    }
}
