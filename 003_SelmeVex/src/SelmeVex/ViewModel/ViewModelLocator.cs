/*
  In App.xaml:
  <Application.Resources>
      <vm:ViewModelLocator xmlns:vm="clr-namespace:SelmeVex.ViewModel"
                           x:Key="Locator" />
  </Application.Resources>
  
  In the View:
  DataContext="{Binding Source={StaticResource Locator}, Path=ViewModelName}"

  You can also use Blend to do all this with the tool's support.
  See http://www.galasoft.ch/mvvm
*/
namespace SelmeVex.ViewModel
{
    using Microsoft.Practices.ServiceLocation;
    using GalaSoft.MvvmLight.Ioc;
    using Service;

    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {

            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register<IAccountService, AccountService>();
            SimpleIoc.Default.Register<IConferenceService, ConferenceService>();
            SimpleIoc.Default.Register<MainViewModel>();//首页
            SimpleIoc.Default.Register<FeedbackViewModel>();//用户反馈
            SimpleIoc.Default.Register<EditNameViewModel>();//修改昵称
            SimpleIoc.Default.Register<ChangePasswordViewModel>();//修改密码
            SimpleIoc.Default.Register<SignInWithEmailViewModel>();//登录
            SimpleIoc.Default.Register<EnterpriseLoginViewModel>();//企业邮箱登录
            SimpleIoc.Default.Register<StartAndJoinViewModel>();//发起会议界面
            SimpleIoc.Default.Register<PasswordResetViewModel>();//密码重置界面
            SimpleIoc.Default.Register<SignUpViewMode>();//注册界面
            SimpleIoc.Default.Register<AnonymousJoinViewModel>();//匿名加入界面
            SimpleIoc.Default.Register<StartMeetingViewModel>();//创建会议页
            SimpleIoc.Default.Register<JoinMeetingViewModel>();//加入会议界面
            SimpleIoc.Default.Register<AboutViewModel>();//关于界面
        }

        /// <summary>
        /// Gets the Main property.
        /// </summary>
        public MainViewModel Main
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        /// <summary>
        /// Gets the Feedback property.
        /// </summary>
        public FeedbackViewModel Feedback
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FeedbackViewModel>();
            }
        }

        /// <summary>
        /// Gets the EditName property.
        /// </summary>
        public EditNameViewModel EditName
        {
            get
            {
                return ServiceLocator.Current.GetInstance<EditNameViewModel>();
            }
        }

        /// <summary>
        /// Gets the ChangePassword property.
        /// </summary>
        public ChangePasswordViewModel ChangePassword
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChangePasswordViewModel>();
            }
        }
        public AboutViewModel About
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AboutViewModel>();
            }
        }
    }
}
