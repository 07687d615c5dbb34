/*
 * Defines Int32 bit flags for updates, each a distinct power of two, so several can be combined
 * into one mask with OR and tested with AND, e.g. TextChanged | TextSizeChanged gives 196608.
 */
using System;
namespace Hcl.Define {
    public static class UpdaterFlag {
        /// <summary>
        /// In two's complement -1 has all 32 bits set, so masking it with any flag below gives a
        /// nonzero result.
        /// </summary>
        public const Int32 All = -1;
        /// <summary>
        /// Zero has no bits set, so any AND test against it fails.
        /// </summary>
        public const Int32 None = 0;
        public const Int32 ShapeSelChange = 1;
        public const Int32 ModifiedWorkingPage = 2;
        public const Int32 ResetPage = 4;
        public const Int32 DocChanged = 8;
        public const Int32 DocFileChange = 16;
        public const Int32 TextHAlignment = 32;
        public const Int32 ThemeFormat = 64;
        public const Int32 BulletChange = 128;
        public const Int32 ChangeZoom = 256;
        public const Int32 TextEditingStateChange = 512;
        public const Int32 RunActor = 1024;
        public const Int32 ChangeWorkingPage = 2048;
        public const Int32 ChangeSelectedCell = 4096;
        public const Int32 ResetActiveLayout = 8192;
        public const Int32 ChangeTextCaret = 16384;
        public const Int32 PageOrderModified = 32768;
        public const Int32 TextChanged = 65536;
        public const Int32 TextSizeChanged = 131072;
        public const Int32 TextPropertyChanged = 262144;
        public const Int32 PreviewPrintChanged = 524288;
        public const Int32 EditStateChanged = 1048576;
        /// <summary>
        /// This is bit 21, so bits 22 to 30 are still free before the sign bit.
        /// </summary>
        public const Int32 PivotObjChanged = 2097152;
    } /* End of Class - UpdaterFlag */
} /* End of NameSpace Hcl.Define */
