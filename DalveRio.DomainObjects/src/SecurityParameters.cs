/*
 * SecurityParameters is a serializable set of password and idle-session settings: length and
 * character-class minimums, failed-attempt limits and windows, age and history limits, and session
 * timeouts in minutes. No values are checked here; the numbers default to 0, the strings to null
 * and IsDefaultPasswordConfiguration to false until set.
 */
using System;

namespace DalveRio.DomainObjects
{
    [Serializable]
    public class SecurityParameters
    {
        #region Properties

        public int PasswordLengthMin { get; set; }

        public int PasswordLengthMax { get; set; }

        public int PasswordMinLowerCase { get; set; }

        public int PasswordMinUpperCase { get; set; }

        public int PasswordMinNumber { get; set; }

        public int PasswordMinSpecialCharacter{ get; set; }

        public int PasswordFailedAttemptMax{ get; set; }

        public int PasswordFailedAttemptWindowMinutes { get; set; }

        public string PasswordSpecialCharacters { get; set; }

        public string PasswordFormat { get; set; }

        public int PasswordAgeDaysMin { get; set; }

        public int PasswordAgeDaysMax { get; set; }

        public int PasswordAgeDaysWarning { get; set; }

        public int PasswordHistoryEntriesMax { get; set; }

        public int PasswordFailedAutoUnlockMinutes { get; set; }

        public int IdleSessionReauthRequiredMinutes { get; set; }

        public int IdleSessionWarningMinutes { get; set; }

        public bool IsDefaultPasswordConfiguration { get; set; }

        #endregion

        #region Constructors

        public SecurityParameters()
        {
        }

        #endregion
    }
}
