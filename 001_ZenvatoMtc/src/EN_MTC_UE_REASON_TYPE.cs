namespace Zenvato.Mtc
{
    public enum EN_MTC_UE_REASON_TYPE
    {
        /* account already exist */
        EN_MTC_UE_REASON_ACCOUNT_EXIST = 0,
        /* account not exist or already registered */
        EN_MTC_UE_REASON_ACCOUNT_NOT_EXIST = 1,
        /* Verification code error, or you retrieve the verification code after verification codes expire */
        EN_MTC_UE_REASON_AUTH_CODE_ERROR = 2,
        /* auth code expire */
        EN_MTC_UE_REASON_AUTH_CODE_EXPIRED = 3,
        /* auth to many times */
        EN_MTC_UE_REASON_AUTH_TOO_MANY_TIMES = 4,
        /* auth blocked */
        EN_MTC_UE_REASON_AUTH_BLOCKED = 5,
        EN_MTC_UE_REASON_UNKNOWN = 6,
        /* The message file of the recovery password does not receive the server reply */
        EN_MTC_UE_REASON_NO_USER_ENTRY = 7,
        /* The server can not find the incoming account or the app that sends the password recovery request */
        EN_MTC_UE_REASON_NOT_FOUND = 8,
        /* The password of the recovery password user is not correct. */
        EN_MTC_UE_REASON_PWD_ERROR = 9
    }
}
