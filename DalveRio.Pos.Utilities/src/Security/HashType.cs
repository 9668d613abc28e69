/*
 * Selects a hash algorithm; the implicit values are MD5 = 0, SHA1 = 1 and SHA256 = 2.
 */
namespace DalveRio.Pos.Utilities.Security
{
    public enum HashType
    {
        MD5,
        SHA1,
        SHA256
    }
}
