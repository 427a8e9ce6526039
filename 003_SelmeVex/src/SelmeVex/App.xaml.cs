/*
 * Program entry. Main lets only the first instance run (SingleInstance); later starts hand their
 * command line to it and end. Start-up initialises the language, the SDK facade, the settings and
 * the account singletons, then shows the main window; exit tears the SDK objects down.
 * App.xaml is compiled as a Page (not ApplicationDefinition) so that this Main is the entry point.
 */
using System;
using System.IO;
using System.Windows;
using SelmeVex.Src;
using SelmeVex.Src.Settings;

namespace SelmeVex
{
    public partial class App : Application
    {
        private const string Unique = "DalveTra_SingleInstance";

        /// <summary>
        /// 用户数据目录（%APPDATA%\DalveTra）：账号数据库、SDK数据和日志
        /// </summary>
        public static string AppDir
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DalveTra");
            }
        }

        [STAThread]
        public static void Main()
        {
            if (SingleInstance<App>.InitializeAsFirstInstance(Unique))
            {
                var application = new App();
                application.InitializeComponent();
                application.Run();

                SingleInstance<App>.Cleanup();
            }
        }

        /// <summary>
        /// 当前激活的窗口，没有则为null
        /// </summary>
        public static Window GetActiveWindow()
        {
            foreach (Window window in Current.Windows)
            {
                if (window.IsActive)
                {
                    return window;
                }
            }
            return null;
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            LanguageManager.Initialize();
            PelleLin.JCMeetingManager.Initialize(this, AppDir);
            JMSetting.Shard();
            var accountManager = JCAccountManager.Shared; // 账号管理（监听登出）

            MainWindow = new MainWindow();
            MainWindow.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            PelleLin.JCMeetingManager.Destroy();
            base.OnExit(e);
        }
    }
}
