namespace vhCalendar
{
    /// <summary>
    /// The themes that ship with the calendar
    /// </summary>
    public enum Themes
    {
        /// <summary>
        /// Each name is also the theme's file name, Themes/&lt;name&gt;.xaml, and the value Theme
        /// accepts.
        /// </summary>
        Aero_Normal,
        Generic,
        Office_2007_Black,
        Office_2007_Blue,
        Office_2007_Silver,
        XP_HomeStead,
        XP_Metallic,
        XP_Normal
    }

    /// <summary>
    /// How a click on a day selects dates
    /// </summary>
    public enum SelectionType
    {
        Single,
        Multiple,
        Week
    }
}
