/*
 * Reads the localized app name from the current language dictionary under the
 * STRING_JustalkAppName key.
 */
namespace SelmeVex
{
    class StringsJustalk
    {
        public static string JustalkAppName
        {
            get
            {
                return (string)LanguageManager.CurrentLanguageDictionary["STRING_JustalkAppName"];
            }
        }
    }
}
