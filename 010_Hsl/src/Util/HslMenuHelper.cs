/*
 * Converts a native Win32 menu handle into items of the application's own menu model. ReplaceMenu
 * reads the single top-level item of a handle and fills an existing MenuItemBase with its caption,
 * mnemonic and either a Command or its submenu. AppendSubMenu walks every item of a submenu and
 * adds separators, command items or nested menus, calling itself for each nested popup. Commands
 * are looked up by native item ID through engine.FrameSite, and an item whose ID is negative or
 * has no command is treated as a container. DestroyHMenu releases a handle once the caller is done
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Util
{
    internal class HslMenuHelper
    {
        /// <summary>
        /// Managed mirror of the Win32 MENUITEMINFO structure, declared as a class with sequential
        /// layout so that the native call fills the same instance the code then reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class MENUITEMINFO
        {
            public Int32 cbSize;
            public UInt32 fMask;
            public UInt32 fType;
            public UInt32 fState;
            public UInt32 wID;
            public IntPtr hSubMenu;
            public IntPtr hbmpChecked;
            public IntPtr hbmpUnChecked;
            public IntPtr dwItemData;
            public IntPtr dwTypeData;
            public UInt32 cch;
            public IntPtr hbmpItem;

            public MENUITEMINFO()
            {
                // The API checks cbSize against the structure size, so it is taken from the
                // marshaled size rather than a constant.
                this.cbSize = Marshal.SizeOf(typeof(MENUITEMINFO));
                this.fMask = (uint)MIIM.STRING;
                this.fType = (uint)MFT.STRING;
                this.dwTypeData = System.IntPtr.Zero;
            }
        }

        [DllImport("user32.dll", EntryPoint = "GetMenuItemInfo", SetLastError = true,
          CharSet = CharSet.Unicode)]
        static extern bool GetMenuItemInfo(IntPtr hMenu, int uItem, bool fByPosition, MENUITEMINFO lpmii);
        [DllImport("user32.dll", EntryPoint = "GetMenuItemCount")]
        static extern int GetMenuItemCount(IntPtr hMenu);
        [DllImport("user32.dll", EntryPoint = "GetMenuItemID")]
        static extern int GetMenuItemID(IntPtr hMenu, int nPos);
        [DllImport("user32.dll", EntryPoint = "DestroyMenu")]
        static extern bool DestroyMenu(IntPtr hMenu);
        [DllImport("user32.dll", EntryPoint = "GetSubMenu")]
        static extern IntPtr GetSubMenu(IntPtr hMenu, int nPos);


        /// <summary>
        /// Fills menu from the single item of hMenu and returns true, or returns false with no
        /// changes when hMenu does not hold exactly one item or that item is a separator. A command
        /// item is bound through CommandRef, while a container item gets its submenu appended
        /// through AppendSubMenu.
        /// </summary>
        public static bool ReplaceMenu(Engine engine, MenuItemBase menu, System.IntPtr hMenu)
        {
            // Only a handle holding exactly one item is handled; any other count leaves menu
            // untouched.
            if (GetMenuItemCount(hMenu) != 1)
            {
                return false;
            }

            MENUITEMINFO mii = new MENUITEMINFO();

            mii = new MENUITEMINFO();
            // GetMenuItemInfo needs fMask, cch and dwTypeData set before the call; this mask asks
            // for the item type together with its text.
            mii.fMask = (uint)MIIM.TYPE;
            mii.cch = 256;  //Use a big number in case the text is very lengthy. 
            mii.dwTypeData = Marshal.AllocHGlobal((IntPtr)(mii.cch * 2));//因为一个mxclar编码长度为2 
            // Reads item 0 by position; the text lands in the unmanaged buffer and fType tells
            // whether the item is text or a separator.
            GetMenuItemInfo(hMenu, 0, true, mii);

            // A lone separator cannot become a menu entry.
            if (mii.fType == (uint)MFT.SEPARATOR)
            {
                return false;
            }

            // Item types other than separator and string fall through to return true with menu
            // unchanged.
            if (mii.fType == (uint)MFT.STRING)
            {
                string caption = Marshal.PtrToStringUni(mii.dwTypeData);
                object mnemonic = null;
                // GetMenuItemID returns -1 for an item that opens a submenu, which sends such
                // items down the container branch below.
                int commandID = GetMenuItemID(hMenu, 0);
                Command command = engine.FrameSite.GetCommand(commandID);
                //先处理文字上是（&X），（XX），&X的情况
                if (!string.IsNullOrEmpty(caption) && 2 < caption.Length)
                {
                    // Captions of two characters or fewer skip parsing. First form is a
                    // parenthesised accelerator such as "Save (&S)": the match "(&S)" gives
                    // mnemonic "S" and is removed, leaving "Save " with its trailing space.
                    Match match = Regex.Match(caption, @"[(][&][a-zA-Z0-9][)]");
                    if (match.Success)//(&A)
                    {
                        if (mnemonic == null)
                        {
                            mnemonic = match.Value.Substring(2, 1);
                        }

                        caption = caption.Replace(match.Value, "");
                    }
                    else
                    {
                        // Second form is an inline ampersand, e.g. "&Open": the match "&O" gives
                        // mnemonic "O" and is replaced by the bare letter, yielding "Open". Only
                        // the first match supplies the letter, but Replace rewrites every
                        // occurrence of that two-character text.
                        match = Regex.Match(caption, @"[&][a-zA-Z0-9]");
                        if (match.Success)
                        {
                            if (mnemonic == null)
                            {
                                mnemonic = match.Value.Substring(1, 1);
                            }

                            caption = caption.Replace(match.Value, mnemonic.ToString());
                        }
                    }
                }

                // No command for this ID: the item is a named container, so it gets only caption
                // and mnemonic, and the popup at position 0 is expanded into menu's children.
                if (commandID < 0 || command == null)
                {
                    menu.Caption = caption;
                    if (!string.IsNullOrEmpty((string)mnemonic))
                    {
                        menu.Mnemonic = (string)mnemonic;
                    }

                    IntPtr temp2 = GetSubMenu(hMenu, 0);
                    if (temp2 != System.IntPtr.Zero)
                    {
                        AppendSubMenu(engine, menu, temp2);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(caption))
                    {
                        // A leading '*' is dropped, so "*Paste" shows as "Paste".
                        if (caption[0] == '*')
                        {
                            caption = caption.Remove(0, 1);
                        }
                    }
                    else
                    {
                        // An empty native caption falls back to the command's own caption.
                        caption = command.Caption;
                    }

                    if (!string.IsNullOrEmpty(command.SmallImage))
                    {
                        engine.ImageManager.GetImage(command.SmallImage, ImageCategory.General);
                    }

                    menu.Caption = caption;
                    menu.CommandRef = command;
                    // Mnemonic is assigned only when parsing found one, so otherwise whatever menu
                    // already holds is kept.
                    if (!string.IsNullOrEmpty((string)mnemonic))
                    {
                        menu.Mnemonic = (string)mnemonic;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one child to menuItem for each native item of hMenu, in native order, recursing
        /// into nested popups. Unlike ReplaceMenu, captions are passed on as read, without mnemonic
        /// parsing, and the item count is re-read on each pass of the loop.
        /// </summary>
        public static void AppendSubMenu(Engine engine, MenuItemBase menuItem, System.IntPtr hMenu)
        {
            new MENUITEMINFO();

            MENUITEMINFO mii = new MENUITEMINFO();

            for (int i = 0; i < GetMenuItemCount(hMenu); i++)
            {
                // Mask and cch are reset on every pass because GetMenuItemInfo writes the actual
                // text length back into cch, which would otherwise shrink the buffer size declared
                // for the next item.
                mii.fMask = (uint)MIIM.TYPE;
                mii.cch = 256;  //Use a big number in case the text is very lengthy. 
                mii.dwTypeData = Marshal.AllocHGlobal((IntPtr)(mii.cch * 2));//因为一个mxclar编码长度为2 
                GetMenuItemInfo(hMenu, i, true, mii);
                if (mii.fType == (uint)MFT.SEPARATOR)
                {
                    Separator sep = new Separator(engine);
                    menuItem.Add(sep, null);
                }
                else if (mii.fType == (uint)MFT.STRING)
                {
                    string caption = Marshal.PtrToStringUni(mii.dwTypeData);
                    int commandID = GetMenuItemID(hMenu, i);
                    Command command = engine.FrameSite.GetCommand(commandID);
                    // Container item: added with an empty command name and filled recursively from
                    // its own popup, located by this item's position i.
                    if (commandID < 0 || command == null)
                    {
                        MenuItemBase miBase = menuItem.Add(caption, string.Empty, (Image)null, (string)null);
                        // When Add returns null the popup's items are not read.
                        if (miBase != null)
                        {
                            IntPtr pSubmenu = GetSubMenu(hMenu, i);
                            if (pSubmenu != System.IntPtr.Zero)
                            {
                                AppendSubMenu(engine, miBase, pSubmenu);
                            }
                        }
                    }
                    else
                    {
                        // Caption cleanup matches ReplaceMenu: a leading '*' is stripped and an
                        // empty caption takes the command's caption.
                        if (!string.IsNullOrEmpty(caption))
                        {
                            if (caption[0] == '*')
                            {
                                caption = caption.Remove(0, 1);
                            }
                        }
                        else
                        {
                            caption = command.Caption;
                        }
                        // Command item: added under the command's Name.
                        menuItem.Add(caption, command.Name, (Image)null, (string)null);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the native menu handle and passes back the Win32 result, false when the call
        /// fails.
        /// </summary>
        public static bool DestroyHMenu(IntPtr hMenu)
        {
            return DestroyMenu(hMenu);
        }
    }
}
