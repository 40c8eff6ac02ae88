/*
 * Contract for a task-properties display: task fields, predecessors, resource pool and assignments
 * can be written and read back, while Message is set-only.
 */
using System;
using System.Data;

namespace EVRINO.PSLinkerAddIn.Views
{
	public interface ITaskPropertiesView
	{
		string LabelResourcePoolHeader { get; set; }
		string Message { set; }
		string TaskName { get; set; }
		DateTime StartDate { get; set; }
		/// <summary>
		/// The duration is a decimal, and DurationUIFormat is a separate integer kept beside it.
		/// </summary>
		decimal DurationUI { get; set; }
		int DurationUIFormat { get; set; }
		string Note { get; set; }
		DataSet Predecessors { get; set; }
		DataSet ResourcePool { get; set; }
		DataSet Assignments { get; set; }
		void UpdateView();
		/// <summary>
		/// These calls come in disable/enable pairs, covering either the summary-task fields or all
		/// task fields.
		/// </summary>
		void DisableSummaryTaskFields();
		void EnableSummaryTaskFields();
		void DisableAllTaskFields();
		void EnableAllTaskFields();
	}
}
