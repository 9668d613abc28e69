/*
 * Plain data holders. IgClientDbManager fills a DatabaseViewModel with TableViewModels, each
 * holding ColumnViewModels in column order, and ToString gives the text to display.
 * QueuedLsrRequest carries a terminal id, an extra id, a request type and a byte payload.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal;

namespace DalveRio.Pos.Client.DataAccess
{
	public class DatabaseViewModel
	{
		public string Name { get; set; }
		public List<TableViewModel> Tables { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}

	public class TableViewModel
	{
		public string Name { get; set; }
		public List<ColumnViewModel> Columns { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}

	public class ColumnViewModel
	{
		public string Name { get; set; }
		public string Type { get; set; }

		/// <summary>
		/// True when Type exactly matches one of the listed type names. So bit counts as numeric,
		/// while datetime, uniqueidentifier, the string types and image do not. The match is
		/// case-sensitive.
		/// </summary>
		public bool IsNumeric
		{
			get
			{
				switch (Type)
				{
					case IgClientDbManager.DataTypeBool:
					case IgClientDbManager.DataTypeByte:
					case IgClientDbManager.DataTypeShort:
					case IgClientDbManager.DataTypeInt32:
					case IgClientDbManager.DataTypeInt64:
					case IgClientDbManager.DataTypeMoney:
					case IgClientDbManager.DataTypeDecimal:
					case IgClientDbManager.DataTypeFloat:
						return true;
					default:
						return false;
				}
			}
		}

		public override string ToString()
		{
			return $"{Name} ({Type})";
		}
	}

	public class QueuedLsrRequest
	{
		public QueuedLsrRequest()
		{
		}

		public QueuedLsrRequest(int terminalId, int extraId, LsrRequestType lsrType, byte[] data)
		{
			TerminalId = terminalId;
			ExtraId = extraId;
			LsrType = lsrType;
			Data = data;
		}

		/// <summary>
		/// Neither constructor sets this.
		/// </summary>
		public long Id { get; set; }
		public int TerminalId { get; set; }
		public int ExtraId { get; set; }
		public LsrRequestType LsrType { get; set; }
		public byte[] Data { get; set; }
	}
}
