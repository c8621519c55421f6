/*
 * The dragging part of SpecialForm: while the left button is held, the borderless window follows
 * the pointer. The first move of a drag records where the window was grabbed (prevLeftClick) and
 * lifts toBlock; later moves place the window so that the grabbed point stays under the pointer.
 * Moving with the button up ends the drag.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelteTia
{
	public partial class SpecialForm
	{
		private void SpecialForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				isFirst = true;
				toBlock = true;
				return;
			}

			if (isFirst)
			{
				prevLeftClick = new Point(e.X, e.Y);
				isFirst = false;
				toBlock = false;
			}
			else if (!toBlock)
			{
				Location = new Point(Left + e.X - prevLeftClick.X, Top + e.Y - prevLeftClick.Y);
			}
		}
	}
}
