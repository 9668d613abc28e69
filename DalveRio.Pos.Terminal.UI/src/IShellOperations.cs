/*
 * Contract for the shell window: navigation, screen updates, function execution, sign on and off,
 * and closing, mostly with int results. PtaScreenType names the screens that NavigateTo accepts.
 */
using System.Windows;

using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.UI
{
    public interface IShellOperations
    {
        Window Window { get; }
        int InteropReturnValue { get; set; }

        int NavigateTo(PtaScreenType screen);

        void UpdateScreen(int screenId, string screenName = null);

        int ExecuteFunction(FunctionButtonType functionId);

        int SignOff();
        int SignOn(int employeeId);

        int Close();
    }

    public enum PtaScreenType
    {
        Home,
        Tender,
        Report,
        Function
    }
}
