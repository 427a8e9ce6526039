
/*
 * Serves the user-interface text in the current language as static string properties, each looking
 * up one fixed key in LanguageManager.CurrentLanguageDictionary at the moment it is read. Nothing
 * is cached, so once the current dictionary changes, the next read of any property returns the new
 * language's text. A string that was read earlier and stored elsewhere keeps the old text, because
 * strings are immutable values. Get does the same lookup for a key chosen at run time. Every read
 * relies on CurrentLanguageDictionary being set before first use and having an entry for the key.
 */
namespace SelmeVex
{
    /// <summary>
    /// There is no access modifier, so the class is internal to its assembly. It is not marked
    /// static, but it has no instance fields or instance members, so callers use it through the
    /// type name without creating an instance.
    /// </summary>
    class Strings
    {
        /// <summary>
        /// Looks up the key exactly as it is passed and adds no "STRING_" prefix.
        /// Get("STRING_AppName") returns the same text as the AppName property, while
        /// Get("AppName") asks for a different entry. The dictionary is read again on every call,
        /// so a language switch between two calls gives two different results.
        /// </summary>
        public static string Get(string key)
        {
            // The explicit (string) cast returns a null stored value as null. A stored value that
            // is not a string makes it throw InvalidCastException instead of converting the value,
            // so every entry read through this class must hold a string.
            return (string)LanguageManager.CurrentLanguageDictionary[key];
        }

        /// <summary>
        /// Every property from here down is an expression-bodied getter that repeats Get's lookup
        /// with a literal key. The body runs on each read and stores nothing. Keys follow the
        /// pattern "STRING_" plus the property name, except where a comment below points out a
        /// difference.
        /// </summary>
        public static string ChinaMainland => (string)LanguageManager.CurrentLanguageDictionary["STRING_ChinaMainland"];


        /// <summary>
        /// Worked case: while one language's dictionary is current, AppName returns that
        /// dictionary's "STRING_AppName" value. Once CurrentLanguageDictionary refers to another
        /// language, the next read returns the other dictionary's value for the same key, with no
        /// change to this class.
        /// </summary>
        public static string AppName => (string)LanguageManager.CurrentLanguageDictionary["STRING_AppName"];

        /// <summary>
        /// The property is spelled OK but the key is "STRING_Ok". The dictionary is matched on the
        /// literal, not on the property name, so renaming the property leaves the language data
        /// alone, while editing the literal needs a matching entry in every language.
        /// </summary>
        public static string OK => (string)LanguageManager.CurrentLanguageDictionary["STRING_Ok"];

        public static string Cancel => (string)LanguageManager.CurrentLanguageDictionary["STRING_Cancel"];

        public static string CheckUpdate => (string)LanguageManager.CurrentLanguageDictionary["STRING_CheckUpdate"];

        public static string Desktop => (string)LanguageManager.CurrentLanguageDictionary["STRING_Desktop"];

        public static string Whiteboard => (string)LanguageManager.CurrentLanguageDictionary["STRING_Whiteboard"];

        public static string TurnOff => (string)LanguageManager.CurrentLanguageDictionary["STRING_TurnOff"];

        public static string Join => (string)LanguageManager.CurrentLanguageDictionary["STRING_Join"];

        public static string JoinAMeeting => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinAMeeting"];

        public static string UnverifiedUser => (string)LanguageManager.CurrentLanguageDictionary["STRING_UnverifiedUser"];

        /// <summary>
        /// Reads "STRING_MeetingID" with a capital D. MeetingId further down reads
        /// "STRING_MeetingId". The two keys differ only in letter case, so which entry each one
        /// finds depends on how the dictionary compares keys.
        /// </summary>
        public static string MeetingID => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingID"];
        /// <summary>
        /// Each property is its own lookup and nothing is shared between neighbours. Adding a
        /// string therefore means adding one property with its own literal key and adding that key
        /// to every language dictionary; otherwise that language has no entry to return.
        /// </summary>
        public static string MeetingIdFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingIdFormat"];
        public static string MeetingTime => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingTime"];
        public static string Hour => (string)LanguageManager.CurrentLanguageDictionary["STRING_Hour"];
        public static string Minute => (string)LanguageManager.CurrentLanguageDictionary["STRING_Minute"];
        /// <summary>
        /// Properties whose names end in Format return the stored text as it is. This class inserts
        /// no values into them, so any substitution into these strings happens in the code that
        /// reads them.
        /// </summary>
        public static string SomeoneMeetingFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_SomeoneMeetingFormat"];

        public static string SwitchLanguages => (string)LanguageManager.CurrentLanguageDictionary["STRING_SwitchLanguages"];

        public static string Quit => (string)LanguageManager.CurrentLanguageDictionary["STRING_Quit"];

        public static string About => (string)LanguageManager.CurrentLanguageDictionary["STRING_About"];

        public static string Settings => (string)LanguageManager.CurrentLanguageDictionary["STRING_Settings"];

        public static string DeviceSettings => (string)LanguageManager.CurrentLanguageDictionary["STRING_DeviceSettings"];

        public static string ManageParticipants => (string)LanguageManager.CurrentLanguageDictionary["STRING_ManageParticipants"];

        public static string ShareScreen => (string)LanguageManager.CurrentLanguageDictionary["STRING_ShareScreen"];

        /// <summary>
        /// Lock and unlock wording come from two separate keys rather than one string with a flag.
        /// The class never picks between them, so the reader chooses the property for the state it
        /// wants to show, and each language must define both entries.
        /// </summary>
        public static string LockMeeting => (string)LanguageManager.CurrentLanguageDictionary["STRING_LockMeeting"];
        public static string UnlockMeeting => (string)LanguageManager.CurrentLanguageDictionary["STRING_UnlockMeeting"];
        public static string MeetingLocked => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingLocked"];
        public static string LockMeetingDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_LockMeetingDescription"];
        public static string RaiseHand => (string)LanguageManager.CurrentLanguageDictionary["STRING_RaiseHand"];

        public static string LowerHand => (string)LanguageManager.CurrentLanguageDictionary["STRING_LowerHand"];

        /// <summary>
        /// Like the other Format properties, this returns the raw dictionary text without
        /// substituting anything into it.
        /// </summary>
        public static string MemberRaiseHandFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_MemberRaiseHandFormat"];
        public static string Invite => (string)LanguageManager.CurrentLanguageDictionary["STRING_Invite"];
        public static string CopyInviteLink => (string)LanguageManager.CurrentLanguageDictionary["STRING_CopyInviteLink"];

        public static string CopyInvitation => (string)LanguageManager.CurrentLanguageDictionary["STRING_CopyInvitation"];

        public static string CopyLink => (string)LanguageManager.CurrentLanguageDictionary["STRING_CopyLink"];

        public static string Copied => (string)LanguageManager.CurrentLanguageDictionary["STRING_Copied"];

        public static string LeaveMeeting => (string)LanguageManager.CurrentLanguageDictionary["STRING_LeaveMeeting"];

        public static string EndMeeting => (string)LanguageManager.CurrentLanguageDictionary["STRING_EndMeeting"];

        public static string FullScreen => (string)LanguageManager.CurrentLanguageDictionary["STRING_FullScreen"];

        public static string ExitFullScreen => (string)LanguageManager.CurrentLanguageDictionary["STRING_ExitFullScreen"];

        /// <summary>
        /// The muted messages come from three independent keys. Nothing here links them or chooses
        /// which one applies.
        /// </summary>
        public static string MutedDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_MutedDescription"];
        public static string HostUnmuteYourMicrophoneDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_HostUnmuteYourMicrophoneDescription"];

        public static string CannotUnmuteYourselfDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_CannotUnmuteYourselfDescription"];
        public static string StayMuted => (string)LanguageManager.CurrentLanguageDictionary["STRING_StayMuted"];

        /// <summary>
        /// The join-failure title and the JoinFailedAnd...Description texts below are separate
        /// entries. No member of this class pairs a title with a description, so combining them is
        /// left to the code that reads them.
        /// </summary>
        public static string JoinFailed => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinFailed"];
        public static string JoinFailedAndMeetingIdNotFoundDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinFailedAndMeetingIdNotFoundDescription"];
        public static string JoinFailedAndMeetingLockedDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinFailedAndMeetingLockedDescription"];
        public static string JoinFailedAndCheckMeetingPwdDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinFailedAndCheckMeetingPwdDescription"];
        public static string JoinFailedAndNetworkErrorDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinFailedAndNetworkErrorDescription"];
        public static string JoinFailedAndCapacityLimitDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinFailedAndCapacityLimitDescription"];
        /// <summary>
        /// ErrorCodeFormat and MeetingEndedAndErrorCodeFormat are returned unformatted. Any error
        /// number that appears in the shown text has to be added by the reader.
        /// </summary>
        public static string ErrorCodeFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_ErrorCodeFormat"];
        public static string MeetingEndedAndErrorCodeFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingEndedAndErrorCodeFormat"];

        /// <summary>
        /// MeetingEnded is a separate key from the MeetingEndedAnd... variants that follow. Each
        /// variant is looked up by its own literal and does not include or build on this string.
        /// </summary>
        public static string MeetingEnded => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingEnded"];
        public static string MeetingEndedAndReasonNetworkError => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingEndedAndReasonNetworkError"];
        public static string MeetingEndedAndReasonRemoved => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingEndedAndReasonRemoved"];
        public static string LeaveOrEndMeetingDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_LeaveOrEndMeetingDescription"];
        public static string LeaveMeetingDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_LeaveMeetingDescription"];

        public static string LoginIfInMeetingDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_LoginIfInMeetingDescription"];

        public static string QuitAppIfInMeetingDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_QuitAppIfInMeetingDescription"];

        public static string MakeHost => (string)LanguageManager.CurrentLanguageDictionary["STRING_MakeHost"];
        /// <summary>
        /// MakeHost and MakeHostDescriptionFormat are two lookups with no link between them in this
        /// class. The Format one comes back raw, like the rest.
        /// </summary>
        public static string MakeHostDescriptionFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_MakeHostDescriptionFormat"];
        public static string YouAreHostNow => (string)LanguageManager.CurrentLanguageDictionary["STRING_YouAreHostNow"];

        /// <summary>
        /// IsHostNowFormat and YouAreHostNow are stored under different keys. Whichever one a
        /// caller reads, this class adds no name or other value to it.
        /// </summary>
        public static string IsHostNowFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_IsHostNowFormat"];
        public static string ParticipantsFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_ParticipantsFormat"];
        public static string ShowVideos => (string)LanguageManager.CurrentLanguageDictionary["STRING_ShowVideos"];

        public static string HideVideos => (string)LanguageManager.CurrentLanguageDictionary["STRING_HideVideos"];

        public static string Host => (string)LanguageManager.CurrentLanguageDictionary["STRING_Host"];

        public static string You => (string)LanguageManager.CurrentLanguageDictionary["STRING_You"];

        public static string Joining => (string)LanguageManager.CurrentLanguageDictionary["STRING_Joining"];

        public static string RemoveDescriptionFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_RemoveDescriptionFormat"];
        public static string Remove => (string)LanguageManager.CurrentLanguageDictionary["STRING_Remove"];
        public static string Mute => (string)LanguageManager.CurrentLanguageDictionary["STRING_Mute"];
        public static string Unmute => (string)LanguageManager.CurrentLanguageDictionary["STRING_Unmute"];
        public static string MutedAllDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_MutedAllDescription"];
        public static string UnmutedAllDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_UnmutedAllDescription"];
        public static string Speaking => (string)LanguageManager.CurrentLanguageDictionary["STRING_Speaking"];
        public static string SomeoneStartedScreenSharing => (string)LanguageManager.CurrentLanguageDictionary["STRING_SomeoneStartedScreenSharing"];
        public static string SomeoneScreen => (string)LanguageManager.CurrentLanguageDictionary["STRING_SomeoneScreen"];
        public static string SharingScreenFormat => (string)LanguageManager.CurrentLanguageDictionary["STRING_SharingScreenFormat"];
        public static string CanNotShareDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_CanNotShareDescription"];
        public static string StopShare => (string)LanguageManager.CurrentLanguageDictionary["STRING_StopShare"];
        public static string ClickToShare => (string)LanguageManager.CurrentLanguageDictionary["STRING_ClickToShare"];
        public static string NoCamera => (string)LanguageManager.CurrentLanguageDictionary["STRING_NoCamera"];
        public static string NoCameraDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_NoCameraDescription"];
        public static string StartCameraFailedDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_StartCameraFailedDescription"];
        public static string NoMicrophone => (string)LanguageManager.CurrentLanguageDictionary["STRING_NoMicrophone"];
        public static string NoMicrophoneDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_NoMicrophoneDescription"];
        public static string StartMicrophoneFailedDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_StartMicrophoneFailedDescription"];
        /// <summary>
        /// The software and hardware render labels are a pair of independent keys, so every
        /// language needs both entries.
        /// </summary>
        public static string SoftwareRender => (string)LanguageManager.CurrentLanguageDictionary["STRING_SoftwareRender"];
        public static string HardwareRender => (string)LanguageManager.CurrentLanguageDictionary["STRING_HardwareRender"];

        public static string StartSpeakerFailedDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_StartSpeakerFailedDescription"];
        public static string NoSpeaker => (string)LanguageManager.CurrentLanguageDictionary["STRING_NoSpeaker"];
        public static string NoSpeakerDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_NoSpeakerDescription"];

        /// <summary>
        /// SameAsSystem is a plain lookup like the rest. This class does not read or compare any
        /// system setting.
        /// </summary>
        public static string SameAsSystem => (string)LanguageManager.CurrentLanguageDictionary["STRING_SameAsSystem"];

        public static string NoConnection => (string)LanguageManager.CurrentLanguageDictionary["STRING_NoConnection"];
        public static string PoorConnection => (string)LanguageManager.CurrentLanguageDictionary["STRING_PoorConnection"];

        public static string CopyMeetingId => (string)LanguageManager.CurrentLanguageDictionary["STRING_CopyMeetingId"];

        /// <summary>
        /// The key repeats the property name letter for letter as "STRING_NotImplementation", so
        /// that exact spelling has to exist in each language dictionary.
        /// </summary>
        public static string NotImplementation => (string)LanguageManager.CurrentLanguageDictionary["STRING_NotImplementation"];
        public static string JoinMeetingNow => (string)LanguageManager.CurrentLanguageDictionary["STRING_JoinMeetingNow"];

        /// <summary>
        /// Start and stop recording labels come from separate keys, so the reader picks whichever
        /// one matches its state.
        /// </summary>
        public static string StartRecord => (string)LanguageManager.CurrentLanguageDictionary["STRING_StartRecord"];
        public static string StopRecord => (string)LanguageManager.CurrentLanguageDictionary["STRING_StopRecord"];

        /// <summary>
        /// The recording messages come in video and audio pairs: RecordMeeting..., ...Recording,
        /// ...RecordingStart, ...RecordingFinished and ...IsRecording. Each member of a pair is its
        /// own key, so adding a step for one kind of recording does not add it for the other.
        /// </summary>
        public static string RecordMeetingVideo => (string)LanguageManager.CurrentLanguageDictionary["STRING_RecordMeetingVideo"];
        public static string RecordMeetingAudio => (string)LanguageManager.CurrentLanguageDictionary["STRING_RecordMeetingAudio"];
        public static string SureToStopRecord => (string)LanguageManager.CurrentLanguageDictionary["STRING_SureToStopRecord"];
        public static string VideoRecording => (string)LanguageManager.CurrentLanguageDictionary["STRING_VideoRecording"];
        public static string AudioRecording => (string)LanguageManager.CurrentLanguageDictionary["STRING_AudioRecording"];
        public static string VideoRecordingStart => (string)LanguageManager.CurrentLanguageDictionary["STRING_VideoRecordingStart"];
        public static string AudioRecordingStart => (string)LanguageManager.CurrentLanguageDictionary["STRING_AudioRecordingStart"];
        public static string VideoRecordingFinished => (string)LanguageManager.CurrentLanguageDictionary["STRING_VideoRecordingFinished"];
        public static string AudioRecordingFinished => (string)LanguageManager.CurrentLanguageDictionary["STRING_AudioRecordingFinished"];
        public static string OpenFile => (string)LanguageManager.CurrentLanguageDictionary["STRING_OpenFile"];
        public static string Record => (string)LanguageManager.CurrentLanguageDictionary["STRING_Record"];
        public static string VideoIsRecording => (string)LanguageManager.CurrentLanguageDictionary["STRING_VideoIsRecording"];
        public static string AudioIsRecording => (string)LanguageManager.CurrentLanguageDictionary["STRING_AudioIsRecording"];
        public static string MicAndLoudspeakerClose => (string)LanguageManager.CurrentLanguageDictionary["STRING_MicAndLoudspeakerClose"];

        public static string Rename => (string)LanguageManager.CurrentLanguageDictionary["STRING_Rename"];
        public static string Save => (string)LanguageManager.CurrentLanguageDictionary["STRING_Save"];
        public static string RenameSuccess => (string)LanguageManager.CurrentLanguageDictionary["STRING_RenameSuccess"];
        public static string RenameFail => (string)LanguageManager.CurrentLanguageDictionary["STRING_RenameFail"];
        public static string PhoneNumber => (string)LanguageManager.CurrentLanguageDictionary["STRING_PhoneNumber"];
        public static string ChangePassword => (string)LanguageManager.CurrentLanguageDictionary["STRING_ChangePassword"];

        public static string PersonalCenter => (string)LanguageManager.CurrentLanguageDictionary["STRING_PersonalCenter"];
        public static string SignUpFree => (string)LanguageManager.CurrentLanguageDictionary["STRING_SignUpFree"];
        public static string SignUpwithPhoneNumber => (string)LanguageManager.CurrentLanguageDictionary["STRING_SignUpwithPhoneNumber"];
        public static string SignUp => (string)LanguageManager.CurrentLanguageDictionary["STRING_SignUp"];
        public static string TermsAndPrivacy => (string)LanguageManager.CurrentLanguageDictionary["STRING_TermsAndPrivacy"];

        public static string SendCodeAgain => (string)LanguageManager.CurrentLanguageDictionary["STRING_SendCodeAgain"];
        public static string EnterTheVerificationCode => (string)LanguageManager.CurrentLanguageDictionary["STRING_EnterTheVerificationCode"];
        public static string TheVerificationCodeHasbeenSendTo => (string)LanguageManager.CurrentLanguageDictionary["STRING_TheVerificationCodeHasbeenSendTo"];
        public static string NotReceiveCode => (string)LanguageManager.CurrentLanguageDictionary["STRING_NotReceiveCode"];
        public static string Done => (string)LanguageManager.CurrentLanguageDictionary["STRING_Done"];
        public static string ChangeNumber => (string)LanguageManager.CurrentLanguageDictionary["STRING_ChangeNumber"];

        public static string HaveSignedUp => (string)LanguageManager.CurrentLanguageDictionary["STRING_HaveSignedUp"];
        public static string PleaseLogin => (string)LanguageManager.CurrentLanguageDictionary["STRING_PleaseLogin"];
        public static string YouAgreeTo => (string)LanguageManager.CurrentLanguageDictionary["STRING_YouAgreeTo"];

        /// <summary>
        /// PhoneNumberHaveSignedUp and HaveSignedUp above read different keys, so their texts are
        /// set independently in each language.
        /// </summary>
        public static string PhoneNumberHaveSignedUp => (string)LanguageManager.CurrentLanguageDictionary["STRING_PhoneNumberHaveSignedUp"];
        public static string VerificationCodeWillSentTo => (string)LanguageManager.CurrentLanguageDictionary["STRING_VerificationCodeWillSentTo"];

        public static string PhoneNumberVerification => (string)LanguageManager.CurrentLanguageDictionary["STRING_PhoneNumberVerification"];
        public static string GetCodeAgain => (string)LanguageManager.CurrentLanguageDictionary["STRING_GetCodeAgain"];
        public static string GetTimeout => (string)LanguageManager.CurrentLanguageDictionary["STRING_GetTimeout"];
        public static string ReceivingSMS => (string)LanguageManager.CurrentLanguageDictionary["STRING_ReceivingSMS"];
        public static string VerificationCode => (string)LanguageManager.CurrentLanguageDictionary["STRING_VerificationCode"];
        public static string DontReceiveCode => (string)LanguageManager.CurrentLanguageDictionary["STRING_DontReceiveCode"];
        public static string QueryTheCountryAndPhoneNumber => (string)LanguageManager.CurrentLanguageDictionary["STRING_QueryTheCountryAndPhoneNumber"];
        public static string Yes => (string)LanguageManager.CurrentLanguageDictionary["STRING_Yes"];
        public static string No => (string)LanguageManager.CurrentLanguageDictionary["STRING_No"];

        public static string AccountRegisterSuccess => (string)LanguageManager.CurrentLanguageDictionary["STRING_AccountRegisterSuccess"];
        public static string AccountRegisterFailed => (string)LanguageManager.CurrentLanguageDictionary["STRING_AccountRegisterFailed"];
        public static string SendCodeSuccess => (string)LanguageManager.CurrentLanguageDictionary["STRING_SendCodeSuccess"];
        public static string SendCodeFailed => (string)LanguageManager.CurrentLanguageDictionary["STRING_SendCodeFailed"];
        public static string QueryAccountFailed => (string)LanguageManager.CurrentLanguageDictionary["STRING_QueryAccountFailed"];
        public static string AccountExist => (string)LanguageManager.CurrentLanguageDictionary["STRING_AccountExist"];
        public static string AccountNotExist => (string)LanguageManager.CurrentLanguageDictionary["STRING_AccountNotExist"];
        public static string AuthCodeError => (string)LanguageManager.CurrentLanguageDictionary["STRING_AuthCodeError"];
        public static string AuthCodeExpired => (string)LanguageManager.CurrentLanguageDictionary["STRING_AuthCodeExpired"];
        /// <summary>
        /// The key copies the property name exactly as "STRING_PassowrdError". Renaming the
        /// property is free, but any edit to the literal must be matched by the same spelling in
        /// every language dictionary.
        /// </summary>
        public static string PassowrdError => (string)LanguageManager.CurrentLanguageDictionary["STRING_PassowrdError"];
        public static string OldPasswordError => (string)LanguageManager.CurrentLanguageDictionary["STRING_OldPasswordError"];

        public static string ChangeSuccess => (string)LanguageManager.CurrentLanguageDictionary["STRING_ChangeSuccess"];
        public static string TooManyTimes => (string)LanguageManager.CurrentLanguageDictionary["STRING_TooManyTimes"];
        /// <summary>
        /// As with the password key above, "STRING_UnkownReason" has to appear in each dictionary
        /// exactly as written in this literal.
        /// </summary>
        public static string UnkownReason => (string)LanguageManager.CurrentLanguageDictionary["STRING_UnkownReason"];
        public static string SetPassword => (string)LanguageManager.CurrentLanguageDictionary["STRING_SetPassword"];
        public static string SetNewPassword => (string)LanguageManager.CurrentLanguageDictionary["STRING_SetNewPassword"];
        public static string ForgotPassword => (string)LanguageManager.CurrentLanguageDictionary["STRING_ForgotPassword"];
        public static string SetPasswordSucceed => (string)LanguageManager.CurrentLanguageDictionary["STRING_SetPasswordSucceed"];

        public static string TooManyAttempts => (string)LanguageManager.CurrentLanguageDictionary["STRING_TooManyAttempts"];
        public static string TryAgainIn => (string)LanguageManager.CurrentLanguageDictionary["STRING_TryAgainIn"];
        public static string Login => (string)LanguageManager.CurrentLanguageDictionary["STRING_Login"];
        public static string PhoneNumberLogin => (string)LanguageManager.CurrentLanguageDictionary["STRING_PhoneNumberLogin"];
        public static string BusinessAccountLogin => (string)LanguageManager.CurrentLanguageDictionary["STRING_BusinessAccountLogin"];

        /// <summary>
        /// The property name ends in Title but the key is "STRING_LoginFailed", without that
        /// suffix. Anyone searching the language data by property name will not find it under the
        /// longer name.
        /// </summary>
        public static string LoginFailedTitle => (string)LanguageManager.CurrentLanguageDictionary["STRING_LoginFailed"];
        public static string PhoneNumberNotSignUp => (string)LanguageManager.CurrentLanguageDictionary["STRING_PhoneNumberNotSignUp"];
        public static string IncorrectAccount => (string)LanguageManager.CurrentLanguageDictionary["STRING_IncorrectAccount"];
        /// <summary>
        /// The key is "STRING_PhoneNumberPasswordIncorrect", which has no "Or" even though the
        /// property name has one. Only the literal has to match the dictionary.
        /// </summary>
        public static string PhoneNumberOrPasswordIncorrect => (string)LanguageManager.CurrentLanguageDictionary["STRING_PhoneNumberPasswordIncorrect"];
        /// <summary>
        /// Unlike the entry above, this key matches its property name after the prefix, so no
        /// translation between the two names is needed.
        /// </summary>
        public static string IncorrectAccountOrPassword => (string)LanguageManager.CurrentLanguageDictionary["STRING_IncorrectAccountOrPassword"];

        public static string InvalidMeetingId => (string)LanguageManager.CurrentLanguageDictionary["STRING_InvalidMeetingId"];
        public static string InvalidNickname => (string)LanguageManager.CurrentLanguageDictionary["STRING_InvalidNickname"];

        public static string Logout => (string)LanguageManager.CurrentLanguageDictionary["STRING_Logout"];
        public static string LogoutedDescription => (string)LanguageManager.CurrentLanguageDictionary["STRING_LogoutedDescription"];
        public static string OnlyChairmanCouldRecord => (string)LanguageManager.CurrentLanguageDictionary["STRING_OnlyChairmanCouldRecord"];
        public static string ChooseNewPath => (string)LanguageManager.CurrentLanguageDictionary["STRING_ChooseNewPath"];

        public static string HDMode => (string)LanguageManager.CurrentLanguageDictionary["STRING_HDMode"];

        public static string SmoothMode => (string)LanguageManager.CurrentLanguageDictionary["STRING_SmoothMode"];

        public static string StopTest => (string)LanguageManager.CurrentLanguageDictionary["STRING_StopTest"];

        public static string MicrophoneTest => (string)LanguageManager.CurrentLanguageDictionary["STRING_MicrophoneTest"];

        public static string SpeakerTest => (string)LanguageManager.CurrentLanguageDictionary["STRING_SpeakerTest"];

        public static string InviteYouToJoin => (string)LanguageManager.CurrentLanguageDictionary["STRING_InviteYouToJoin"];
        public static string MeetingSubject => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingSubject"];
        /// <summary>
        /// MeetingTimes reads "STRING_MeetingTimes", a different entry from MeetingTime's
        /// "STRING_MeetingTime" earlier in the class. Both must be defined if both properties are
        /// read.
        /// </summary>
        public static string MeetingTimes => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingTimes"];
        public static string ClickToJoin => (string)LanguageManager.CurrentLanguageDictionary["STRING_ClickToJoin"];
        /// <summary>
        /// MeetingId reads "STRING_MeetingId", which differs only in case from the
        /// "STRING_MeetingID" read by MeetingID. Whether these two properties return different
        /// texts depends on how the dictionary compares keys.
        /// </summary>
        public static string MeetingId => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingId"];
        public static string Password => (string)LanguageManager.CurrentLanguageDictionary["STRING_Password"];

        public static string CancelMeeting => (string)LanguageManager.CurrentLanguageDictionary["STRING_CancelMeeting"];
        public static string YouAreHost => (string)LanguageManager.CurrentLanguageDictionary["STRING_YouAreHost"];
        /// <summary>
        /// The delete, edit and cancel restrictions are three separate keys. This class does not
        /// check whether a meeting is in progress; it only returns the matching text.
        /// </summary>
        public static string MeetingIsGoingCanNotDelete => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingIsGoingCanNotDelete"];
        public static string MeetingIsGoingCanNotEdit => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingIsGoingCanNotEdit"];
        public static string MeetingIsGoingCanNotCancel => (string)LanguageManager.CurrentLanguageDictionary["STRING_MeetingIsGoingCanNotCancel"];

        /// <summary>
        /// DeleteMeeting and CancelMeeting above are distinct keys, so each language can word them
        /// differently. A new string added after this line follows the same pattern: a literal
        /// "STRING_" key plus an entry in every dictionary.
        /// </summary>
        public static string DeleteMeeting => (string)LanguageManager.CurrentLanguageDictionary["STRING_DeleteMeeting"];
    }
}
