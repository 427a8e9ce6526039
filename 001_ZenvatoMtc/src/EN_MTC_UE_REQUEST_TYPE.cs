namespace Zenvato.Mtc
{
    public enum EN_MTC_UE_REQUEST_TYPE
    {
        /* recovery password */
        EN_MTC_UE_REQUEST_FETCH_PASSWORD = 0,
        /* modify password */
        EN_MTC_UE_REQUEST_RESET_PASSWORD = 1,
        /* Create account */
        EN_MTC_UE_REQUEST_CREATE_ACCOUNT = 2,
        /* contact friend */
        EN_MTC_UE_REQUEST_ADD_RELATIONSHIP = 3
    }
}
