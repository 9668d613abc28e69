namespace DalveRio.Pos.Utilities.Email
{
    /// <summary>
    /// What a mail sent with an attachment through <see cref="IMailClient"/> carries besides the
    /// attachment; no mail client exists yet, so no member is read.
    /// </summary>
    public class EmailInformation
    {
    }
}
