/*
 * Gives each reason a contact-list request can fail a fixed integer code, counting upward from
 * 2000 so the codes form one unbroken block.
 */
namespace Zenvato.Mtc
{
    /// <summary>
    /// The underlying type is int, so a code casts to and from its number; a number with no member
    /// here still casts but names no reason.
    /// </summary>
    public enum EN_MTC_BUDDY_REASON_TYPE
    {
        /// <summary>
        /// Only this member has an explicit value; each later member is one more than the one
        /// before it, so GET_AGENT is 2001 and SERVER is 2002.
        /// </summary>
        EN_MTC_BUDDY_REASON_BASE = 2000,
        EN_MTC_BUDDY_REASON_GET_AGENT,
        EN_MTC_BUDDY_REASON_SERVER,
        EN_MTC_BUDDY_REASON_SERVER_UPDATE_TIME_INVALID,
        EN_MTC_BUDDY_REASON_SERVER_PERMISSION_DENIED,
        EN_MTC_BUDDY_REASON_SERVER_UID_NOT_FOUND,
        EN_MTC_BUDDY_REASON_SERVER_GROUP_ID_INVALID,
        EN_MTC_BUDDY_REASON_SERVER_CHANGE_NOT_EXISTS,
        EN_MTC_BUDDY_REASON_SERVER_ADD_ALREADY_EXISTS,
        EN_MTC_BUDDY_REASON_SERVER_ADD_SELF,
        EN_MTC_BUDDY_REASON_SERVER_RELATION_TYPE_INVALID,
        EN_MTC_BUDDY_REASON_SERVER_REMOVE_NOT_EXIST,
        EN_MTC_BUDDY_REASON_SERVER_STATUS_TYPE_INVALID,
        EN_MTC_BUDDY_REASON_SERVER_WRITE_OWNER_ERROR,
        EN_MTC_BUDDY_REASON_SERVER_SET_WRITE_PROP,
        EN_MTC_BUDDY_REASON_SERVER_APPLY_TYPE_GRANTED,
        EN_MTC_BUDDY_REASON_SERVER_LACK_OF_ORG_NAME,
        EN_MTC_BUDDY_REASON_SERVER_UNKNOW_ORG_TYPE,
        EN_MTC_BUDDY_REASON_SERVER_OWNER_NOT_INVOKER,
        EN_MTC_BUDDY_REASON_SERVER_NOT_IN_GROUP,
        EN_MTC_BUDDY_REASON_SERVER_BLACKLIST,
        EN_MTC_BUDDY_REASON_SERVER_CAPACITY_FULL,
        EN_MTC_BUDDY_REASON_SERVER_NOT_BELOG_OT_ORG,
        EN_MTC_BUDDY_REASON_SERVER_WRITE_EXCEED_RIGHT,
        EN_MTC_BUDDY_REASON_SERVER_DBERROR,
        EN_MTC_BUDDY_REASON_SERVER_TARGET_TYPE_GRANTED,
        EN_MTC_BUDDY_REASON_SERVER_APPLY_MSG_EXPIRE,
        EN_MTC_BUDDY_REASON_QUERY_UID,
        EN_MTC_BUDDY_REASON_BUDDY_NOT_FOUND,
        EN_MTC_BUDDY_REASON_NO_PROPERTY,
        /// <summary>
        /// This is 2030 and the member below is 2031; inserting a member above either shifts every
        /// later value by one.
        /// </summary>
        EN_MTC_BUDDY_REASON_TIMEOUT,
        EN_MTC_BUDDY_REASON_SERVER_GROUP_ID_DELETED,
    };
}
