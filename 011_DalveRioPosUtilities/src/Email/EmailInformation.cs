namespace DalveRio.Pos.Utilities.Email
{
    /// <summary>
    /// Addressing and text of a mail sent with an attachment through <see cref="IMailClient"/>.
    /// </summary>
    public class EmailInformation
    {
        public string From { get; set; }

        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }
    }
}
