using System;
using System.Text;
using System.Windows.Forms;
using MindManager;

namespace EVRINO.PSLinkerAddIn
{
	/// <summary>
	/// Base of the add-in component: the message boxes every job reports through, and the trace
	/// text of MindManager events.
	/// </summary>
	public class PSLinkerComponentBase
	{
		public PSLinkerComponentBase()
		{
		}

		/// <summary>
		/// Shows an error with an OK button.
		/// </summary>
		protected void ShowErrorMessage(string strTitle, string strMessage)
		{
			MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Shows an information with an OK button.
		/// </summary>
		protected void ShowInfoMessage(string strTitle, string strMessage)
		{
			MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Asks a yes/no question; true when the user answers yes.
		/// </summary>
		protected bool ShowYesNoDialog(string strTitle, string strMessage)
		{
			return (MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
		}

		/// <summary>
		/// Builds the trace line of a MindManager document event.
		/// </summary>
		protected string BuildMMEventDebugInfo(string strEventName, MmDocumentEventFlags iFlag, DocumentObject oDocObject, Topic oTopic, MmEventTime time, bool bolAlreadyExists, string strParentText)
		{
			StringBuilder sbInfo = new StringBuilder();

			sbInfo.Append("[PSLinkerComponent] ").Append(strEventName);
			sbInfo.Append(": Flag=").Append(iFlag.ToString());
			sbInfo.Append(", Time=").Append(time.ToString());
			if (oDocObject != null) {
				sbInfo.Append(", ObjectType=").Append(oDocObject.Type.ToString());
			}
			if (oTopic != null) {
				sbInfo.Append(", Topic=").Append(oTopic.Text);
			}
			sbInfo.Append(", AlreadyExists=").Append(bolAlreadyExists.ToString());
			sbInfo.Append(", Parent=").Append(strParentText);

			return sbInfo.ToString();
		}
	}
}
