/*
 * Contract for a project-properties display: name, save and update info, start date and local
 * resources are read and written, while Message is set-only.
 */
using System;
using System.Data;

namespace EVRINO.PSLinkerAddIn.Views
{
	public interface IProjectPropertiesView
	{
		string Message { set; }
		string ProjectName { get; set; }
		string ProjectLastSavedInfo { get; set; }
		string ProjectLastUpdatedInfo { get; set; }
		DateTime StartDate { get; set; }
		DataSet LocalResources { get; set; }
		void UpdateView();
		void HideLocalResources();
		void ShowLocalResources();
	}
}
