namespace PelleLin
{
    //埋点的类型
    public enum JCBuryingPointType
    {

        /// <summary>
        /// 静音
        /// </summary>
        MicMute = 2,
        /// <summary>
        /// 开启声音
        /// </summary>
        MicEnable = 3,
        /// <summary>
        /// 静音扬声器
        /// </summary>
        SpeakerMute  = 4,
        /// <summary>
        /// 开启扬声器
        /// </summary>
        SpeakerEnable = 5,
        /// <summary>
        /// 关闭摄像头
        /// </summary>
        CamStop = 6,
        /// <summary>
        /// 开启摄像头
        /// </summary>
        CamStart = 7,
        /// <summary>
        /// 发起会议
        /// </summary>
        CreateConf = 16,
        /// <summary>
        /// 预约会议
        /// </summary>
        ReserveConf = 17,
        /// <summary>
        /// 加入会议
        ///（兼容3.0版本）
        /// </summary>
        JoinConf = 18,
        /// <summary>
        /// 转为主持人
        ///（兼容3.0版本）
        /// </summary>
        ToChairman = 22,
        /// <summary>
        /// 转发言人
        ///（兼容3.0版本）
        /// </summary>
        ToVideoMember = 23,
        /// <summary>
        /// 转听众
        ///（兼容3.0版本）
        /// </summary>
        ToAudience = 24,
        /// <summary>
        /// 呼叫参加会议
        /// </summary>
        DialToJoinConf = 25,
        /// <summary>
        /// 会议提醒加入会议
        /// </summary>
        ConfReminderJoinConf = 27,
        /// <summary>
        /// 会议列表加入会议 
        /// </summary>
        ConfListJoinConf = 28,
        /// <summary>
        /// 会议邀请加入会议
        /// </summary>
        ConfInviteJoinConf = 29,
        /// <summary>
        /// 拒绝会议邀请
        /// </summary>
        ConfInviteRefuse = 30,
        /// <summary>
        /// 添加成员
        ///（兼容3.0版本）
        /// </summary>
        AddMember = 31,
        /// <summary>
        /// 移除成员
        ///（兼容3.0版本）
        /// </summary>
        KickMember = 32,
        /// <summary>
        /// 全场静音
        ///（兼容3.0版本）
        /// </summary>
        AllMute = 33,
        /// <summary>
        /// 取消全场静音
        ///（兼容3.0版本）
        /// </summary>
        CancelAllMute = 34,
        /// <summary>
        /// 聚焦视图
        ///（兼容3.0版本）
        /// </summary>
        FocusView = 35,
        /// <summary>
        /// 取消聚焦视图
        ///（兼容3.0版本）
        /// </summary>
        CancelFocusView = 36,
        /// <summary>
        /// 结束会议
        /// </summary>
        EndConf = 37,
        /// <summary>
        /// 申请桌面共享
        /// </summary>
        ApplyDesktopShare = 38,
        /// <summary>
        /// 转移主持人
        /// </summary>
        TransferChairman = 39,
        /// <summary>
        /// 离开会议
        ///（兼容3.0版本）
        /// </summary>
        LeaveConf = 40,
        /// <summary>
        /// 开启资料共享
        ///（兼容3.0版本）
        /// </summary>
        StartDataShare = 41,
        /// <summary>
        /// 关闭资料共享
        ///（兼容3.0版本）
        /// </summary>
        StopDataShare = 42,
        /// <summary>
        /// 同意控制请求
        /// </summary>
        AcceptDesktopControl = 43,
        /// <summary>
        /// 拒绝控制请求
        /// </summary>
        RefuseDesktopControl = 44,
        /// <summary>
        /// 开启控制电脑
        /// </summary>
        StartDesktopControl = 45,
        /// <summary>
        /// 停止控制电脑
        /// </summary>
        StopDesktopControl = 46
    }
}
