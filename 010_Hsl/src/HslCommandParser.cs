/*
 * Turns a command-line argument array into launch settings: a command code, source paths, a
 * printer name, print layout and color, and a few flags. The constructor runs Init to set
 * defaults, and ExecuteParsing then walks the arguments in order, so each positional argument is
 * read according to the command chosen by the switches before it. Switches starting with '/' pick
 * the command, while '-' switches are read differently depending on that command. Options it does
 * not handle itself go to the base ParseCommandLineParam, and the base ShellCommand is copied back
 * into HslShellCommand.
 */
using System;
using System.Collections.Generic;

using Talretec.Static;

namespace Hsl
{
    public sealed class HslCommandParser : CommandParser
   {        
        /// <summary>
        /// Codes start at 0x10, so Exit is 0x11, ViewerList 0x12 and FileOpenSlideShow 0x13; they
        /// share the int HslShellCommand with ShellCommandType values cast to int.
        /// </summary>
        public enum HslShellCommandType
        {
            FileOpenNoFrame = 0x10,
            Exit,
            ViewerList,
            FileOpenSlideShow,
        }

        public enum PrintType
        {
            Slide = 1, 
            Handout, 
            HandoutNote, 
            SlideNote, 
            Outline, 
        }

        public enum PrintColorType
        {
            Color = 1, 
            Gray, 
            BlackWhite, 
        }

        /// <summary>
        /// Held as an int because it carries values of both ShellCommandType and
        /// HslShellCommandType.
        /// </summary>
        public int HslShellCommand
        {
            get;
            private set;
        }

        public string HslSourcePath
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Filled only while the command is FileOpen; other commands use HslSourcePath instead.
        /// </summary>
        public List<string> HslSourcePaths
        {
            get;
            private set;
        }

        public string DestPath
        {
            get;
            private set;
        }
       
        public string HslPrinterName
        {
            get;
            private set;
        }
        
        public PrintType PrintOption
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds an ordinal from GetPageCount, not the page count typed on the command line.
        /// </summary>
        public int PrintPageCount
        {
            get;
            private set;
        }

        public PrintColorType ColorType
        {
            get;
            private set;
        }

        public bool IsAutoPlay
        {
            get;
            private set;
        }

        public bool IsExit
        {
            get;
            private set;
        }

        public bool IsTestApp
        {
            get;
            private set;
        }

        /// <summary>
        /// Stops a second Dispose call from touching the list that the first call set to null.
        /// </summary>
        private bool disposed = false;

        public HslCommandParser()
        {
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // After this the list is null, so Init must run again before ExecuteParsing can
                // add paths.
                HslSourcePaths.Clear(); HslSourcePaths = null;                
            }

            base.Dispose(disposing);

            disposed = true;
        }


        /// <summary>
        /// 명령행 인자를 받아 파싱을 수행합니다.
        /// </summary>
        /// <param name="args">명령행 인자입니다.</param>
        public override void ExecuteParsing(string[] args)
        {
            // Overwrites the None set by Init, so arguments with no command switch are treated as
            // a file open. Earlier results are not cleared here, so HslSourcePaths keeps growing
            // unless Init runs between calls.
            HslShellCommand = (int)ShellCommandType.FileOpen;

            foreach (string s in args)
            {
                // Only switch matching ignores case; paths are stored from s with their original
                // case.
                string arg = s.ToLower();

                if (arg.Length == 0)
                    continue;

                if (arg[0] == '/')
                {
                    string option = arg.Substring(1);
                    if (option.Equals("o"))
                    {
                        HslShellCommand = (int)ShellCommandType.FileOpen;
                    }                    
                    else if (option.Equals("slideshow"))
                    {
                        HslShellCommand = (int)HslShellCommandType.FileOpenSlideShow;
                    }
                    else if (option.Equals("x"))
                    {
                        HslShellCommand = (int)HslShellCommandType.Exit;
                    }
                    else if (option.Equals("l"))
                    {
                        HslShellCommand = (int)HslShellCommandType.ViewerList;
                    }
                    else
                    {
                        // Unknown '/' switches go to the base parser, and its ShellCommand
                        // replaces the current command.
                        ParseCommandLineParam(option);
                        HslShellCommand = (int)ShellCommand;
                    }
                    continue;
                }

                if (arg[0] == '-')
                {
                    string option = arg.Substring(1);
                    // Layout and color switches count only after a print command is set; before
                    // that they reach the last branch and are passed to the base parser.
                    if (HslShellCommand == (int)ShellCommandType.PrintExplicit ||
                        HslShellCommand == (int)ShellCommandType.PrintDefault)
                    {
                        if (option.Equals("s"))
                        {
                            PrintOption = PrintType.Slide;
                        }
                        else if (option.StartsWith("pn+"))
                        {
                            PrintOption = PrintType.HandoutNote;
                            // For "-pn+4" the suffix is "4", giving HandoutNote with
                            // PrintPageCount 4.
                            PrintPageCount = GetPageCount(option.Substring(3));
                        }
                        else if (option.StartsWith("p+"))
                        {
                            PrintOption = PrintType.Handout;
                            PrintPageCount = GetPageCount(option.Substring(2));
                        }
                        else if (option.StartsWith("n"))
                        {
                            PrintOption = PrintType.SlideNote;
                        }
                        else if (option.StartsWith("m"))
                        {
                            PrintOption = PrintType.Outline;
                        }
                        else if (option.StartsWith("c"))
                        {
                            // "-c2" passes "2" and selects Gray; any other suffix falls back to
                            // Color.
                            ColorType = GetColorType(option.Substring(1));
                        }
                    }
                    else if (HslShellCommand == (int)ShellCommandType.appPowerpoint)
                    {
                        // In this mode only "-exit" is recognised; other '-' options are dropped.
                        if (option.Equals("exit"))
                        {
                            IsExit = true;
                        }
                    }
                    else
                    {
                        if (option.Equals("autoplay"))
                        {
                            IsAutoPlay = true;
                        }
                        else if (option.Equals("test"))
                        {
                            IsTestApp = true;
                        }
                        else
                        {
                            // May change the command, which then governs how later arguments are
                            // read.
                            ParseCommandLineParam(option);

                            HslShellCommand = (int)ShellCommand;
                        }
                    }

                    continue;
                }


                // In FileOpen mode every positional argument is a source path.
                if (HslShellCommand == (int)ShellCommandType.FileOpen)
                {
                    HslSourcePaths.Add(s);
                    continue;
                }

                // For other commands the first positional argument is the source and the second is
                // the printer name, but only for PrintExplicit; any others are ignored.
                if (string.IsNullOrEmpty(HslSourcePath))
                {
                    HslSourcePath = s;
                    continue;
                }

                if (HslShellCommand == (int)ShellCommandType.PrintExplicit &&
                    string.IsNullOrEmpty(HslPrinterName))
                {
                    HslPrinterName = s;
                    continue;
                }
            }
        }

        /// <summary>
        /// commandType를 None으로 초기화합니다.
        /// </summary>
        public void Init()
        {
            // Resets all parsed state to defaults; the fresh list also restores HslSourcePaths
            // after Dispose.
            HslShellCommand = (int)ShellCommandType.None;
            HslSourcePath = null;
            DestPath = null;
            HslPrinterName = string.Empty;
            PrintOption = PrintType.Slide;
            PrintPageCount = 1;
            ColorType = PrintColorType.Color;
            IsAutoPlay = false;
            IsExit = false;
            IsTestApp = false;
            HslSourcePaths = new List<string>();
        }

        /// <summary>
        /// Accepts "1", "2", "3", "4", "6" or "9" and returns its position in that list, so "6"
        /// gives 5 and "9" gives 6. Anything else, including an empty suffix, gives 1.
        /// </summary>
        private int GetPageCount(string str)
        {
            if (str.Equals("1")) return 1;
            if (str.Equals("2")) return 2;
            if (str.Equals("3")) return 3;
            if (str.Equals("4")) return 4;
            if (str.Equals("6")) return 5;
            if (str.Equals("9")) return 6;
            return 1;
        }

        /// <summary>
        /// Maps "1", "2" and "3" to Color, Gray and BlackWhite; any other text gives Color.
        /// </summary>
        private PrintColorType GetColorType(string str)
        {
            if (str.Equals("1")) return PrintColorType.Color;
            if (str.Equals("2")) return PrintColorType.Gray;
            if (str.Equals("3")) return PrintColorType.BlackWhite;
            return PrintColorType.Color;
        }
    }
}
