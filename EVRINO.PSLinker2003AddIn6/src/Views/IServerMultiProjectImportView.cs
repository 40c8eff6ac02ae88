/*
 * Contract for choosing several server projects, read back as a Hashtable; unlike the
 * single-project contract, the project list can also be read.
 */
using System.Data;
using System.Collections;

namespace EVRINO.PSLinkerAddIn.Views
{
	public interface IServerMultiProjectImportView
	{
		string Title { set; }
		string Message { set; }
		Hashtable SelectedProjectList { get; }
		DataSet ProjectList { get; set; }
		void UpdateView();
	}
}
