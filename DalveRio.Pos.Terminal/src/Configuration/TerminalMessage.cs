using System;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class TerminalMessage
	{
		public int Id { get; set; }

		public string Title { get; set; }

		public string Message { get; set; }

		public short IconId { get; set; }

		public bool DoBeep { get; set; }

		public int Button1Id { get; set; }

		public string Button1Text { get; set; }

		public int Button2Id { get; set; }

		public string Button2Text { get; set; }

		public int Button3Id { get; set; }

		public string Button3Text { get; set; }

		public int Button4Id { get; set; }

		public string Button4Text { get; set; }

		public int Button5Id { get; set; }

		public string Button5Text { get; set; }

		public int Button6Id { get; set; }

		public string Button6Text { get; set; }

		/// <summary>
		/// Replaces %1, %2 and so on with the arguments in order. Message itself is left as is, so
		/// each call substitutes its own arguments. The literal text {13}{10} becomes CRLF only in
		/// the result.
		/// </summary>
		public string FormatMessage(string[] args)
		{
			var message = Message;
			if (args != null && args.Length != 0)
			{
				for (int i = 0; i < args.Length; i++)
				{
					// %1 also matches the start of %10, so with ten or more arguments %10 is
					// replaced by the first argument plus "0".
					message = message.Replace($"%{i + 1}", args[i]);
				}
			}
			return message.Replace("{13}{10}", "\r\n");
		}
	}
}
