/*
 * Turns the process's command-line arguments into a shell command type, a few flags and a list of
 * typed values such as file paths and printer details. ExecuteParsing walks the arguments in
 * order. Options starting with '/' or '-' go to ParseCommandLineParam, which may change
 * ShellCommand or add a prefixed value. Bare values go to ParseCommandLineParamOld, which types
 * each one by its position under the current ShellCommand. The read-only properties then search
 * the collected items. Because typing depends on ShellCommand when each value is seen, options
 * must come before the values they govern.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Views;
using Microsoft.Win32.SafeHandles;

namespace Talretec.Static
{
    public class CommandParser
    {
        /// <summary>
        /// Members up to End are in the same order as the rows of OldCommandMappings, which is
        /// indexed by their integer value.
        /// </summary>
        public enum ShellCommandType
        {
            FileNew,
            FileOpen,
            FilePrint,
            FilePrintTo,
            FileDDE,
            AppRegister,
            AppUnregister,
            appEmbedded,
            appAutomated,
            FilePrintFootNote,      //SBS업무 / 각주 인쇄
            FilePrintFootNoteTo,
            PrintPdfEx,
            FileVfs,                //VFS Open
            FileTempleteOpen,
            /// <summary>
            /// ShellCommand values at or past End have no positional row, so bare values are
            /// dropped under them.
            /// </summary>
            End,
            CommandParserCount,
            /// <summary>
            /// Aliases share values with existing members and add no rows to the table.
            /// </summary>
            PrintDefault = FilePrint,
            PrintExplicit = FilePrintTo,
            appPowerpoint = AppRegister,
            /// <summary>
            /// None lies outside the table range and is never assigned by the parser.
            /// </summary>
            None = -1,
        }
        public enum CommandType
        {
            None = -1,
            FilePath = 0,
            PrinterName = 1,
            PrinterDriver = 2,
            PrinterPort = 3,
            PrintFootnote = 4,
            OutputPath = 5

        }
        /// <summary>
        /// One parsed value tagged with its type; several items may share a type.
        /// </summary>
        public class CommandItem
        {
            public CommandType Type { get; set; }
            public string Data { get; set; }
            public CommandItem(CommandType type, string data)
            {
                Type = type;
                Data = data;
            }
        }
        /// <summary>
        /// Starts as FileNew and becomes FileOpen as soon as any argument is given; options may
        /// then override it.
        /// </summary>
        public ShellCommandType ShellCommand { get; private set; }
        /// <summary>
        /// The first FilePath item, or an empty string when there is none.
        /// </summary>
        public string SourcePath
        {
            get
            {
                return GetParameter(CommandType.FilePath);
            }
        }
        /// <summary>
        /// The array is sized to the total item count, so it ends in nulls when other types are
        /// present; with items {FilePath a, PrinterName x, FilePath b} it is {a, b, null}.
        /// </summary>
        public string[] SourcePaths
        {
            get
            {

                return GetParameters(CommandType.FilePath);
            }
        }
        public string PrinterName
        {
            get
            {
                return GetParameter(CommandType.PrinterName);
            }
        }
        public string PrinterDriver
        {
            get
            {
                return GetParameter(CommandType.PrinterDriver);
            }
        }
        public string PrinterPort
        {
            get
            {
                return GetParameter(CommandType.PrinterPort);
            }
        }
        public string PrintFootnote
        {
            get
            {
                return GetParameter(CommandType.PrintFootnote);
            }
        }
        public string OutputPath
        {
            get
            {
                return GetParameter(CommandType.OutputPath);
            }
        }
        /// <summary>
        /// Cleared by the print, register, unregister, embedding, automation, pdf and n options.
        /// </summary>
        public bool ShowLogo { get; private set; }
        public bool OleAction { get; private set; }
        public bool RegisterShellFileType { get; private set; }
        public bool PrintDefaultSetting { get; set; }

        /// <summary>
        /// Filled in argument order; the getters return the first match, so a repeated type keeps
        /// its earliest value.
        /// </summary>
        private IList<CommandItem> CommandItems;
        private bool disposed;
        private class CommandMapping
        {
            public string itemStr;
            public CommandType item;

            public CommandMapping(string itemStr, CommandType item)
            {
                this.itemStr = itemStr;
                this.item = item;
            }
        }
        private class OldCommandMapping
        {
            public CommandType[] args;
            public OldCommandMapping(CommandType arg1, CommandType arg2,
                                  CommandType arg3, CommandType arg4)
            {
                args = new CommandType[4] { arg1, arg2, arg3, arg4 };
            }
        }
        /// <summary>
        /// Prefixes for explicit values given as /o_&lt;prefix&gt;&lt;value&gt;; each prefix ends
        /// in a colon, so none can match the start of a longer one.
        /// </summary>
        private CommandMapping[] CommandMappings =
            {
                new CommandMapping("p:", CommandType.FilePath),
                new CommandMapping("o:", CommandType.OutputPath),
                new CommandMapping("pn:", CommandType.PrinterName),
                new CommandMapping("pdr:", CommandType.PrinterDriver),
                new CommandMapping("pp:", CommandType.PrinterPort),
                new CommandMapping("pf:", CommandType.PrintFootnote)
            };

        /// <summary>
        /// One row per ShellCommandType up to End, listing the types of the first four bare values;
        /// None means a value in that position is ignored.
        /// </summary>
        private OldCommandMapping[] OldCommandMappings = 
            {   // FileNew
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // FileOpen ex) .exe path1 path2 path3 path4
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.FilePath, CommandType.FilePath, CommandType.FilePath ),
                // FilePrint	_P {filename} 
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // FilePrintTo	_PT {filename} {printer name} {driver name} {port name}
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.PrinterName, CommandType.PrinterDriver, CommandType.PrinterPort ),
                // FileDDE		
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // AppRegister
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // AppUnregister
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // appEmbedded		
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // appAutomated
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // FilePrintFootNote
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.PrintFootnote, CommandType.None, CommandType.None ),
                // FilePrintFootNoteTo
                new OldCommandMapping( 
                    CommandType.FilePath, CommandType.PrinterName, CommandType.PrintFootnote, CommandType.None ),

                // PrintPdfEx
                new OldCommandMapping(
                    CommandType.FilePath, CommandType.OutputPath, CommandType.None, CommandType.None ),
                // FileVfs
                new OldCommandMapping(
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None ),
                // FileTempleteOpen
                new OldCommandMapping(
                    CommandType.FilePath, CommandType.None, CommandType.None, CommandType.None )
            };
        /// <summary>
        /// These defaults apply when no arguments are given: FileNew, logo shown and the other
        /// flags off.
        /// </summary>
        public CommandParser()
        {
            ShellCommand = ShellCommandType.FileNew;
            ShowLogo = true;
            OleAction = false;
            RegisterShellFileType = false;
            PrintDefaultSetting = false;
            
            CommandItems = new List<CommandItem>();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Clears the item list and drops it; afterwards the parameter getters have no list to
        /// search.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing )
            {
                if (CommandItems != null)
                {
                    CommandItems.Clear();
                    CommandItems = null; 
                              
                }
            }
            disposed = true;
        }

        // _PT filename printer drivername portname

        //exe.exe filename1 filename2 filename3 filename4 filename5 filename6
        public virtual void ExecuteParsing(string[] args)
        {
            // dataCount numbers only the bare values and skips options and empty strings, so for
            // '/pt a b' a is at position 0 and b at position 1.
            int dataCount = 0;
            if( args.Length > 0 )
            {
                ShellCommand = ShellCommandType.FileOpen;
            }

            foreach ( string arg in args )
            {
                // Empty arguments are skipped before arg[0] is read.
                if ( arg.Length == 0 )
                    continue;

                // "/" or "-" option
                if (arg[0] == '/' || arg[0] == '-')
                {
                    // The leading '/' or '-' is removed, so '/pt' and '-PT' both reach the option
                    // parser and match 'pt' case-insensitively.
                    string optionParam = arg.Substring(1);
                    ParseCommandLineParam(optionParam);
                }
                else 
                {
                    string dataParam = arg.Substring(0);
                    ParseCommandLineParamOld(dataCount++, dataParam);
                }
            }
        }

        /// <summary>
        /// Returns false for the print, register, unregister, embedded and automated commands, and
        /// true for all others, FileDDE included.
        /// </summary>
        public bool IsSingleProcessType()
        {
            switch (ShellCommand)
            {
                case ShellCommandType.FilePrint:
                case ShellCommandType.FilePrintTo:
                case ShellCommandType.AppRegister:
                case ShellCommandType.AppUnregister:
                case ShellCommandType.appEmbedded:
                case ShellCommandType.appAutomated:
                case ShellCommandType.FilePrintFootNote:
                case ShellCommandType.FilePrintFootNoteTo:
                    return false;
                case ShellCommandType.FileDDE:
                default:
                    return true;
            }
        }

        /// <summary>
        /// Option names are compared whole and case-insensitively; anything unrecognised is tried
        /// as an /o_ value option and otherwise ignored. The return value is always 0.
        /// </summary>
        protected int ParseCommandLineParam(string param)
        {
            if (param.Equals("pf", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.FilePrintFootNote;
                ShowLogo = false;
            }
            else if (param.Equals("pft", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.FilePrintFootNoteTo;
                ShowLogo = false;
            }
            else if (param.Equals("pt", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.FilePrintTo;
                ShowLogo = false;
            }
            else if (param.Equals("p", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.FilePrint;
                ShowLogo = false;
            }
            else if (param.Equals("n", StringComparison.OrdinalIgnoreCase))
            {
                // n clears OleAction and ShowLogo but keeps the current ShellCommand.
                OleAction = false;
                ShowLogo = false;
            }
            else if (param.Equals("r", StringComparison.OrdinalIgnoreCase))
            {
                // r only sets RegisterShellFileType and leaves ShellCommand unchanged.
                RegisterShellFileType = true;
            }
            else if (param.Equals("Register", StringComparison.OrdinalIgnoreCase) ||
                param.Equals("Regserver", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.AppRegister;
                OleAction = true;
                ShowLogo = false;
            }
            else if (param.Equals("Unregister", StringComparison.OrdinalIgnoreCase) ||
                param.Equals("Unregserver", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.AppUnregister;
                OleAction = true;
                ShowLogo = false;
            }
            else if (param.Equals("Embedding", StringComparison.OrdinalIgnoreCase))
            {
                // Embedding never replaces an earlier Automation, and Automation always replaces
                // Embedding, so either order ends as appAutomated.
                if (ShellCommand != ShellCommandType.appAutomated)
                {
                    ShellCommand = ShellCommandType.appEmbedded;
                    OleAction = true;
                    ShowLogo = false;
                }
            }
            else if (param.Equals("Automation", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.appAutomated;
                OleAction = true;
                ShowLogo = false;
            }
            else if (param.Equals("pdf", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.PrintPdfEx;
                OleAction = true;
                ShowLogo = false;
            }
            else if (param.Equals("Vfs", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.FileVfs;
            }
            else if (param.Equals( "to", StringComparison.OrdinalIgnoreCase))
            {
                ShellCommand = ShellCommandType.FileTempleteOpen;
            }
            else if (param.Equals("pd", StringComparison.OrdinalIgnoreCase))
            {
                // pd only sets PrintDefaultSetting.
                PrintDefaultSetting = true;
            }
            else if (ParseCommandLineParamOption(param))
            {
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Matches a prefix only when the text starts with 'o_' plus that prefix; 'o_pn:Lab' fails
        /// 'o_p:' because its fourth character is 'n', fails 'o_o:', then matches 'o_pn:', and
        /// 'Lab' is stored as PrinterName.
        /// </summary>
        private bool ParseCommandLineParamOption(string param)
        {
            string paramPoint = "o_";
            if (param.Contains(paramPoint))
            {
                foreach (CommandMapping cpf in CommandMappings)
                {
                    if (param.StartsWith(paramPoint + cpf.itemStr, StringComparison.Ordinal))
                    {
                        var startIndex=  paramPoint.Length + cpf.itemStr.Length;
                        var temp = param.Substring(startIndex);
                        ParseCommandLineParamData(cpf.item, temp);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Double quotes anywhere in the value are removed before it is stored, so a quoted "x y"
        /// is stored as x y.
        /// </summary>
        private void ParseCommandLineParamData(CommandType commandType, string param)
        {
            if (param.Contains("\""))
            {
                param = param.Replace("\"", string.Empty);
            }
            CommandItems.Add(new CommandItem(commandType, param));
        }

        /// <summary>
        /// Linear search that returns the first match, or string.Empty when there is none.
        /// </summary>
        private string GetParameter(CommandType type)
        {
            string retstr = string.Empty;
            
            foreach (CommandItem item in CommandItems)
            {
                if (item.Type == type)
                {
                    retstr = item.Data;
                    break;
                }
            }
            return retstr;
        }

        private string[] GetParameters(CommandType type)
        {
            string[] parameters = new string[CommandItems.Count];

            int idx = 0;
            foreach (CommandItem item in CommandItems)
            {
                if (item.Type == type)
                {
                    parameters[idx++] = item.Data;
                }
            }
            return parameters;
        }

        /// <summary>
        /// Returns 1 when the value was stored and 0 when it was dropped.
        /// </summary>
        private int ParseCommandLineParamOld(int dataCount, string param)
        {
            // filename,printer name, driver name, port name 이런식.. 
            if (ShellCommand >= ShellCommandType.End)
                return 0;

            // Under FileOpen every bare value is a file path, with no limit of four.
            if (ShellCommand == ShellCommandType.FileOpen)
            {
                ParseCommandLineParamData(CommandType.FilePath, param);
            }
            else
            {
                
                // Other commands take at most four bare values; '/pt f p d o' stores f, p, d and o
                // as FilePath, PrinterName, PrinterDriver and PrinterPort, and a fifth value is
                // dropped.
                if (dataCount >= 4)
                    return 0;
                // Positions marked None in the row are dropped, so '/p a b' keeps only a.
                if (OldCommandMappings[(int)ShellCommand].args[dataCount] == CommandType.None)
                {
                    return 0;
                }
                 
                ParseCommandLineParamData(OldCommandMappings[(int)ShellCommand].args[dataCount], param);
            }
            return 1;
        }
    }
}
