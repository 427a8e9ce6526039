namespace SelmeVex.Src.Meeting.IM
{
    /// <summary>
    /// 聊天列表中一行的类型
    /// </summary>
    public enum IMMsgType
    {
        /// <summary>
        /// 文字消息
        /// </summary>
        MsgTypeText,
        /// <summary>
        /// 时间分隔行
        /// </summary>
        MsgTypeTime
    }
}
