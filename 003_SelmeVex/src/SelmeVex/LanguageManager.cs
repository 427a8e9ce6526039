/*
 * Keeps one language resource dictionary merged into the application resources and swaps it when
 * the chosen language changes, so DynamicResource strings update. The language comes from saved
 * settings, then the current culture, and is narrowed to en-US or zh-CN. Initialize adopts a zh-CN
 * dictionary already merged, then calls UpdateLanguage. After setting CurrentLanguage, callers
 * must call UpdateLanguage themselves to load the new dictionary and raise LanguageUpdatedAction.
 */
using SelmeVex.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SelmeVex
{
    internal static class LanguageManager
    {
        /// <summary>
        /// One selectable language. LanguageName gives the name in its own script, or an empty
        /// string for any code other than the two supported.
        /// </summary>
        public class LanguageModel
        {
            public string Language;
            public string LanguageName
            {
                get
                {
                    if (this.Language == LanguageManager.LanguageEnglish)
                    {
                        return "English";
                    }
                    else if (this.Language == LanguageManager.LanguageChineseSimplified)
                    {
                        return "简体中文";
                    }
                    return "";
                }
            }
        }
        //en-US
        public static readonly string LanguageEnglish = "en-US";
        //zh-CN
        public static readonly string LanguageChineseSimplified = "zh-CN";

        /// <summary>
        /// The dictionary currently merged for interface text; UpdateLanguage compares its Source
        /// against the chosen code.
        /// </summary>
        private static ResourceDictionary _currentLanguageDictionary;
        private static string _currentLanguage;

        /// <summary>
        /// Raised after a switch of dictionaries, but not on the first load.
        /// </summary>
        public static Action LanguageUpdatedAction;

        public static void Initialize()
        {
            foreach (var rd in Application.Current.Resources.MergedDictionaries)
            {
                if (rd.Source.OriginalString.Contains(LanguageManager.LanguageChineseSimplified))
                {
                    _currentLanguageDictionary = rd;
                    break;
                }
            }

            UpdateLanguage();
        }

        public static ResourceDictionary CurrentLanguageDictionary
        {
            get
            {
                return _currentLanguageDictionary;
            }
        }

        /// <summary>
        /// Resolved lazily: the saved setting comes first, then the culture name. Anything not
        /// exactly en-US or zh-CN becomes en-US, so zh-TW or en-GB both give en-US. The setter
        /// saves only a changed value and does not reload the dictionary.
        /// </summary>
        public static string CurrentLanguage
        {
            get
            {
                if (string.IsNullOrEmpty(_currentLanguage))
                {
                    _currentLanguage = Settings.Default.Localizations;
                }
                if (string.IsNullOrEmpty(_currentLanguage))
                {
                    _currentLanguage = System.Globalization.CultureInfo.CurrentCulture.Name;
                }

                if (_currentLanguage != LanguageEnglish && _currentLanguage != LanguageChineseSimplified)
                {
                    _currentLanguage = LanguageEnglish;
                }
                return _currentLanguage;
            }
            set
            {
                if (_currentLanguage != value)
                {
                    _currentLanguage = value;
                    Settings.Default.Localizations = value;
                    Settings.Default.Save();
                }
            }
        }

        public static List<LanguageModel> AllLanguages
        {
            get
            {
                List<LanguageModel> all = new List<LanguageModel>();

                LanguageModel english = new LanguageModel();
                english.Language = LanguageManager.LanguageEnglish;
                all.Add(english);

                LanguageModel chinese = new LanguageModel();
                chinese.Language = LanguageManager.LanguageChineseSimplified;
                all.Add(chinese);

                return all;
            }
        }

        /// <summary>
        /// With no dictionary yet, it loads and merges one without raising the update action.
        /// Otherwise the dictionary is replaced only when its Source path lacks the current code,
        /// so a repeat call with no change does nothing.
        /// </summary>
        public static void UpdateLanguage()
        {
            if (_currentLanguageDictionary == null)
            {
                _currentLanguageDictionary = GetCurrentLanguageDictionary();
                Application.Current.Resources.MergedDictionaries.Add(_currentLanguageDictionary);
            }
            else
            {
                if (!_currentLanguageDictionary.Source.OriginalString.Contains(LanguageManager.CurrentLanguage))
                {
                    Application.Current.Resources.MergedDictionaries.Remove(_currentLanguageDictionary);

                    _currentLanguageDictionary = GetCurrentLanguageDictionary();

                    Application.Current.Resources.MergedDictionaries.Add(_currentLanguageDictionary);

                    if (LanguageManager.LanguageUpdatedAction != null)
                    {
                        LanguageManager.LanguageUpdatedAction();
                    }
                }
            }
        }

        /// <summary>
        /// Loads String/&lt;code&gt;.xaml from the DalveTra assembly and sets Source to that URI,
        /// which the Contains check in UpdateLanguage relies on. If loading fails, the English
        /// dictionary is used instead.
        /// </summary>
        private static ResourceDictionary GetCurrentLanguageDictionary()
        {
            ResourceDictionary resourceDictionary = null;

            try
            {
                Uri uri = new Uri("/DalveTra;component/String/" + LanguageManager.CurrentLanguage + ".xaml", UriKind.Relative);
                resourceDictionary = Application.LoadComponent(uri) as ResourceDictionary;
                resourceDictionary.Source = uri;
            }
            catch
            {
                Uri uri = new Uri("/DalveTra;component/String/en-US.xaml", UriKind.Relative);
                resourceDictionary = Application.LoadComponent(uri) as ResourceDictionary;
                resourceDictionary.Source = uri;
            }

            return resourceDictionary;
        }
    }
}
