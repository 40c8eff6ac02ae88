using System;
using System.Windows.Forms;

namespace EVRINO.PSLinkerAddIn.UI
{
	/// <summary>
	/// Message helpers shared by the add-in's views.
	/// </summary>
	public sealed class UIHelper
	{
		private UIHelper()
		{
		}

		/// <summary>
		/// Shows an error message box; an empty caption is replaced by the add-in's friendly name.
		/// </summary>
		public static void ShowErrorMessage(string strCaption, string strMessage)
		{
			if (strCaption == null || strCaption.Equals(""))
			{
				strCaption = AssemblyResource.Manager["RES_PROJECTLINKER_FRIENDLYNAME"];
			}
			MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
