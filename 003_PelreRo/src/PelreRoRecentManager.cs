using System;
using System.Collections.Generic;
using System.Xml;

using Hnc.Office.Util;

namespace PelreRo
{
    /// <summary>
    /// 사전 프로그램의 기본 설정(상태바, 항상 위, 자동 시작 등)을 ini 저장소에 보관한다.
    /// </summary>
    public class PelreRoRecentManager : OfficeRecentManager
    {
        private const string AppSection = "PelreRo";
        private const string SettingsKey = "DefaultSettings";
        private const string SettingElement = "Setting";

        /// <summary>
        /// 저장된 값이 없을 때 쓰는 기본값. 메뉴와 설정창은 키가 있을 때만 값을 바꾸므로 모든 키를 채운다.
        /// </summary>
        private static readonly KeyValuePair<string, bool>[] s_DefaultValues = new KeyValuePair<string, bool>[]
        {
            new KeyValuePair<string, bool>("statusBar", true),
            new KeyValuePair<string, bool>("topMost", false),
            new KeyValuePair<string, bool>("autoStart", false),
            new KeyValuePair<string, bool>("alwaysTrayStart", false),
            new KeyValuePair<string, bool>("finishByCloseButton", true),
            new KeyValuePair<string, bool>("inOrderSearch", true),
            new KeyValuePair<string, bool>("verbComparative", false),
        };

        /// <summary>
        /// 기본값 위에 저장된 값을 덮어 settings에 채운다.
        /// </summary>
        public void LoadDefaultSettings(Dictionary<string, bool> settings)
        {
            if (settings == null)
                return;

            foreach (KeyValuePair<string, bool> pair in s_DefaultValues)
            {
                settings[pair.Key] = pair.Value;
            }

            if (IniManager == null)
                return;

            List<string> datas = IniManager.GetElements(AppSection, SettingsKey, SettingElement, true);
            if (datas == null)
                return;

            foreach (string xml in datas)
            {
                XmlDocument xmlData = new XmlDocument();
                xmlData.XmlResolver = null;
                xmlData.LoadXml(xml);
                XmlNode nodeRoot = xmlData.DocumentElement;

                bool value = false;
                if (nodeRoot != null && nodeRoot.Attributes["Name"] != null && nodeRoot.Attributes["Value"] != null
                    && bool.TryParse(nodeRoot.Attributes["Value"].Value, out value))
                {
                    settings[nodeRoot.Attributes["Name"].Value] = value;
                }
            }
        }

        /// <summary>
        /// settings 전체를 <Setting Name Value> 항목으로 저장한다.
        /// </summary>
        public void SaveDefaultSettings(Dictionary<string, bool> settings)
        {
            if (settings == null || IniManager == null || PathManager == null)
                return;

            List<string> datas = new List<string>();
            foreach (KeyValuePair<string, bool> pair in settings)
            {
                datas.Add(string.Format("<{0} Name=\"{1}\" Value=\"{2}\" />", SettingElement, pair.Key, pair.Value));
            }

            IniManager.Lock();
            IniManager.Clear(AppSection, SettingsKey, SettingElement, false);
            IniManager.AddDatas(AppSection, SettingsKey, datas, false);
            IniManager.Save(PathManager.AppName);
            IniManager.Unlock();
        }
    }
}
