/*
 * Supplies the palette window's cursors. Each method asks Utility.CreateCursor for the cursor in
 * one named resource and keeps nothing between calls, so callers load a cursor again whenever they
 * switch.
 */
namespace WelteTia
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for CursorManager.
	/// </summary>
	class CursorManager
	{
		public static Cursor LoadDefaultCursor()
		{
			return Utility.CreateCursor("Pointer.res");
		}

		public static Cursor LoadWaitCursor()
		{
			return Utility.CreateCursor("Waiting.res");
		}

		public static Cursor LoadCanDragCursor()
		{
			return Utility.CreateCursor("CanDrag.res");
		}

		public static Cursor LoadDraggingCursor()
		{
			return Utility.CreateCursor("Dragging.res");
		}

		public static Cursor LoadBrushCursor()
		{
			return Utility.CreateCursor("Brush.res");
		}
	}
}
