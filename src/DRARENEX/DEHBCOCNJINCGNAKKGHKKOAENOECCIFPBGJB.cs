using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Gives the value type of every data column.
	/// </summary>
	public interface DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB
	{
		IDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
	}
}
