/*
 * Copies embedded View resources into the system temp folder, remembering each written path by its
 * requested name, and lazily loads a locale resource dictionary for the current culture, falling
 * back to en-US when that load throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Resources;

namespace PelleLin {
    internal static class ResourceManager {
        private static ResourceDictionary _sharedDictionary;

        /// <summary>
        /// Maps each requested name to its extracted temp file, so a name is written only once per
        /// process.
        /// </summary>
        private static Dictionary<string, string> _tempPaths = new Dictionary<string, string>();

        internal static string TempPath(string filename) {
            string path;
            if (_tempPaths.TryGetValue(filename, out path)) {
                return path;
            } else {
                StreamResourceInfo sri = Application.GetResourceStream(
                    new Uri("/DalveTra;component/View/" + filename, UriKind.Relative)
                    );

                // Only the file-name part is kept, and FileMode.Create overwrites any existing
                // file there.
                path = Path.GetTempPath() + Path.GetFileName(filename);
                using (Stream s = sri.Stream)
                using (FileStream f = new FileStream(path, FileMode.Create, FileAccess.Write)) {
                    s.CopyTo(f);
                }
                // Recorded only after the copy finishes, so a failed copy is retried next call.
                _tempPaths.Add(filename, path);
                return path;
            }
        }

        /// <summary>
        /// 自定义资源字典
        /// </summary>
        internal static ResourceDictionary SharedDictionary {
            get {
                // 如果字典为空，加载相应语言的字典
                if (_sharedDictionary == null) {
                    try {
                        // 根据当前语言，加载相应 xaml
                        CultureInfo ci = CultureInfo.CurrentCulture;
                        _sharedDictionary =
                            Application.LoadComponent(new Uri("/DalveTra;component/Locale/" + ci.Name + ".xaml", UriKind.Relative)) as ResourceDictionary;
                    } catch {
                        // Reached when the culture's file fails to load; an exception from the
                        // en-US load propagates to the caller.
                        if (_sharedDictionary == null) {
                            // 如果没有对应语言的资源文件，使用英语
                            _sharedDictionary =
                                Application.LoadComponent(new Uri("/DalveTra;component/Locale/en-US.xaml", UriKind.Relative)) as ResourceDictionary;
                        }
                    }
                }
                return _sharedDictionary;
            }
        }
    }
}
