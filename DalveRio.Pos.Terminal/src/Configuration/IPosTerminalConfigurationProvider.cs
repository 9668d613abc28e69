using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Configuration provider for POS terminals
    /// </summary>
    public interface IPosTerminalConfigurationProvider : IOrderBaseTerminalConfigurationProvider {
        #region other
        /// <summary>
        /// Get the job codes for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Job Codes</returns>
        IEnumerable<JobCode> GetJobCodes(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region screen objects

        /// <summary>
        /// Get the screens for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Screens</returns>
        IEnumerable<Screens> GetScreens(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the screen schedules for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Screen Schedules</returns>
        IEnumerable<ScreenSchedule> GetScreenSchedules(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the screen schedule meal periods for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Screen Schedule Meal Periods</returns>
        IEnumerable<ScreenMealPeriod> GetScreenScheduleMealPeriods(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the tables for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Tables</returns>
        IEnumerable<Table> GetTables(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get screen layout for a screen
        /// </summary>
        /// <param name="screenId">The screen id</param>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <param name="isPMI">is the profit center a PMI  or queue transfer profit center</param>
        /// <returns>Screen Layouts</returns>
        IEnumerable<ScreenLayout> GetScreenLayout(int screenId, TerminalInstanceAttributes terminalAttributes, bool isPMI);

        /// <summary>
        /// Get screen layout for a screen
        /// </summary>
        /// <param name="screenId">The screen id</param>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Screen Layouts</returns>
        IEnumerable<ScreenLayout> GetScreenLayout(int screenId, TerminalInstanceAttributes terminalAttributes);
        #endregion
    }
}
