namespace vhDatePicker
{
    /// <summary>
    /// What the calendar button shows
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// Image shows imgCalendar, Brush shows rctCalendar.
        /// </summary>
        Image,
        Brush
    }

    /// <summary>
    /// The date's text: the name, with each '_' read as a space, is the .NET date format
    /// </summary>
    public enum DateFormatType
    {
        /// <summary>
        /// Renaming a value changes both the text written and the text accepted when parsing.
        /// </summary>
        MMMM_dd_yyyy,
        MMM_dd_yyyy,
        M_dd_yyyy,
        M_d_yyyy,
        M_d_yy,
        /// <summary>
        /// Two-digit years are read back through the culture calendar's two-digit year rule.
        /// </summary>
        yy_MM_dd,
        yyyy_MM_dd,
        dd_MMM_yy,
        dd_MMM_yyyy
    }

    /// <summary>
    /// Which edge of the control the popup calendar lines up with
    /// </summary>
    public enum PlacementType
    {
        /// <summary>
        /// Left lines up the popup's left edge with the box, Right its right edge.
        /// </summary>
        Left,
        Right
    }
}
