/*
 * Keeps the IProgressView passed to its constructor and exposes it read-only through View; it adds
 * no behaviour of its own.
 */
using System.Windows.Forms;
using EVRINO.PSLinkerAddIn.Components;
using EVRINO.PSLinkerAddIn.Configuration;
using EVRINO.PSLinkerAddIn.Views;

namespace EVRINO.PSLinkerAddIn.Presenter
{
	public class ProgressPresenter
	{
		public IProgressView View
		{
			get{return moView;}
		}
		private IProgressView moView																= null;

		public ProgressPresenter(IProgressView oView)
		{
			moView = oView;
		}
	}
}
