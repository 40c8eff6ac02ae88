/*
 * Write-only title, message and progress-bar settings for a progress display, plus two calls that
 * redraw it.
 */
namespace EVRINO.PSLinkerAddIn.Views
{
	public interface IProgressView
	{
		string Title { set; }
		string Message { set; }
		int ProgressBarMinimum { set; }
		int ProgressBarMaximum { set; }
		int ProgressBarValue { set; }
		int ProgressBarStep { set; }
		void UpdateView();
		void RefreshView();
	}
}
