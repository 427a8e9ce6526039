/*
 * Row data for the invite member list; the Visibility defaults make an ordinary member row show
 * its remove icon and hide the add button.
 */
using System.Windows;

namespace PelleLin.Src.Invite
{
    /// <summary>
    /// 邀请列表(lstMember)的一行：添加按钮行没有UserId
    /// </summary>
    public class UserModel
    {
        public string UserId { get; set; }

        public string UserName { get; set; }

        public bool IsVideo { get; set; }

        /// <summary>
        /// 添加按钮是否显示
        /// </summary>
        public Visibility AddVisibility { get; set; } = Visibility.Collapsed;

        /// <summary>
        /// 移除图标是否显示
        /// </summary>
        public Visibility RemoveVisibility { get; set; } = Visibility.Visible;
    }
}
