namespace PelleLin.Src.Conference.ScreenShare
{
    /// <summary>
    /// 全局鼠标钩子：共享工具条（ScreenShareMenuWindow）随窗口创建一个；程序里没有安装、卸载或监听它的调用，
    /// 所以它只有构造（KeyboardHook 是装了钩子的键盘版本）
    /// </summary>
    public class MouseHook
    {
    }
}
