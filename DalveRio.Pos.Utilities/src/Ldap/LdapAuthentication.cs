using System;
using System.Text;
using System.DirectoryServices;

namespace DalveRio.Pos.Utilities.Ldap
{
    
    /// <summary>
    /// Validates LDAP credentials by binding with them and then finding the account.
    /// </summary>
    public static class LdapAuthentication
    {
        /// <summary>
        /// Determines whether the specified LDAP Server and Credentials are valid
        /// </summary>
        /// <param name="path">The path of the ldap server</param>
        /// <param name="domain">The domain to search in LDAP</param>
        /// <param name="username">The username to authenticate with</param>
        /// <param name="pwd">The password for the username to authenticate with</param>
        /// <returns></returns>
        public static bool IsAuthenticated(string path, string domain, string username, string pwd)
        {
            string domainAndUsername = domain + @"\" + username;
            var entry = new DirectoryEntry(path, domainAndUsername, pwd);

            try
            {
                // Bind to the native AdsObject to force authentication.
                Object obj = entry.NativeObject;

                var search = new DirectorySearcher(entry);

                // The username is escaped so that characters such as * or ( cannot change the
                // filter's meaning.
                search.Filter = "(SAMAccountName=" + EscapeLdapFilterValue(username) + ")";
                search.PropertiesToLoad.Add("cn");
                SearchResult result = search.FindOne();

                if (result == null)
                {
                    // A bind that succeeds but finds no matching account still fails
                    // authentication.
                    return false;
                }
            }
            
            catch (Exception ex)
            {
                // Bad credentials surface as an exception, not as false. The inner exception is
                // dropped and only its message is kept.
                throw new Exception("Error authenticating user. " + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Escapes the RFC 4515 filter specials as backslash plus two hex digits. For example,
        /// "a*b" becomes "a\2ab".
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var escaped = new StringBuilder();
            foreach (char character in value)
            {
                switch (character)
                {
                    case '\\':
                        escaped.Append(@"\5c");
                        break;
                    case '*':
                        escaped.Append(@"\2a");
                        break;
                    case '(':
                        escaped.Append(@"\28");
                        break;
                    case ')':
                        escaped.Append(@"\29");
                        break;
                    case '\0':
                        escaped.Append(@"\00");
                        break;
                    default:
                        escaped.Append(character);
                        break;
                }
            }
            return escaped.ToString();
        }
    }
}
