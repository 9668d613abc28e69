using System;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	/// <summary>
	/// Error status DTO.
	/// </summary>
	public class ErrorStatusDto
	{
		public ErrorStatusDto()
		{
		}

		/// <summary>
		/// Category is stored as a three-letter code, not as the enum value.
		/// </summary>
		public ErrorStatusDto( int errorNumber, string message, ErrorCategory category )
		{
			ErrorNumber = errorNumber;
			Message = message;
			SetCategory( category );
		}

		/// <summary>
		/// Set and get the error number.
		/// </summary>
		public int ErrorNumber { get; set; }

		/// <summary>
		/// Set and get the error message.
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Set and get the error category.
		/// </summary>
		public string Category { get; set; }

		/// <summary>
		/// Converts an <see cref="ErrorCategory"/> to a three-character code.
		/// </summary>
		public void SetCategory( ErrorCategory category )
		{
			// Any category not listed, including an out-of-range enum value, maps to "SYS".
			switch ( category )
			{
				case ErrorCategory.Configuration:
					Category = "CFG";
					break;
				case ErrorCategory.Interfaces:
					Category = "INT";
					break;
				case ErrorCategory.Orders:
					Category = "ORD";
					break;
				case ErrorCategory.System:
				default:
					Category = "SYS";
					break;
			}
		}

		/// <summary>
		/// Convenience method to fill data in one call.
		/// </summary>
		public void Fill( int errorNumber, string message, ErrorCategory category )
		{
			ErrorNumber = errorNumber;
			Message = message;
			SetCategory( category );
		}

		/// <summary>
		/// Summary error message for logging purposes.
		/// </summary>
		/// <returns>String representing message.</returns>
		public override string ToString()
		{
			// Example: number 5, category ORD, message null gives "Error number [5], category
			// [ORD], message []".
			return string.Format( "Error number [{0}], category [{1}], message [{2}]", ErrorNumber, Category, Message );
		}
	}
}
