/*
 * Drives the drawing program end to end: every test builds DrawingForm, shows it and pumps pending
 * messages, then works its buttons, thumbnails and keys by reflection or simulated messages and
 * checks pixels, settings and files. The pictures are the fixture's white 120x160 images with a
 * black frame, so the reach of a fill is known: the area outside the frame is one region and the
 * frame's inside is another. Pixel colours are compared as ARGB integers. Answer is always called
 * before the action that opens a dialog, so that dialog is closed when it appears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using WelteTia;

namespace WelteTia.Tests
{
	/// <summary>The jobs of the drawing program, through DrawingForm as Main creates it.</summary>
	public class DrawingTests : Fixture
	{
		// In the test pictures (30, 120) lies in the large white region, (90, 80) inside the frame.
		static readonly Point Outside = new Point(30, 120);
		static readonly Point Inside = new Point(90, 80);

		/// <summary>
		/// DoEvents handles the messages that Show posts, so the form has finished appearing before
		/// the test asserts anything.
		/// </summary>
		private DrawingForm Start()
		{
			DrawingForm form = new DrawingForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static void ClickPicture(DrawingForm form, Point imagePoint)
		{
			// EventArgs.Empty carries no position, so the pointer is first placed over the image
			// point in screen coordinates; Pixel later reads the image at that same point.
			Cursor.Position = form.pictureBox.PointToScreen(imagePoint);
			Call(form.pictureBox, "OnClick", EventArgs.Empty);
		}

		/// <summary>
		/// Delivers a key as the message loop does: to the control that has the focus, first
		/// through its key pre-processing, then, unless that took it, to its window procedure.
		/// </summary>
		private static void PressKey(DrawingForm form, Keys key)
		{
			// When no child has the focus, the form itself receives the key.
			Control focused = form.ActiveControl ?? form;
			Message message = Message.Create(focused.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
			if (focused.PreProcessControlMessage(ref message) != PreProcessControlState.MessageProcessed)
				Call(focused, "WndProc", message);
		}

		private static int Pixel(DrawingForm form, Point point)
		{
			// Colours are compared through ToArgb because Color equality also compares names, so a
			// pixel read back as white would not equal Color.White.
			return ((Bitmap)form.pictureBox.Image).GetPixel(point.X, point.Y).ToArgb();
		}

		private static List<PictureBox> Thumbs(DrawingForm form)
		{
			List<PictureBox> thumbs = new List<PictureBox>();
			// Every PictureBox except the main picture is a strip thumbnail; sorting by Left makes
			// index 0 the leftmost one.
			foreach (Control control in form.Controls)
				if (control is PictureBox && control != form.pictureBox) thumbs.Add((PictureBox)control);
			thumbs.Sort((a, b) => a.Left.CompareTo(b.Left));
			return thumbs;
		}

		private static ImageFileManager Gallery(DrawingForm form)
		{
			// The gallery is a private field, so it is read by reflection.
			return Field<ImageFileManager>(form, "imageFileManager");
		}

		[Fact]
		public void StartShowsTheReminderTheFirstPictureMarkedUnregisteredThePaletteAndTheStrip()
		{
			// The fixture marks the reminder as already shown; clearing that flag makes this start
			// show it, and Answer(OK) closes it so Start can return.
			SetField(typeof(ImageFileManager), "MessageAlreadyShow", false);
			Answer(DialogResult.OK);

			DrawingForm form = Start();

			Assert.Contains(Shown, dialog => dialog is ReminderForm);
			ImageFileManager gallery = Gallery(form);
			ImageInfo first = gallery.GetFirstImageInfo();
			Assert.Equal(first, gallery.GetCurrentImage());
			Bitmap shown = (Bitmap)form.pictureBox.Image;
			// The shown bitmap keeps the picture's own 120x160 size.
			Assert.Equal(new Size(120, 160), shown.Size);
			bool marked = false;
			// Columns 2 to 57 lie left of the frame, whose 3-pixel pen is centred on x = 60, so
			// the test picture is pure white there; any pixel with brightness below 0.5 must come
			// from the drawn text.
			for (int x = 2; x < 58; x++)
				for (int y = 6; y < 26; y++)
					marked |= shown.GetPixel(x, y).GetBrightness() < 0.5;
			Assert.True(marked, "the unregistered text is drawn on the picture");
			// The palette window is visible, and the strip holds three thumbnails, each with an
			// image.
			Assert.True(Field<ColoursForm>(form, "coloursForm").Visible);
			List<PictureBox> thumbs = Thumbs(form);
			Assert.Equal(3, thumbs.Count);
			Assert.All(thumbs, thumb => Assert.NotNull(thumb.Image));
		}

		[Fact]
		public void AClickFillsTheClickedRegionWithTheCurrentColour()
		{
			DrawingForm form = Start();
			PaletteManager.Instance().CurrentColour = Color.FromArgb(33, 187, 3);

			// (5, 150) is reached from (30, 120) without crossing the frame, so it is filled too;
			// (90, 80) is walled off by the frame and stays white.
			ClickPicture(form, Outside);

			Assert.Equal(Color.FromArgb(33, 187, 3).ToArgb(), Pixel(form, Outside));
			Assert.Equal(Color.FromArgb(33, 187, 3).ToArgb(), Pixel(form, new Point(5, 150)));
			Assert.Equal(Color.White.ToArgb(), Pixel(form, Inside));
		}

		[Fact]
		public void UndoTakesBackTheFillsOneByOneAndIsThenDisabled()
		{
			DrawingForm form = Start();
			// Before any fill, the undo button is disabled and shows the disabled art.
			BitmapButton undo = Field<BitmapButton>(form, "UndoButton");
			Assert.False(undo.Enabled);
			Assert.True(ShowsArt(undo.BackgroundImage, "WelteTia.Graphic.Buttons.DisableUndo.res"));

			ClickPicture(form, Outside);
			PaletteManager.Instance().CurrentColour = Color.FromArgb(5, 86, 233);
			ClickPicture(form, Inside);
			Assert.True(undo.Enabled);
			Assert.True(ShowsArt(undo.BackgroundImage, "WelteTia.Graphic.Buttons.Undo.res"));

			// The first undo takes back only the second fill. The inside is white again, while the
			// outside keeps the colour of the first fill, which used the fixture's default colour.
			Call(undo, "OnClick", EventArgs.Empty);
			Assert.Equal(Color.White.ToArgb(), Pixel(form, Inside));
			Assert.Equal(Color.FromArgb(251, 0, 0).ToArgb(), Pixel(form, Outside));
			Assert.True(undo.Enabled);

			// The second undo empties the history, so the button turns disabled again.
			Call(undo, "OnClick", EventArgs.Empty);
			Assert.Equal(Color.White.ToArgb(), Pixel(form, Outside));
			Assert.False(undo.Enabled);
			Assert.True(ShowsArt(undo.BackgroundImage, "WelteTia.Graphic.Buttons.DisableUndo.res"));
		}

		[Fact]
		public void PagingAndKeysMoveTheStripAndAThumbnailOpensItsPicture()
		{
			DrawingForm form = Start();
			List<PictureBox> thumbs = Thumbs(form);
			Image[] before = { thumbs[0].Image, thumbs[1].Image, thumbs[2].Image };

			// Next shifts the strip by one place: the image that was in the second slot is now in
			// the first.
			Call(form.NextImageButton, "OnClick", EventArgs.Empty);
			Assert.Same(before[1], thumbs[0].Image);
			Assert.Same(before[2], thumbs[1].Image);

			// Left and Prev each shift the strip the other way, so before[1] moves from slot 0 to
			// slot 1 and then to slot 2; Right brings it back to slot 1.
			PressKey(form, Keys.Left);
			Assert.Same(before[1], thumbs[1].Image);
			Call(form.PrevImageButton, "OnClick", EventArgs.Empty);
			Assert.Same(before[1], thumbs[2].Image);
			PressKey(form, Keys.Right);
			Assert.Same(before[1], thumbs[1].Image);

			ImageFileManager gallery = Gallery(form);
			// GetNextFile() names the picture after the current one, and clicking the third
			// thumbnail is expected to open that picture.
			ImageInfo next = gallery.GetNextFile();
			Call(thumbs[2], "OnClick", EventArgs.Empty);
			Assert.Equal(next, gallery.GetCurrentImage());
		}

		[Fact]
		public void CleanImageReopensTheUncolouredPicture()
		{
			DrawingForm form = Start();
			// The fill makes the outside non-white, so cleaning has a visible change to take back.
			ClickPicture(form, Outside);
			Assert.NotEqual(Color.White.ToArgb(), Pixel(form, Outside));

			Call(Field<BitmapButton>(form, "CleanImageButton"), "OnClick", EventArgs.Empty);

			Assert.Equal(Color.White.ToArgb(), Pixel(form, Outside));
		}

		[Fact]
		public void StoringKeepsTheColouredPictureWhenLeavingItAndShowsItAgain()
		{
			DrawingForm form = Start();
			BitmapButton store = Field<BitmapButton>(form, "StoreButton");
			// Storing starts switched off and shows the don't-save art; one click turns it on and
			// shows the save art.
			Assert.False(form.NeedStoreImages);
			Assert.True(ShowsArt(store.BackgroundImage, "WelteTia.Graphic.Buttons.DontSave.res"));

			Call(store, "OnClick", EventArgs.Empty);
			Assert.True(form.NeedStoreImages);
			Assert.True(ShowsArt(store.BackgroundImage, "WelteTia.Graphic.Buttons.Save.res"));
			ImageInfo coloured = Gallery(form).GetCurrentImage();
			// The fill happens after storing is on, so leaving this picture must write its
			// coloured copy.
			ClickPicture(form, Outside);

			List<PictureBox> thumbs = Thumbs(form);
			// Opening the third thumbnail leaves the coloured picture. Its stored copy now exists,
			// and the newly opened picture is uncoloured.
			Call(thumbs[2], "OnClick", EventArgs.Empty);
			Assert.True(File.Exists(coloured.GetStoredFullFileName()));
			Assert.Equal(Color.White.ToArgb(), Pixel(form, Outside));

			// The second thumbnail leads back to the coloured picture, which is shown from its
			// stored copy with the fill still in place.
			Call(thumbs[1], "OnClick", EventArgs.Empty);
			Assert.Equal(coloured, Gallery(form).GetCurrentImage());
			Assert.Equal(Color.FromArgb(251, 0, 0).ToArgb(), Pixel(form, Outside));
		}

		[Fact]
		public void PrintingStretchesThePictureToThePageMargins()
		{
			DrawingForm form = Start();
			ClickPicture(form, Outside);
			// The page is a gray 400x500 bitmap with a 300x400 margin box. Outside the margins the
			// gray must survive, and inside them the picture is scaled by 300 / 120 = 400 / 160 =
			// 2.5 on both axes.
			Bitmap page = new Bitmap(400, 500);
			Graphics graphics = Graphics.FromImage(page);
			graphics.Clear(Color.Gray);
			Rectangle margins = new Rectangle(50, 50, 300, 400);

			// pd_PrintPage is the private print handler. It is called directly with a
			// PrintPageEventArgs whose graphics draw onto the page bitmap.
			Call(form, "pd_PrintPage", null, new PrintPageEventArgs(graphics, margins, new Rectangle(0, 0, 400, 500), new PageSettings()));

			Assert.Equal(Color.Gray.ToArgb(), page.GetPixel(40, 40).ToArgb());
			// (30, 120) of the 120x160 picture lands at 50 + 30 * 300 / 120, 50 + 120 * 400 / 160.
			Assert.Equal(Color.FromArgb(251, 0, 0).ToArgb(), page.GetPixel(125, 350).ToArgb());
			// The frame's inside, (90, 80), lands at (275, 250) and stays white.
			Assert.Equal(Color.White.ToArgb(), page.GetPixel(275, 250).ToArgb());
		}

		[Fact]
		public void CloseSavesTheStoreSettingAndTheColouredPicture()
		{
			DrawingForm form = Start();
			ColoursForm palette = Field<ColoursForm>(form, "coloursForm");
			Call(Field<BitmapButton>(form, "StoreButton"), "OnClick", EventArgs.Empty);
			ImageInfo current = Gallery(form).GetCurrentImage();
			ClickPicture(form, Outside);

			// Closing is expected to do three things: dispose the drawing form and its palette,
			// write the store switch to the settings as the string True, and save the coloured
			// picture, which is read back here at the filled point.
			Call(Field<BitmapButton>(form, "CloseButton"), "OnClick", EventArgs.Empty);

			Assert.True(form.IsDisposed);
			Assert.True(palette.IsDisposed);
			Assert.Equal("True", AppSettings.GetValue("NeedStoreImages"));
			Bitmap stored = new Bitmap(current.GetStoredFullFileName());
			Assert.Equal(Color.FromArgb(251, 0, 0).ToArgb(), stored.GetPixel(Outside.X, Outside.Y).ToArgb());
		}

		[Fact]
		public void AddedImagesAreCopiedToTheUserFolderAndTheGalleryReopens()
		{
			// The picked file lies in another folder under Images. ChosenFile makes the fixture
			// type its path into the file dialog, and Answer(OK) closes the confirmation box,
			// whose text is recorded in Messages.
			string picked = AddPicture("Elsewhere", "new.png");
			DrawingForm form = Start();
			ChosenFile = picked;
			Answer(DialogResult.OK);

			Call(Field<BitmapButton>(form, "AddImagesButton"), "OnClick", EventArgs.Empty);

			Assert.True(File.Exists(Path.Combine(Settings.UserImagesFolder, "new.png")));
			Assert.Contains(Utility.LoadString("FilesWasAdded"), Messages);
			ImageFileManager gallery = Gallery(form);
			// The user folder is gathered last, so wrapping back from the first picture reaches
			// the added copy.
			Assert.Equal(new ImageInfo("User", "new.png"), gallery.GetPreviousFile(gallery.GetFirstImageInfo()));
		}

		[Fact]
		public void DeleteRemovesTheCurrentPictureAndOpensTheFirst()
		{
			DrawingForm form = Start();
			ImageFileManager gallery = Gallery(form);
			// The second picture is opened first so that the deleted picture is not the first one;
			// Yes answers the confirmation.
			ImageInfo second = gallery.GetNextFile();
			Call(Thumbs(form)[2], "OnClick", EventArgs.Empty);
			Answer(DialogResult.Yes);

			Call(Field<BitmapButton>(form, "DeleteImageButton"), "OnClick", EventArgs.Empty);

			Assert.False(File.Exists(second.GetFullFileName()));
			ImageInfo first = gallery.GetCurrentImage();
			Assert.NotEqual(second, first);
			// Going next and then previous from the new current picture returns to it, which shows
			// the gallery is consistent after the deletion; Default drops from three files to two.
			Assert.Equal(first, gallery.GetPreviousFile(gallery.GetNextFile(first)));
			Assert.DoesNotContain(Thumbs(form), thumb => thumb.Image == null);
			Assert.Equal(2, new DirectoryInfo(Path.Combine(Settings.ImagesFolder, "Default")).GetFiles().Length);
		}

		[Fact]
		public void TheLastRemainingPictureIsNotDeleted()
		{
			// Only a.png is left, so the deletion is refused with a message and the file stays.
			File.Delete(Path.Combine(Settings.ImagesFolder, "Default", "b.png"));
			File.Delete(Path.Combine(Settings.ImagesFolder, "Default", "c.png"));
			DrawingForm form = Start();
			Answer(DialogResult.Yes);

			Call(Field<BitmapButton>(form, "DeleteImageButton"), "OnClick", EventArgs.Empty);

			Assert.Contains(Utility.LoadString("AttempRemoveLastImage"), Messages);
			Assert.True(File.Exists(Path.Combine(Settings.ImagesFolder, "Default", "a.png")));
		}

		[Fact]
		public void TheWindowsMoveWhenDraggedWithTheLeftButton()
		{
			DrawingForm form = Start();
			ColoursForm palette = Field<ColoursForm>(form, "coloursForm");
			Point start = palette.Location;

			// The first move records the grab point (10, 10). The second move shifts the window by
			// (40 − 10, 30 − 20) = (30, 20). A move with no button held ends the drag and changes
			// nothing.
			Call(palette, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 10, 0));
			Call(palette, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
			Assert.Equal(new Point(start.X + 30, start.Y + 20), palette.Location);
			Call(palette, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 60, 60, 0));
			Assert.Equal(new Point(start.X + 30, start.Y + 20), palette.Location);

			// Pressing and then releasing on the drawing form swaps its cursor; Assert.Same
			// requires CreateCursor to return the same cursor object for a given name each time.
			Call(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Assert.Same(Utility.CreateCursor("Dragging.res"), form.Cursor);
			Call(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Assert.Same(Utility.CreateCursor("CanDrag.res"), form.Cursor);
		}
	}
}
