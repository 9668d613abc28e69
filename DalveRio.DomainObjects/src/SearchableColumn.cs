/*
 * Describes a column offered for searching: its name, default text and column type, display and
 * input options such as maximum length, and optional minimum and maximum values.
 */
using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for SearchableColumn.
	/// </summary>
	[Serializable]
	public class SearchableColumn
	{
		public int IntlID = 0;
		public string ColumnName = "";
		public string DefaultText = String.Empty;
		public ColumnType ColumnType = ColumnType.STRING;
		public bool AlphaNumericIDs = false;
		public bool CustomLabels = false;
		public bool ShowInBasic = false;
		public int MaxLength = 0;
		public Object MinValue;
		public Object MaxValue;
		
		public SearchableColumn()
		{
		}
	}
}
