/*
 * Contract for choosing one server project: callers push a title, message and project list, and
 * read back the chosen ID and type.
 */
using System.Data;
using static EVRINO.PSLinkerAddIn.Components.ProjectPlanManager;

namespace EVRINO.PSLinkerAddIn.Views
{
	public interface IServerImportView
	{
		string Title { set; }
		string Message { set; }
		int SelectedProjectID { get; }
		/// <summary>
		/// enumProjectTypes comes from ProjectPlanManager through the static using directive above.
		/// </summary>
		enumProjectTypes SelectedProjectType { get; set; }
		DataSet ProjectList { set; }
		void UpdateView();
	}
}
