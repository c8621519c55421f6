/*
 * The modal reminder shown once to an unregistered user when the gallery is gathered: a text from
 * WelteTia.Strings and a button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelteTia
{
	public class ReminderForm : Form
	{
		public ReminderForm()
		{
			Label label = new Label();
			label.Text = Utility.LoadString("Reminder");
			label.Location = new Point(16, 16);
			label.Size = new Size(368, 80);

			Button button = new Button();
			button.Text = "OK";
			button.DialogResult = DialogResult.OK;
			button.Location = new Point(160, 104);

			this.Text = "WelteTia";
			this.ClientSize = new Size(400, 140);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.AcceptButton = button;
			this.Controls.Add(label);
			this.Controls.Add(button);
		}
	}
}
