/*
 * Names two provider kinds, PingFederate and Azure, as an enum marked serializable.
 */
using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    [System.Serializable]
    public enum SSOProviderType
    {
        PingFederate,
        Azure
    }
}
