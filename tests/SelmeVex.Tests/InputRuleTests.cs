using System;
using SelmeVex.Utils;
using Xunit;

namespace SelmeVex.Tests
{
    /// <summary>The input rules of CheckUtil the screens check fields with, and the time conversions of the meeting lists.</summary>
    public class InputRuleTests
    {
        [Theory]
        [InlineData(nameof(CheckUtil.CheckConferenceId), "123-456-7890", true)]
        [InlineData(nameof(CheckUtil.CheckConferenceId), "12345678901", false)]
        [InlineData(nameof(CheckUtil.CheckConferenceId), "12a", false)]
        [InlineData(nameof(CheckUtil.CheckMeetingPassword), "123456", true)]
        [InlineData(nameof(CheckUtil.CheckMeetingPassword), "12345", false)]
        [InlineData(nameof(CheckUtil.CheckNickName), "Ann Lee", true)]
        [InlineData(nameof(CheckUtil.CheckNickName), " ", false)]
        [InlineData(nameof(CheckUtil.CheckNewPassword), "pa$$word", true)]
        [InlineData(nameof(CheckUtil.CheckNewPassword), "pass word", false)]
        [InlineData(nameof(CheckUtil.CheckPassword), "pass1234", true)]
        [InlineData(nameof(CheckUtil.CheckPassword), "abc", false)]
        [InlineData(nameof(CheckUtil.CheckEmail), "ann@mail.example", true)]
        [InlineData(nameof(CheckUtil.CheckEmail), "ann@mail", false)]
        [InlineData(nameof(CheckUtil.CheckEnterpriseAccount), "ann.lee@corp", true)]
        [InlineData(nameof(CheckUtil.CheckEnterpriseAccount), "ann lee", false)]
        [InlineData(nameof(CheckUtil.CheckServerAddress), "https://meet.example:8443", true)]
        [InlineData(nameof(CheckUtil.CheckServerAddress), "meet example", false)]
        [InlineData(nameof(CheckUtil.CheckVerificationCode), "0123", true)]
        [InlineData(nameof(CheckUtil.CheckVerificationCode), "1234567", false)]
        public void FieldRulesAcceptValidAndRejectInvalidInput(string rule, string input, bool valid)
        {
            Assert.Equal(valid, (bool)typeof(CheckUtil).GetMethod(rule).Invoke(null, new object[] { input }));
        }

        [Theory]
        [InlineData(nameof(CheckUtil.CheckConferenceId))]
        [InlineData(nameof(CheckUtil.CheckMeetingPassword))]
        [InlineData(nameof(CheckUtil.CheckNickName))]
        [InlineData(nameof(CheckUtil.CheckPassword))]
        [InlineData(nameof(CheckUtil.CheckVerificationCode))]
        public void EmptyFieldIsRejected(string rule)
        {
            Assert.False((bool)typeof(CheckUtil).GetMethod(rule).Invoke(null, new object[] { "" }));
        }

        [Fact]
        public void MillisecondTimestampsConvertToLocalTimeAndBack()
        {
            DateTime local = TimeUtil.Convert2DateTime(1700000000123);

            Assert.Equal(DateTimeKind.Local, local.Kind);
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, 123, DateTimeKind.Utc).ToLocalTime(), local);
            Assert.Equal(1700000000123, (long)TimeUtil.Convert2Timestamp(local));
        }
    }
}
