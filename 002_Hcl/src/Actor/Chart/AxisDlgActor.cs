/*
 * Empty actor types, one for each chart command: axes, axis titles, chart title placement, data
 * labels, gridlines, legend placement and the row/column swap. Each has no members, so all
 * behavior comes from HclParamActor and only the type itself tells the commands apart.
 */
namespace Hcl.Actor.Chart
{
    /// <summary>
    /// Axis actors for each combination of primary or secondary and horizontal or vertical.
    /// </summary>
    internal class PrimaryHorizontalAxisActor : HclParamActor { }
    internal class PrimaryVerticalAxisActor : HclParamActor { }
    internal class SecondaryHorizontalAxisActor : HclParamActor { }
    internal class SecondaryVerticalAxisActor : HclParamActor { }

    internal class PrimaryHorizontalAxisTitleActor : HclParamActor { }
    internal class PrimaryVerticalAxisTitleActor : HclParamActor { }
    internal class SecondaryHorizontalAxisTitleActor : HclParamActor { }
    internal class SecondaryVerticalAxisTitleActor : HclParamActor { }

    /// <summary>
    /// Chart title choices: none, top, or centered overlay.
    /// </summary>
    internal class ChartTitleNoneActor : HclParamActor { }
    internal class ChartTitleTopActor : HclParamActor { }
    internal class ChartTitleCenteredOverlayActor : HclParamActor { }

    internal class ChartDataLabelNoneActor : HclParamActor { }
    internal class ChartDataLabelShowActor : HclParamActor { }

    /// <summary>
    /// Gridline actors for every combination of primary or secondary, horizontal or vertical, and
    /// major or minor.
    /// </summary>
    internal class PrimaryHorizontalMajorGridActor : HclParamActor { }
    internal class PrimaryVertivalMajorGridActor : HclParamActor { }
    internal class PrimaryHorizontalMinorGridActor : HclParamActor { }
    internal class PrimaryVertivalMinorGridActor : HclParamActor { }
    internal class SecondaryHorizontalMajorGridActor : HclParamActor { }
    internal class SecondaryVertivalMajorGridActor : HclParamActor { }
    internal class SecondaryHorizontalMinorGridActor : HclParamActor { }
    internal class SecondaryVertivalMinorGridActor : HclParamActor { }

    /// <summary>
    /// Legend actors: none, plus one for each side of the chart.
    /// </summary>
    internal class ChartLegendNoneActor : HclParamActor { }
    internal class ChartLegendRightActor : HclParamActor { }
    internal class ChartLegendTopActor : HclParamActor { }
    internal class ChartLegendLeftActor : HclParamActor { }
    internal class ChartLegendBottomActor : HclParamActor { }

    internal class ChangeChartRowColActor : HclParamActor { }
}
