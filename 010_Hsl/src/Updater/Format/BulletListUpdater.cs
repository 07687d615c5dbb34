/*
 * Keeps a bullet drop-down list in step with the current text selection. When the list is
 * initialized, any custom bullet image left from an earlier run is removed first, and if the
 * selected paragraphs use a character bullet that has no thumbnail among the list's built-in
 * entries, an image of that character is drawn and appended as one extra item. The highlighted
 * entry is not worked out here: OnGetSelectedIndex asks the frame's UI helper for the list index
 * tied to this updater's ActionId, or returns -1 when there is no frame or helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using static Hsl.Define.HslDef;
using Hsl.Updater;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Format
{
    class BulletListUpdater : HslSelectEditableUpdater
    {
        public BulletListUpdater()
            : base()
        {
        }

        protected override void OnInit(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnInit(widget);

            List list = widget as List;
            if (list == null)
            {
                return;
            }

            // Removing first means every early return below still leaves the list without a stale
            // custom image from the previous selection.
            RemoveUserDefineSymbolImage(list);

            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return;
            }
            HslMarker _marker = _frame.GetMarker();
            if (_marker == null)
            {
                return;
            }
            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return;
            }
            HncParameterSet _parameterSet = new HncParameterSet((int)HslParameterType.Text);
            if (_parameterSet == null)
            {
                return;
            }
            // Fills the parameter set with the text properties of the selected contents; if that
            // fails there is nothing to compare, so the list keeps only its built-in items.
            if (!_marker.GetSelectedContentsProperties(_parameterSet))
            {
                return;
            }

            if (!_parameterSet.ItemExist((int)ParaTextInfo.BulletInfo))
            {
                return;
            }
            HncParameterSet _parameterBullet = _parameterSet.GetItemSet((int)ParaTextInfo.BulletInfo);
            if (_parameterBullet == null)
            {
                return;
            }
            if (!_parameterBullet.ItemExist((int)BulletInfo.Type))
            {
                return;
            }
            // A bullet type whose collection type is Unknown is treated like a missing value and
            // stops the update.
            if (_parameterBullet.GetItemType((int)BulletInfo.Type) == (int)CollectionType.Unknown)
            {
                return;
            }

            // 项目符号类型
            int _type = _parameterBullet.GetInt((int)BulletInfo.Type);
            // Only character bullets can get a custom image; any other bullet type stops here.
            if (_type != (int)BulletType.BULLET_TYPE_CHAR)
            {
                return;
            }

            // 字库Id
            int _fontId = _parameterBullet.GetInt((int)BulletInfo.TypeFaceID);
            // 项目符号
            int _bulletId = (int)_parameterBullet.GetUInt((int)BulletInfo.TextCode);
            // The raw text code is mapped through the helper together with the font id before it
            // becomes a one-character string, so the thumbnail lookup below compares the converted
            // character.
            _bulletId = _helper.ConvertBulletCode(_bulletId, _fontId);
            string _bullet = ((char)_bulletId).ToString();

            // 查看此项目符号是否自定义的符号
            HslTextBulletManager _textBulletManager = new HslTextBulletManager();
            // An index of -1 means the thumbnail manager has no built-in entry for this character
            // bullet.
            if (_textBulletManager.GetBulletThumbnailImageIndex((int)BulletType.BULLET_TYPE_CHAR, _bullet) == -1)
            {
                // 是小缩略图里不存在，需要添加自定义符号的图片
                HslTextFontHelper _helperFont = _frame.GetTextFontHelper();
                // If the frame has no font helper, no custom image is added.
                if (_helperFont != null)
                {
                    Font _font = null;
                    string _faceName = _helperFont.GetFaceName(_fontId);
                    // With no face name for the font id the font stays null, and the image is
                    // requested with a null font.
                    if (!String.IsNullOrEmpty(_faceName))
                    {
                        _font = new Font(_faceName, (float)BulletUtil.fontSize);
                    }

                    InsertUserDefineSymbolImage(list, _bullet, _font);
                }                
            }
        }

        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return -1;
            }
            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return -1;
            }
            return _helper.GetBulletListIndex(this.ActionId);
        }

        /// <summary>
        /// 将用户的自定义符号添加到下拉列表最下面（是个Image控件）
        /// </summary>
        /// <param name="bullet"></param>
        private void InsertUserDefineSymbolImage(List list, string bullet, Font font = null)
        {
            // Clearing first keeps at most one custom image at the end of the list even when this
            // runs repeatedly.
            RemoveUserDefineSymbolImage(list);

            DataSource _userBulletImages = list.ItemsSource;
            if (_userBulletImages == null)
            {
                return;
            }

            // The list's event lock is set only for the Add call and cleared right after it.
            list.IsEventLock = true;
            _userBulletImages.Add(new Data(null, BulletUtil.GetBulletImage(HslApp.ControlEngine, bullet, font)));
            list.IsEventLock = false;
        }

        /// <summary>
        /// 移除加载的自定义符号
        /// </summary>
        /// <param name="list"></param>
        private void RemoveUserDefineSymbolImage(List list)
        {
            // The item count is the only check: a list of exactly 9 items is taken to end with the
            // custom image, so index 8 is removed and 8 items remain; at any other count nothing
            // is removed.
            if (list.ItemsCount == UserDefineBulletIndex + 1)
            {
                DataSource _userBulletImages = list.ItemsSource;
                if (_userBulletImages == null)
                {
                    return;
                }
                list.IsEventLock = true;
                _userBulletImages.RemoveAt(UserDefineBulletIndex);
                list.IsEventLock = false;
            }            
        }

        /// <summary>
        /// Index where the custom image is expected, one past the last of the first eight entries
        /// (0 to 7).
        /// </summary>
        private readonly int UserDefineBulletIndex = 8; 
    }
}
