/*
 * Runs each purge command against a recording fake of IRltRepository and checks that each makes
 * one repository call, in order, with its Id. The fake logs every call as name(args) and returns
 * null, so only the method name and argument are checked.
 */
using System.Collections.Generic;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Tests.Terminal;
using Xunit;

namespace DalveRio.Tests.DataAccess
{
    public class PurgeLssTrainingDataTests
    {
        [Fact]
        public void EachPurgeRunsItsRepositoryCommandWithTheEnteredId()
        {
            var calls = new List<string>();
            var repository = Fake<IRltRepository>.Of((name, args) =>
            {
                calls.Add($"{name}({string.Join(",", args)})");
                return null;
            });
            var purges = new PurgeLssTrainingData[]
            {
                new PurgeOpenChecksByCheckNumber { Id = 41 },
                new PurgeOpenChecksByProfitCenter { Id = 42 },
                new PurgeClosedChecksByProfitCenter { Id = 43 },
                new PurgeEmployeeShiftClockByEmployee { Id = 44 },
                new PurgeTerminalShiftByTerminal { Id = 45 },
            };
            foreach (var purge in purges)
            {
                // Repository is set before Run because Run sends its command through it.
                purge.Repository = repository;
                purge.Run();
            }

            // Two method names differ from their class names: the employee-shift purge calls
            // PurgeEmployeeShiftClockData and the terminal-shift purge calls
            // PurgeTerminalShiftData.
            Assert.Equal(new[]
            {
                "PurgeOpenChecksByCheckNumber(41)",
                "PurgeOpenChecksByProfitCenter(42)",
                "PurgeClosedChecksByProfitCenter(43)",
                "PurgeEmployeeShiftClockData(44)",
                "PurgeTerminalShiftData(45)",
            }, calls);
        }
    }
}
