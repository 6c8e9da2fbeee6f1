namespace vhCalendar
{
    /// <summary>
    /// A theme's name and the path of its resource dictionary
    /// </summary>
    public class ThemePath
    {
        /********************************************************************/
        public ThemePath(string name, string dictionaryPath)
        {
            // Joined with the owner type's full name, this forms the key the Theme setter looks
            // up.
            this.Name = name;
            // Loaded by Calendar as a relative pack URI with Application.LoadComponent.
            this.DictionaryPath = dictionaryPath;
        }

        public string Name { get; private set; }

        public string DictionaryPath { get; private set; }
    }//eoc
}
