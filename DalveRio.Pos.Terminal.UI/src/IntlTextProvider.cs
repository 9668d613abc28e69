/*
 * Looks up localized terminal text, button badge captions and message-box definitions in a Jet
 * database file through OLE DB, filtering each query by CurrentLanguage. Each lookup creates,
 * opens and disposes its own connection. The language is passed as a positional parameter, and the
 * numeric id is formatted into the SQL text. Failures inside a query and missing rows are
 * swallowed and turned into placeholder results.
 */
using System;
using System.Data;
using System.Data.OleDb;

using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.UI
{
    public class IntlTextProvider : IIntlTextProvider
    {
        private readonly string _itTermDbFile;

        public IntlTextProvider() : this(OperatingSystemUtility.Instance) { }
        /// <summary>
        /// Neither setting can stop construction. If the install path cannot be read, the database
        /// is looked for under C:\DalveRio\POS_EXE\it_term.mdb, and a missing language falls back
        /// to "en-us".
        /// </summary>
        public IntlTextProvider(IOperatingSystemUtility osUtility)
        {
            // A failed lookup leaves this null, which selects the fallback root below.
            string pathRoot = null;
            try             { pathRoot = osUtility.DalveRioPath; }
            catch           { }

            _itTermDbFile = string.Format("{0}\\POS_EXE\\it_term.mdb", pathRoot ?? @"C:\DalveRio");

            try
            {
                // Only a null result is replaced by the default; an empty string returned by the
                // INI lookup is kept as the language.
                try         { CurrentLanguage = osUtility.IniLookUp("SETTINGS", "Language_ID", "Profile.ini"); }
                catch       { }
            }
            finally         { CurrentLanguage = CurrentLanguage ?? "en-us"; }
        }

        /// <summary>
        /// Builds an unopened connection to the database file; the caller opens and disposes it.
        /// </summary>
        private OleDbConnection GetConnection()
        {
            var conn = new OleDbConnection();
            conn.ConnectionString = string.Format(
                "PROVIDER= Microsoft.Jet.OLEDB.4.0; Data Source={0}", _itTermDbFile);
            return conn;
        }

        /// <summary>
        /// Can be changed after construction; every later query uses the value current at that
        /// time.
        /// </summary>
        public string CurrentLanguage
        { get; set; }

        /// <summary>
        /// Returns string_name for the id in the current language. A null or empty result,
        /// including one caused by an exception while opening or querying, becomes "~" followed by
        /// the default, so a missing id with no default yields just "~".
        /// </summary>
        public string GetText(int id, string defaultIfMissing = null)
        {
            defaultIfMissing = defaultIfMissing ?? "";

            string result = null;
            using (OleDbConnection conn = new OleDbConnection())
            {
                conn.ConnectionString = string.Format(
                    "PROVIDER= Microsoft.Jet.OLEDB.4.0; Data Source={0}", _itTermDbFile);

                try
                {
                    conn.Open();

                    using (OleDbCommand getTextCommand = new OleDbCommand())
                    {
                        getTextCommand.Connection = conn;
                        getTextCommand.CommandType = CommandType.Text;
                        getTextCommand.CommandText = string.Format(
    @"SELECT string_name FROM Intl_Term_String_Master WHERE language_id = ? and string_ID = {0}",
    id);
                        // OLE DB binds ? placeholders by position, so the parameter name is not
                        // matched against the SQL.
                        getTextCommand.Parameters.AddWithValue("@language_id", CurrentLanguage);

                        result = getTextCommand.ExecuteScalar() as string;
                    }
                }
                catch
                {
                    // The using block still disposes the connection; result stays null, which
                    // selects the placeholder.
                    conn.Close();
                }
            }
            return string.IsNullOrEmpty(result) ? "~" + defaultIfMissing : result;
        }

        /// <summary>
        /// Follows the same lookup pattern as GetText but against Badge_Master; a missing or failed
        /// lookup returns "~" plus the numeric id, for example "~7".
        /// </summary>
        public string GetBadge(TerminalBadgeType id)
        {
            string result = null;
            using (OleDbConnection conn = new OleDbConnection())
            {
                conn.ConnectionString = string.Format(
                    "PROVIDER= Microsoft.Jet.OLEDB.4.0; Data Source={0}", _itTermDbFile);

                try
                {
                    conn.Open();

                    using (OleDbCommand getBadgeCommand = new OleDbCommand())
                    {
                        getBadgeCommand.Connection = conn;
                        getBadgeCommand.CommandType = CommandType.Text;
                        getBadgeCommand.CommandText = string.Format(
    @"SELECT badge_text FROM Badge_Master WHERE language_id = ? and badge_id = {0}",
    (int)id);
                        getBadgeCommand.Parameters.AddWithValue("@language_id", CurrentLanguage);

                        result = getBadgeCommand.ExecuteScalar() as string;
                    }
                }
                catch
                {
                    conn.Close();
                }
            }
            return string.IsNullOrEmpty(result) ? string.Format("~{0}", (int)id) : result;
        }

        /// <summary>
        /// Reads one message row together with the captions of its six buttons in a single query.
        /// Each button joins Badge_Master on its id and on the message's language. LEFT JOIN keeps
        /// the message when a caption row is missing, leaving that button's text null.
        /// </summary>
        public TerminalMessage GetMessage(TerminalMessageType nlsUisId)
        {
            int msgId = (int)nlsUisId;

            using (OleDbConnection conn = GetConnection())
            {
                try
                {
                    conn.Open();

                    using (var getMessageCommand = new OleDbCommand())
                    {
                        getMessageCommand.Connection = conn;
                        getMessageCommand.CommandType = CommandType.Text;
                        // Jet SQL requires each additional join to be nested in parentheses, which
                        // is why the FROM clause opens with six brackets.
                        getMessageCommand.CommandText =
string.Format(
@"
SELECT 
M.msg_id     ,       
M.title      ,
M.msg        ,
M.icon_id    ,
M.button1_id ,
B1.badge_text,     
M.button2_id ,
B2.badge_text,
M.button3_id ,
B3.badge_text,
M.button4_id ,      
B4.badge_text,
M.button5_id ,
B5.badge_text,
M.button6_id ,
B6.badge_text,      
M.beep_flag 
FROM ((((((Intl_Term_Message_Master M 
LEFT JOIN Badge_Master B1 ON (M.button1_id = B1.badge_id AND M.language_id = B1.language_id))
LEFT JOIN Badge_Master B2 ON (M.button2_id = B2.badge_id AND M.language_id = B2.language_id)) 
LEFT JOIN Badge_Master B3 ON (M.button3_id = B3.badge_id AND M.language_id = B3.language_id)) 
LEFT JOIN Badge_Master B4 ON (M.button4_id = B4.badge_id AND M.language_id = B4.language_id)) 
LEFT JOIN Badge_Master B5 ON (M.button5_id = B5.badge_id AND M.language_id = B5.language_id)) 
LEFT JOIN Badge_Master B6 ON (M.button6_id = B6.badge_id AND M.language_id = B6.language_id)) 
WHERE M.language_id = ? and M.msg_id = {0}", msgId);
                        getMessageCommand.Parameters.AddWithValue("@language_id", CurrentLanguage);

                        var reader = getMessageCommand.ExecuteReader(CommandBehavior.SingleRow);

                        if (reader.Read())
                        {
                            // The casts require exact column types (int, short, bool); a different
                            // type or a DBNull id throws, and the catch below turns that into the
                            // fallback message.
                            var result =
                                new TerminalMessage()
                                {
                                    Id = (int)reader.GetValue(0),
                                    Title = reader.GetValue(1) as string,
                                    Message = reader.GetValue(2) as string,
                                    IconId = (short)reader.GetValue(3),

                                    Button1Id = (int)reader.GetValue(4),
                                    Button1Text = reader.GetValue(5) as string,

                                    Button2Id = (int)reader.GetValue(6),
                                    Button2Text = reader.GetValue(7) as string,

                                    Button3Id = (int)reader.GetValue(8),
                                    Button3Text = reader.GetValue(9) as string,

                                    Button4Id = (int)reader.GetValue(10),
                                    Button4Text = reader.GetValue(11) as string,

                                    Button5Id = (int)reader.GetValue(12),
                                    Button5Text = reader.GetValue(13) as string,

                                    Button6Id = (int)reader.GetValue(14),
                                    Button6Text = reader.GetValue(15) as string,

                                    DoBeep = (bool)reader.GetValue(16)
                                };

                            conn.Close();

                            return result;
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Closes the connection only if a failure left it open.
                    if (conn.State == ConnectionState.Open) conn.Close();
                }

                // Returned when no row matched or any step failed; its Id keeps the default value.
                return
                    new TerminalMessage
                    {
                        Title = "Missing Message",
                        Message = "Missing message.",
                        Button1Id = 64,
                        Button1Text = "Cancel"
                    };
            }
        }

        /// <summary>
        /// Indexer form of GetText whose default is "*" plus the id, so a missing id 42 reads
        /// "~*42".
        /// </summary>
        public string this[int textId]
        {
            get { return GetText(textId, string.Format("*{0}", textId)); }
        }
    }
}
