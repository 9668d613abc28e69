/*
 * Each subclass is a purge action that pairs a display Name and InputLabel with one IRltRepository
 * purge call taking Id. Id and Repository must be set before Run, which logs the action and then
 * calls the repository. ToString returns Name, so the action displays under that text.
 */
using log4net;

namespace DalveRio.Pos.Client.DataAccess
{
	public abstract class PurgeLssTrainingData
	{
		public int Id { get; set; }
		/// <summary>
		/// Example: Name "Delete Open Checks by Profit Center" with Id 7 gives that name, a
		/// question mark, a newline, then ID - 7.
		/// </summary>
		public string PromptMessage => $"{Name}?\nID - {Id}";
		public IRltRepository Repository { get; set; }

		public abstract string Name { get; }
		public abstract string InputLabel { get; }
		/// <summary>
		/// The logger is typed to the base class, so every subclass logs under one logger name.
		/// </summary>
		protected readonly ILog Log = LogManager.GetLogger(typeof(PurgeLssTrainingData));

		public override string ToString()
		{
			return Name;
		}

		public abstract void Run();
	}

	public class PurgeOpenChecksByCheckNumber : PurgeLssTrainingData
	{
		public override string Name => "Delete Open Checks by Check Number";
		public override string InputLabel => "Check Number";

		/// <summary>
		/// The log line is written before the call, so it appears even when the repository call
		/// throws or Repository is null.
		/// </summary>
		public override void Run()
		{
			Log.Info($"Purging open checks by check number [{Id}].");
			Repository.PurgeOpenChecksByCheckNumber(Id);
		}
	}

	public class PurgeOpenChecksByProfitCenter : PurgeLssTrainingData
	{
		public override string Name => "Delete Open Checks by Profit Center";
		public override string InputLabel => "Profit Center";

		public override void Run()
		{
			Log.Info($"Purging open checks by profit center [{Id}].");
			Repository.PurgeOpenChecksByProfitCenter(Id);
		}
	}

	public class PurgeClosedChecksByProfitCenter : PurgeLssTrainingData
	{
		public override string Name => "Delete Closed Checks by Profit Center";
		public override string InputLabel => "Profit Center";

		public override void Run()
		{
			Log.Info($"Purging closed checks by profit center [{Id}].");
			Repository.PurgeClosedChecksByProfitCenter(Id);
		}
	}

	public class PurgeEmployeeShiftClockByEmployee : PurgeLssTrainingData
	{
		public override string Name => "Delete Employee Shift/Clock Data by Employee";
		public override string InputLabel => "Employee";

		public override void Run()
		{
			Log.Info($"Deleting employee [{Id}] shift and clock data.");
			Repository.PurgeEmployeeShiftClockData(Id);
		}
	}

	public class PurgeTerminalShiftByTerminal : PurgeLssTrainingData
	{
		public override string Name => "Delete Terminal Shift Data by Terminal";
		public override string InputLabel => "Terminal";

		public override void Run()
		{
			Log.Info($"Deleting terminal [{Id}] shift data.");
			Repository.PurgeTerminalShiftData(Id);
		}
	}
}
