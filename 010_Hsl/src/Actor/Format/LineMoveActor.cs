/*
 * Horizontal and vertical paragraph alignment actors. Each subclass passes an action id; the base
 * maps it to an alignment value and writes that value into the default parameter set under
 * TextAlignmentKey. The vertical base also reads the current frame's text direction, swaps top and
 * bottom for directions other than 0 and Vert270, and writes the vertical-center flag under
 * TriggerCmdKey.
 */
using HncParameterSetModule;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor.Format
{
	class TextAlignHorzBaseActor : HslActor
	{
		protected const int ParaLeftAction = 33798;
		protected const int ParaCenterAction = 33799;
		protected const int ParaRightAction = 33800;
		protected const int ParaBothAction = 33801;
		protected const int ParaDistributionAction = 33802;

		private const int TextAlignmentKey = 16385;

		private int m_ActionID;

		public TextAlignHorzBaseActor(int actionID)
		{
			this.m_ActionID = actionID;
		}

		/// <summary>
		/// Runs only after the base default succeeds; on base failure, false is returned and
		/// nothing is added.
		/// </summary>
		protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
		{
			if (!base.OnGetDefault(ref set))
				return false;

			set.SetInt(TextAlignmentKey, 5, (int)this.GetAlignType());

			return true;
		}

		private HslDef.TextHAlignment GetAlignType()
		{
			switch (this.m_ActionID)
			{
				case ParaLeftAction: return HslDef.TextHAlignment.TextAlignLeft;
				case ParaCenterAction: return HslDef.TextHAlignment.TextAlignHCenter;
				case ParaRightAction: return HslDef.TextHAlignment.TextAlignRight;
				case ParaBothAction: return HslDef.TextHAlignment.TextAlignShare;
				case ParaDistributionAction: return HslDef.TextHAlignment.TextAlignEven;
			}

			// An action id outside the five constants yields -1, which is still written into the
			// set.
			return (HslDef.TextHAlignment)(-1);
		}
	}

	/// <summary>
	/// 段落左对齐
	/// </summary>
	class ParaLeftActor : TextAlignHorzBaseActor
	{
		public ParaLeftActor()
			: base(ParaLeftAction)
		{
		}
	}

	/// <summary>
	/// 段落水平居中
	/// </summary>
	class ParaCenterActor : TextAlignHorzBaseActor
	{
		public ParaCenterActor()
			: base(ParaCenterAction)
		{
		}
	}

	/// <summary>
	/// 段落右对齐
	/// </summary>
	class ParaRightActor : TextAlignHorzBaseActor
	{
		public ParaRightActor()
			: base(ParaRightAction)
		{
		}
	}

	/// <summary>
	/// 段落两端对齐
	/// </summary>
	class ParaBothActor : TextAlignHorzBaseActor
	{
		public ParaBothActor()
			: base(ParaBothAction)
		{
		}
	}

	/// <summary>
	/// 段落分散对齐
	/// </summary>
	class ParaDistributionActor : TextAlignHorzBaseActor
	{
		public ParaDistributionActor()
			: base(ParaDistributionAction)
		{
		}
	}

	class TextAlignVertBaseActor : HslActor
	{
		protected const int ParaTopAction = 33803;
		protected const int ParaMiddleAction = 33804;
		protected const int ParaBottomAction = 33805;

		private const int TextAlignmentKey = 16385;
		private const int TriggerCmdKey = 16401;

		private int m_ActionID;
		private bool m_IsVertCenter;

		public TextAlignVertBaseActor(int actionID, bool isVertCenter)
		{
			this.m_ActionID = actionID;
			this.m_IsVertCenter = isVertCenter;
		}

		protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
		{
			if (!base.OnGetDefault(ref set))
				return false;

			HslDef.TextVAlignment type = this.GetAlignType();

			// Top and bottom are swapped when the direction is neither 0 nor Vert270, so
			// ParaTopActor then writes TextAlignBottom. Middle passes through unchanged. The -1
			// returned when no frame or UI helper exists also meets this test.
			if ((int)this.GetTextDirection() != 0 &&
				this.GetTextDirection() != HslDef.TextVerticalType.TextVerticalType_Vert270)
			{
				if (type == HslDef.TextVAlignment.TextAlignTop)
					type = HslDef.TextVAlignment.TextAlignBottom;
				else if (type == HslDef.TextVAlignment.TextAlignBottom)
					type = HslDef.TextVAlignment.TextAlignTop;
			}

			set.SetInt(TextAlignmentKey, 5, (int)type);
			// Every shown subclass passes false, so these actors write 0 here.
			set.SetInt(TriggerCmdKey, 5,
				this.m_IsVertCenter ? 1 : 0);

			return true;
		}

		private HslDef.TextVAlignment GetAlignType()
		{
			switch (this.m_ActionID)
			{
				case ParaTopAction: return HslDef.TextVAlignment.TextAlignTop;
				case ParaMiddleAction: return HslDef.TextVAlignment.TextAlignVCenter;
				case ParaBottomAction: return HslDef.TextVAlignment.TextAlignBottom;
			}

			return (HslDef.TextVAlignment)(-1);
		}

		/// <summary>
		/// Returns -1 when there is no current frame or UI helper; otherwise it returns the
		/// helper's value cast to the enum.
		/// </summary>
		protected HslDef.TextVerticalType GetTextDirection()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return (HslDef.TextVerticalType)(-1);

			HslUIHelper uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
				return (HslDef.TextVerticalType)(-1);

			return (HslDef.TextVerticalType)uiHelper.GetTextDirection();
		}
	}

	/// <summary>
	/// 段落垂直靠上对齐
	/// </summary>
	class ParaTopActor : TextAlignVertBaseActor
	{
		/// <summary>
		/// The flag selects only the TriggerCmdKey value; the alignment itself comes from the
		/// action id.
		/// </summary>
		public ParaTopActor()
			: base(ParaTopAction, false)  // 不是垂直分散对齐
		{
		}
	}

	/// <summary>
	/// 段落垂直居中
	/// </summary>
	class ParaMiddleActor : TextAlignVertBaseActor
	{
		public ParaMiddleActor()
			: base(ParaMiddleAction, false)
		{
		}
	}

	/// <summary>
	/// 段落垂直靠下对齐
	/// </summary>
	class ParaBottomActor : TextAlignVertBaseActor
	{
		public ParaBottomActor()
			: base(ParaBottomAction, false)
		{
		}
	}
}
