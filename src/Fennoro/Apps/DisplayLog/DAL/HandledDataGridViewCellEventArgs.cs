using System;
using System.ComponentModel;

namespace Fennoro.Apps.DisplayLog.DAL
{
	/// <summary>
	/// A grid cell's value on its way to the screen; a handler that formats it sets Value and
	/// marks the formatting applied, otherwise the grid formats it itself.
	/// </summary>
	public class HandledDataGridViewCellFormattingEventArgs : EventArgs
	{
		private bool applied;

		public HandledDataGridViewCellFormattingEventArgs(int rowIndex, string columnName, object value, Type desiredType)
		{
			RowIndex = rowIndex;
			ColumnName = columnName;
			Value = value;
			DesiredType = desiredType;
		}

		public int RowIndex { get; private set; }
		public string ColumnName { get; private set; }
		public Type DesiredType { get; private set; }
		public object Value { get; set; }
		public bool IsFormattingApplied() { return applied; }
		public void SetFormattingApplied(bool value) { applied = value; }
	}

	/// <summary>
	/// A typed-in cell text on its way to the bound item; a handler that parses it sets Value
	/// and marks the parsing applied.
	/// </summary>
	public class HandledDataGridViewCellParsingEventArgs : EventArgs
	{
		private bool applied;

		public HandledDataGridViewCellParsingEventArgs(int rowIndex, string columnName, object value, Type desiredType)
		{
			RowIndex = rowIndex;
			ColumnName = columnName;
			Value = value;
			DesiredType = desiredType;
		}

		public int RowIndex { get; private set; }
		public string ColumnName { get; private set; }
		public Type DesiredType { get; private set; }
		public object Value { get; set; }
		public bool IsParsingApplied() { return applied; }
		public void SetParsingApplied(bool value) { applied = value; }
	}

	/// <summary>
	/// A typed-in cell text before it is accepted; a handler refuses it with Cancel and a reason.
	/// </summary>
	public class HandledDataGridViewCellValidatingEventArgs : CancelEventArgs
	{
		private string errorText;

		public HandledDataGridViewCellValidatingEventArgs(int rowIndex, string columnName, object formattedValue)
		{
			RowIndex = rowIndex;
			ColumnName = columnName;
			FormattedValue = formattedValue;
		}

		public int RowIndex { get; private set; }
		public string ColumnName { get; private set; }
		public object FormattedValue { get; private set; }
		public string GetErrorText() { return errorText; }
		public void SetErrorText(string value) { errorText = value; }
	}
}
