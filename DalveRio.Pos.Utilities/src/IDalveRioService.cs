/*
 * Defines the start and stop hooks that a service implementation must supply.
 */
using System.CodeDom.Compiler;
using System.ServiceProcess;

namespace DalveRio.Pos.Utilities
{
    public interface IDalveRioService
    {
        void OnStart(string[] args);
        void OnStop();
    }
}
