namespace Velnelia.IO
{
    /// <summary>
    /// Helpers for strings that name paths or other values written into text files.
    /// </summary>
    public static class PathUtils
    {
        /// <summary>
        /// Returns the value enclosed in double quotes.
        /// </summary>
        public static string DoubleQuotString(string value)
        {
            return "\"" + value + "\"";
        }
    }
}
