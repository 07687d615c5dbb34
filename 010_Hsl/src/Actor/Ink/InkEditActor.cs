/*
 * Actors for the ink editing panel turn widget events into parameter sets and run them as actions
 * on the frame from HslApp.Instance.Current. Most follow one path: check the sender type, build an
 * HncParameterSet with the actor's SetId, fill one or two numbered items, call
 * frame.ExecuteSetAction with ActionId, then dispose the set and return the result. The
 * HslNumberEditableActor subclasses only supply OnGetParameterSet for a numeric value and leave
 * the run to their base class. The position actors pair a spin with a measure-from combo. Each
 * side reads the other's current widget state, so a change on either side sends the full position.
 */
using System;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hsl.Define;
using Hsl.Actor;
using System.Windows;
using HncParameterSetModule;

namespace Hsl.Actor.Ink
{
/// <summary>
/// 笔迹类型切换(轮廓或者颜色)
/// </summary>
class InkLineTabActor : HslFrameActor
{
    /// <summary>
    /// Selected tab 0 delegates to the actor registered as InkOutlineEmpty. Tab 1 rebuilds the ink
    /// pen's brush from the most recent ink brush. Any other index returns false, as does a missing
    /// sender, frame or UI helper.
    /// </summary>
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;
        var param = args.Sender as Tab;
        if (null == param) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var helper = frame.GetUIHelper();
        if (null == helper) return false;
        var index = param.SelectedIndex;
        if (index == 0)
        {
            return HslApp.ActorManager.Run("InkOutlineEmpty", null);
        }
        else if (index == 1)
        {
            // The tab index is passed on as the argument to GetRecentInkBrush, so in this branch
            // the call always asks with 1.
            var recent = helper.GetRecentInkBrush(index, true);
            if (null == recent) return false;

            recent.SetUInt(40962, 6, 1);
            // The recent brush is nested under LINEATTR_BRUSH_COLOR inside a LINEATTR_INKPEN set,
            // and that outer set is what LINEATTR_MODIFY_INKPEN is executed with.
            var set = new HncParameterSet((int)HncReservedParameterSetId.LINEATTR_INKPEN);
            set.SetItemSet((int)HncParameterId.LINEATTR_BRUSH_COLOR, recent);

            bool isSuccess = frame.ExecuteSetAction((int)HncReservedActionId.LINEATTR_MODIFY_INKPEN, set);
            set.Dispose();
            return (isSuccess);
        }

        return false;
    }
}

/// <summary>
/// 轮廓：颜色，显示
/// </summary>
class InkOutlineZoneHeaderColorActor : HslColorButtonActor
{
    /// <summary>
    /// Color button with no frame property; the base receives the actor name InkOutlineEmpty, the
    /// same name the outline tab runs for index 0.
    /// </summary>
    public InkOutlineZoneHeaderColorActor()
        : base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE, "InkOutlineEmpty")
    { }
}

/// <summary>
/// Color picker bound to the HSL_PROPERTY_OUTLINE_COLOR frame property.
/// </summary>
class InkOutlineColorListActor : HslColorPickerActor
{
    public InkOutlineColorListActor()
        : base(HslDef.HslFrameProperty.HSL_PROPERTY_OUTLINE_COLOR)
    { }
}

/// <summary>
/// 轮廓：宽度，钢笔宽度
/// </summary>
class InkOutlineSolidBrushActor : HslNumberEditableActor
{
    /// <summary>
    /// Builds three nested sets. The width float goes into set 32783, which is stored under
    /// LINEATTR_OUTLINE_PEN in set 32788, which in turn is stored under LINEATTR_BRUSH_COLOR in the
    /// SetId set. The editor value is divided by 100, so 150 becomes 1.5 and 25 becomes 0.25.
    /// </summary>
    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var lineFormat = new HncParameterSet(SetId);
        var width = new HncParameterSet(32783);
        width.SetFloat((int)HncParameterId.LINEATTR_WIDTH, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(value / 100F));

        var recent = new HncParameterSet(32788);
        recent.SetItemSet((int)HncParameterId.LINEATTR_OUTLINE_PEN, width);
        // Item 40962 is written with type 6 and value 1, the same write the outline tab makes on
        // the recent brush before executing.
        recent.SetUInt(40962, 6, 1);

        lineFormat.SetItemSet((int)HncParameterId.LINEATTR_BRUSH_COLOR, recent);
        return lineFormat;
    }
}

class InkPenWidthStyleListActor : HslSelectEditableActor
{
    /// <summary>
    /// Converts a pick into the single float item 0x4000. A list pick (itemIndex 0 to 8, since the
    /// table has nine entries) is divided by 72 and multiplied by 914400: 1.0 gives 12700 and 0.25
    /// gives 3175. itemIndex -1 means a typed value, which is taken from the spin as it stands with
    /// no scaling. A sender that is not a SpinCombo yields null.
    /// </summary>
    protected HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex, Widget widget)
    {
        float widthPt = 0;
        float pageScale = 914400;
        var spin = widget as SpinCombo;

        if (null == spin) return null;

        if (-1 == itemIndex)
        {
            widthPt = Convert.ToSingle(spin.Value);
        }
        else
        {
            var styleValues = new float[] { 0.25f, 0.5f, 0.75f, 1.0f, 1.5f, 2.25f, 3.0f, 4.5f, 6.0f };
            widthPt = styleValues[itemIndex] / 72 * pageScale;
        }

        var set = new HncParameterSet(SetId);
        set.SetFloat(0x4000, (int)HncParameterType.VT_FLOAT, widthPt);
        return set;
    }
    /// <summary>
    /// Runs the edit itself instead of through the base. The group index comes from the widget Id,
    /// and -1 aborts. OnModifyIndex may then adjust both indexes before the set is built, executed
    /// and disposed. The execution result is not returned: true comes back whenever a group index
    /// was found.
    /// </summary>
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var select = args.Sender as ISelectEditable;
        if (null == select) return false;

        var groupIndex = OnGetGroupIndex(select.Id);
        if (-1 == groupIndex) return false;

        var itemIndex = select.SelectedIndex;
        OnModifyIndex(select as Widget, select.Id, ref groupIndex, ref itemIndex);

        var set = OnGetParameterSet(groupIndex, itemIndex, args.Sender);
        if (null != set)
        {
            frame.ExecuteSetAction(ActionId, set);
            set.Dispose();
            set = null;
        }

        // The list selection is reset to -1 after every run that got this far, including when no
        // set was built.
        select.SelectedIndex = -1;
        return true;
    }
}

#region width
/// <summary>
/// Sends the editor value unchanged as float item 16384; the height actor below does the same with
/// item 16385.
/// </summary>
class InkShapeWidthActor : HslNumberEditableActor
{
    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var set = new HncParameterSet(SetId);
        set.SetFloat(16384, (int)HncParameterType.VT_FLOAT, (float)value);
        return set;
    }
}
#endregion

#region height
class InkShapeHeightActor : HslNumberEditableActor
{
    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var set = new HncParameterSet(SetId);
        set.SetFloat(16385, (int)HncParameterType.VT_FLOAT, (float)value);
        return set;
    }
}
#endregion

#region width-height-ratio
/// <summary>
/// Percent values become factors, so 50 is sent as 0.5 in item 16390; the height ratio actor below
/// does the same with item 16391.
/// </summary>
class InkShapeWidthRatioActor : HslNumberEditableActor
{
    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var set = new HncParameterSet(SetId);
        set.SetFloat(16390, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(value / 100F));
        return set;
    }
}

class InkShapeHeightRatioActor : HslNumberEditableActor
{
    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var set = new HncParameterSet(SetId);
        set.SetFloat(16391, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(value / 100F));
        return set;
    }
}

/// <summary>
/// Writes a factor of 1 into both ratio items 16390 and 16391, the same items the ratio editors
/// fill. The button actors that follow differ only in the factor: 0.5, 2/3, 1.5 and 2.
/// </summary>
class InkSetOriginSizeActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;

        // Only a Button sender is accepted; any other sender returns false before a set is built.
        var btn = args.Sender as Button;
        if (null == btn) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var set = new HncParameterSet(SetId);
        set.SetFloat(16390, (int)HncParameterType.VT_FLOAT, 1);
        set.SetFloat(16391, (int)HncParameterType.VT_FLOAT, 1);

        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose(); set = null;
        return ret;
    }
}

class InkObjectSetHalfSizeActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;
        var btn = args.Sender as Button;
        if (null == btn) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var set = new HncParameterSet(SetId);
        set.SetFloat(16390, (int)HncParameterType.VT_FLOAT, 0.5F);
        set.SetFloat(16391, (int)HncParameterType.VT_FLOAT, 0.5F);

        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose(); set = null;
        return ret;
    }
}

class InkObjectSetTwoThirdSizeActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;
        var btn = args.Sender as Button;
        if (null == btn) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var set = new HncParameterSet(SetId);
        // 2.0/3.0 is computed as a double and narrowed to float, about 0.6667, for both axes.
        set.SetFloat(16390, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(2.0d / 3.0d));
        set.SetFloat(16391, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(2.0d / 3.0d));

        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose(); set = null;
        return ret;
    }
}

class InkObjectSetOneHalfSizeActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;
        var btn = args.Sender as Button;
        if (null == btn) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var set = new HncParameterSet(SetId);
        set.SetFloat(16390, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(3.0d / 2.0d));
        set.SetFloat(16391, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(3.0d / 2.0d));

        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose(); set = null;
        return ret;
    }
}

class InkObjectSetDoubleSizeActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;
        var btn = args.Sender as Button;
        if (null == btn) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var set = new HncParameterSet(SetId);
        set.SetFloat(16390, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(2));
        set.SetFloat(16391, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(2));

        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose(); set = null;
        return ret;
    }
}
#endregion width-height-ratio

/// <summary>
/// Horizontal position editor that also honours the IDC_HorizMeasureFrom combo found under the
/// sender's parent.
/// </summary>
class InkObjectPositionXActor : HslNumberEditableActor
{
    /// <summary>
    /// Carries the combo choice from OnRun into OnGetParameterSet: 1 when combo index 1 is
    /// selected, otherwise 0. It is refreshed on each run before base.OnRun is called.
    /// </summary>
    private int m_Type = 0;
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args.Sender) return false;
        // The sender must be a View, because the direct cast throws otherwise. A missing match, or
        // one that is not a Combo, returns false.
        var combo = (((Hnc.Controls.Views.View)args.Sender).Parent.Find("IDC_HorizMeasureFrom", true)) as Combo;
        if (null == combo) return false;

        if (combo.SelectedIndex == 1)
        {
            m_Type = 1;
        }
        else
        {
            m_Type = 0;
        }
        return base.OnRun(args);
    }

    /// <summary>
    /// Always sends the value as item 40961. When m_Type is 1 and a frame and UI helper exist, it
    /// also adds half the page width as item 40979; a page 600 wide adds 300. Without a frame or
    /// helper, that item is left out.
    /// </summary>
    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var set = new HncParameterSet(SetId);
        set.SetFloat(40961, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(value));
        if (m_Type == 1)
        {
            var frame = HslApp.Instance.Current;
            if (null != frame)
            {
                var helpler = frame.GetUIHelper();
                if (null != helpler)
                {

                    var size = (Size)helpler.GetPageSize();
                    set.SetFloat(40979, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(size.Width / 2.0d));
                }
            }
        }

        return set;
    }
}

/// <summary>
/// Vertical counterpart: it reads IDC_VertMeasureFrom, sends the value as item 40962 and adds half
/// the page height as item 40980.
/// </summary>
class InkObjectPositionYActor : HslNumberEditableActor
{
    private int m_Type = 0;
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args.Sender) return false;
        var combo = (((Hnc.Controls.Views.View)args.Sender).Parent.Find("IDC_VertMeasureFrom", true)) as Combo;
        if (null == combo) return false;

        if (combo.SelectedIndex == 1)
        {
            m_Type = 1;
        }
        else
        {
            m_Type = 0;
        }
        return base.OnRun(args);
    }

    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var set = new HncParameterSet(SetId);
        set.SetFloat(40962, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(value));
        if (m_Type == 1)
        {
            var frame = HslApp.Instance.Current;
            if (null != frame)
            {
                var helpler = frame.GetUIHelper();
                if (null != helpler)
                {

                    var size = (Size)helpler.GetPageSize();
                    set.SetFloat(40980, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(size.Height / 2.0d));
                }
            }
        }
        return set;
    }
}

/// <summary>
/// When the reference combo changes, re-sends the position in the layout the position editor
/// builds. The current IDC_ObjectPositionX spin value goes in as 40961, plus half the page width as
/// 40979 when index 1 is chosen. The spin is looked up two parents up, one level above where the
/// position actor looks for the combo.
/// </summary>
class InkHorizMeasureFromActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;

        var combo = args.Sender as Combo;
        if (null == combo) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var horiz = (((Hnc.Controls.Views.View)args.Sender).Parent.Parent.Find("IDC_ObjectPositionX", true)) as Spin;

        if (null == horiz) return false;
        var set = new HncParameterSet(SetId);
        set.SetFloat(40961, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(horiz.Value));

        if (combo.SelectedIndex == 1)
        {
            var helpler = frame.GetUIHelper();
            if (null != helpler)
            {

                var size = (Size)helpler.GetPageSize();
                set.SetFloat(40979, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(size.Width / 2.0d));
            }
        }
        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose();
        return ret;
    }
}

/// <summary>
/// Vertical counterpart using IDC_ObjectPositionY, items 40962 and 40980, and the page height.
/// </summary>
class InkVertMeasureFromActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;

        var combo = args.Sender as Combo;
        if (null == combo) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var vert = (((Hnc.Controls.Views.View)args.Sender).Parent.Parent.Find("IDC_ObjectPositionY", true)) as Spin;

        if (null == vert) return false;

        var set = new HncParameterSet(SetId);
        set.SetFloat(40962, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(vert.Value));

        if (combo.SelectedIndex == 1)
        {
            var helpler = frame.GetUIHelper();
            if (null != helpler)
            {

                var size = (Size)helpler.GetPageSize();
                set.SetFloat(40980, (int)HncParameterType.VT_FLOAT, Convert.ToSingle(size.Height / 2.0d));
            }
        }
        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose();
        return ret;
    }
}

class InkLockAspectRatioActor : HslActor
{

}
#region replace-text
/// <summary>
/// Sends the edit's whole text as string item 40983; the message actor below does the same with
/// item 40984.
/// </summary>
class InkReplaceTextTitleActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var edit = args.Sender as Hnc.Controls.Widgets.Edit;
        if (null == edit) return false;

        var set = new HncParameterSet(SetId);
        set.SetString(40983, edit.Text);

        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose();
        return ret;
    }
}

class InkReplaceTextMessageActor : HslFrameActor
{
    protected override bool OnRun(RunEventArgs args)
    {
        if (null == args) return false;

        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var edit = args.Sender as Hnc.Controls.Widgets.Edit;
        if (null == edit) return false;

        var set = new HncParameterSet(SetId);
        set.SetString(40984, edit.Text);

        bool ret = frame.ExecuteSetAction(ActionId, set);
        set.Dispose();
        return ret;
    }
}
#endregion replace-text
}
