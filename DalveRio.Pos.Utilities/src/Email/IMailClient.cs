/*
 * Initialize takes server, port, credentials and an SSL flag. SendMail takes a MailMessage, or
 * EmailInformation plus one attachment.
 */
namespace DalveRio.Pos.Utilities.Email
{
    using System.Net.Mail;

    public interface IMailClient
    {
        void Initialize(string host, int port, string username, string password, bool useSsl);

        void SendMail(MailMessage message);

        void SendMail(EmailInformation info, Attachment attachment);
    }
}
