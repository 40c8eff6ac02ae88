using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVRINO.PSLinkerAddIn.Daten
{
	/// <summary>
	/// Text column for read-only lists: a click on a cell selects the row but never opens the
	/// cell's edit box, so no caret and no active cell appear in the list.
	/// </summary>
	public class DataGridWithoutActiveCellColumn : DataGridTextBoxColumn
	{
		public DataGridWithoutActiveCellColumn() : base()
		{
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// no edit box: the grid keeps the whole row selected
		}
	}

	/// <summary>
	/// The same column for the multi-project list, whose rows are ticked through the tick box
	/// column beside it: the text cells open no edit box either.
	/// </summary>
	public class DataGridWithoutActiveCellColumn2 : DataGridWithoutActiveCellColumn
	{
		public DataGridWithoutActiveCellColumn2() : base()
		{
		}
	}
}
