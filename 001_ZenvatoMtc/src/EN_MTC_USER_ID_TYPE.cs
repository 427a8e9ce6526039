namespace Zenvato.Mtc
{
    public enum EN_MTC_USER_ID_TYPE
    {
        /* error */
        EN_MTC_USER_ID_INVALID = 0,
        /* phone */
        EN_MTC_USER_ID_PHONE = 1,
        /* Email */
        EN_MTC_USER_ID_EMAIL = 2,
        /* username */
        EN_MTC_USER_ID_USERNAME = 3,
        /* UID */
        EN_MTC_USER_ID_UID = 4,
        /* Facebook  account */
        EN_MTC_USER_ID_FACEBOOK = 5,
        /* Twitter  account */
        EN_MTC_USER_ID_TWITTER = 6,
        /* SnapChat account */
        EN_MTC_USER_ID_SNAPCHAT = 7,
        /* Instagram  account */
        EN_MTC_USER_ID_INSTAGRAM = 8,
        /* Weibo account */
        EN_MTC_USER_ID_WEIBO = 9,
        /* WeChat account */
        EN_MTC_USER_ID_WECHAT = 10,
        /* QQ */
        EN_MTC_USER_ID_QQ = 11,
        /* APP account, generally the app account is independent of Mtc different business account */
        EN_MTC_USER_ID_APP = 12,
        /* Google  account */
        EN_MTC_USER_ID_GOOGLE = 13,
        /* HUAWEI account */
        EN_MTC_USER_ID_HUAWEI = 14,
        /* Alipay  account */
        EN_MTC_USER_ID_ALIPAY = 15,
        EN_MTC_USER_ID_EPHONE = 16,
        /* unique device identifier */
        EN_MTC_USER_ID_UDID = 17
    }
}
