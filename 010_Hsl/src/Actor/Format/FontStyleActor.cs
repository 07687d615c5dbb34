/*
 * Declares the case-conversion, case dialog and font-style actors. The case actors add nothing to
 * HslActor. The case dialog actor maps a single value between its dialog set and the engine set.
 * Each style actor stamps its own action id into the default parameter set, so the set carries
 * which style command it came from.
 */
using HncParameterSetModule;
using Hsl.Define;
using HslAppModule;
using Hnc.Controls;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// 转换为大写
    /// </summary>
    class AllUpperCaseActor : HslActor
    {
    }

	/// <summary>
	/// 转换为小写
	/// </summary>
	class AllLowerCaseActor : HslActor
	{
	}

    /// <summary>
    /// 切换大小写
    /// </summary>
    class SwitchCaseActor : HslActor
    {
    }

	/// <summary>
	/// 首字母大写
	/// </summary>
	class TitleCaseActor : HslActor
	{
	}

    /// <summary>
    /// 首字母大写
    /// </summary>
    class SentenceCaseActor : HslActor
    {
    }

    /// <summary>
    /// 首字母大写(不连带后面字母的大小写)
    /// </summary>
    class SentenceCaseOnlyActor : HslActor
    {
    }


	class ConvertCaseDlgActor : HslDlgActor
	{
        private const int ConvertCaseDlgSetId = 0;
        private const int ConvertCaseDlgItem = 0;
        private const int ConvertCaseDlgKey = 6;
        private const int ConvertCaseEngineItem = 28672;
        private const int ConvertCaseEngineKey = 6;

        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
		{
            // A single mapping in both directions: dialog item ConvertCaseDlgItem, key 6, pairs
            // with engine item ConvertCaseEngineItem, key 6.
            Hnc.Office.Dlg.ParameterSetConverter convert = new Hnc.Office.Dlg.ParameterSetConverter(ConvertCaseDlgSetId, this.SetId);
            convert.Add(ConvertCaseDlgItem, ConvertCaseDlgKey, 
                ConvertCaseEngineItem, ConvertCaseEngineKey, false, 
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return convert;
        }
	}

    /// <summary>
    /// 字体风格的父类
    /// </summary>
    class FontStyleBaseActor : HslActor
    {
        protected const int BoldAction = 33814;
        protected const int ItalicAction = 33815;
        protected const int UnderlineAction = 33816;
        protected const int ShadowAction = 33817;
        protected const int StrikeOutAction = 33818;
        protected const int EmbossAction = 33819;
        protected const int KumimojiAction = 33912;

        private const int TriggerCmdKey = 16401;

        /// <summary>
        /// Action id fixed per subclass at construction, taken from the protected action constants
        /// above.
        /// </summary>
        private int m_ActionID;

        public FontStyleBaseActor(int actionID)
        {
            this.m_ActionID = actionID;
        }

        /// <summary>
        /// The base default is built first; if it fails, nothing is added and false is returned.
        /// Otherwise the action id is written under TriggerCmdKey, so BoldActor, for example,
        /// writes BoldAction (33814).
        /// </summary>
        protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            if (!base.OnGetDefault(ref set))
                return false;
            set.SetInt(TriggerCmdKey, 5, this.m_ActionID);
            return true;
        }
    }

    /// <summary>
    /// 加粗
    /// </summary>
    class BoldActor : FontStyleBaseActor
    {
        /// <summary>
        /// Each subclass only picks its action constant; the shared OnGetDefault does the rest.
        /// </summary>
        public BoldActor()
            : base(BoldAction)
        {
        }
    }

    /// <summary>
    /// 倾斜
    /// </summary>
    class ItalicActor : FontStyleBaseActor
    {
        public ItalicActor()
            : base(ItalicAction)
        {
        }
    }

    /// <summary>
    /// 下划线
    /// </summary>
    class UnderlineActor : FontStyleBaseActor
    {
        public UnderlineActor()
            : base(UnderlineAction)
        {
        }
    }

    /// <summary>
    /// 删除线
    /// </summary>
    class StrikeOutActor : FontStyleBaseActor
    {
        public StrikeOutActor()
            : base(StrikeOutAction)
        {
        }
    }

    /// <summary>
    /// 阴影
    /// </summary>
    class TextShadowActor : FontStyleBaseActor
    {
        public TextShadowActor()
            : base(ShadowAction)
        {
        }
    }

    /// <summary>
    /// 浮凸
    /// </summary>
    class TextEmbossActor : FontStyleBaseActor
    {
        public TextEmbossActor()
            : base(EmbossAction)
        {
        }
    }

    /// <summary>
    /// 组合字符
    /// </summary>
    class SetKumimojiActor : FontStyleBaseActor
    {
        /// <summary>
        /// Kumimoji uses an action id outside the 33814 to 33819 block used by the other styles,
        /// but follows the same path.
        /// </summary>
        public SetKumimojiActor()
            : base(KumimojiAction)
        {
        }
    }
}
