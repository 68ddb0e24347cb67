namespace BRASATEC
{
    static class StringExtensions
    {
        /// <summary>
        /// Returns a copy of the string, or null when the string is null.
        /// </summary>
        public static string SafeCopy(this string str)
        {
            return str == null ? null : string.Copy(str);
        }
    }
}
