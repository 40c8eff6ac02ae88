/*
 * A blank shell window with no controls, no border, no control box and no taskbar entry, on a
 * light grey background at a fixed client size. It has no close button, so whoever shows it must
 * close or hide it from code.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVRINO.PSLinkerAddIn.UI
{
	/// <summary>
	/// Riesiger Dummy
	/// </summary>
	public class EmptyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EmptyForm()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Stays null because the designer adds no components, so only the base form is
				// disposed.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(248, 266);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EmptyForm";
			this.ShowInTaskbar = false;

		}
		#endregion
	}
}
