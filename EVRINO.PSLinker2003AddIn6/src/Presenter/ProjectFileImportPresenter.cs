/*
 * Declares an empty presenter class with no members, fields or behaviour.
 */
using System.Windows.Forms;

using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Configuration;
using EVRINO.PSLinkerAddIn.Models;
using EVRINO.PSLinkerAddIn.Views;

namespace EVRINO.PSLinkerAddIn.Presenter
{
    public class ProjectFileImportPresenter
    {
    }
}
