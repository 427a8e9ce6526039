using SelmeVex.Src.CustomControls;

namespace SelmeVex
{
    /// <summary>
    /// 按钮上的“加载中”动画：就是 JMLoadingControl（三个圆点轮流高亮），放在 SelmeVex 命名空间供登录、入会等界面使用
    /// </summary>
    public class CircularProgressBar : JMLoadingControl
    {
    }
}
