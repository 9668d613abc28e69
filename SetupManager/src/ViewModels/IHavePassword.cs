/*
 * Lets callers read a password as a SecureString from any implementing object.
 */
using System.Security;

namespace SetupManager.ViewModels
{
    public interface IHavePassword
    {
        SecureString SecurePassword { get; }
    }
}
