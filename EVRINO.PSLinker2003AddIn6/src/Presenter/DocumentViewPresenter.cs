/*
 * Declares an empty presenter class; it has no members, state or behaviour.
 */
using System.Windows.Forms;
using EVRINO.PSLinker2003;
using EVRINO.PSLinker2003.ProjectDataModel;
using EVRINO.PSLinker2003.ProjectDataParser;
using EVRINO.PSLinker2003.ProjectSyncFactory;

namespace EVRINO.PSLinkerAddIn.Presenter
{
	public class DocumentViewPresenter
	{
	}
}
