namespace Hsl.Controls.Widget
{
    /// <summary> Indent marks of the ruler. </summary>
    public enum IndentType
    {
        FirstLine,
        OtherLine,
        Both,
        ParagraphIndent,
        SpaceIndent,
        TabIndent,
    }
}
