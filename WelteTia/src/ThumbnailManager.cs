/*
 * Keeps a row of three picture boxes on the drawing form that show the previous, current and next
 * image, each slot paired by index with the ImageInfo it displays. InitializeAllThumbs must run
 * first: it creates any missing boxes and fills all three slots from the image file manager's
 * previous, current and next entries. Scrolling shifts images and infos one slot together and
 * loads only the newly exposed end slot, asking the file manager for the neighbour of the entry
 * beside it. Clicking a slot makes its entry current and shows it on the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WelteTia
{
	public class ThumbnailManager
	{
		DrawingForm drawingForm;
		ImageFileManager imageFileManager;

		/// <summary>
		/// ReloadThumbnails fills slots 0, 1 and 2 directly, so this count has to stay at 3.
		/// </summary>
		private static int thumbCount	= 3;

		Size thumbSize;	
		PictureBox[]	Thumbnails;
		/// <summary>
		/// ImageInfoes[i] describes the image shown in Thumbnails[i]; both scroll methods move the
		/// two arrays in step to keep that pairing.
		/// </summary>
		ImageInfo[]		ImageInfoes;

        /// <summary>
        /// Entering a box grows it by this size and leaving shrinks it by the same amount, so the
        /// box returns to thumbSize.
        /// </summary>
        static Size selectedSize    = new Size(20,20);

		public ThumbnailManager(DrawingForm drawingForm, ImageFileManager imageFileManager)
		{
			this.drawingForm		= drawingForm;
			this.imageFileManager	= imageFileManager;
			thumbSize				= new Size(80, 100);
			Thumbnails				= new PictureBox[thumbCount];
			ImageInfoes				= new ImageInfo[thumbCount];
		}

		public void InitializeAllThumbs()
		{
			for(int i=0; i<thumbCount; i++)
			{
				CreateThumb(i);
			}
			ReloadThumbnails();
		}

		private void CreateThumb(int position)
		{
			// An existing slot is kept as it is, so calling this again adds no duplicate control
			// or event handlers.
			PictureBox thumb = Thumbnails[position];
			if(thumb != null)
			{ 
				return;
			}
			thumb = new PictureBox();
			thumb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // With 80-pixel-wide thumbs the step is 80 + 20 = 100, so slot 2 starts 200 pixels
            // right of the previous-image button. The top edge sits one thumb height plus 300 / 8
            // = 37 pixels above the form's height.
            thumb.Location = new Point(position * this.GetThumbSizeWithSpace() + drawingForm.PrevImageButton.Width,
                drawingForm.Height - this.thumbSize.Height - this.GetFullHeight() / 8);
			thumb.Size = this.thumbSize;
			thumb.SizeMode = PictureBoxSizeMode.StretchImage;
			thumb.Cursor = CursorManager.LoadDefaultCursor();
			Thumbnails[position] = thumb;
			thumb.Click += new EventHandler(Thumb_Click);
			thumb.MouseEnter += new EventHandler(Thumb_MouseEnter);
			thumb.MouseLeave += new EventHandler(Thumb_MouseLeave);
			drawingForm.Controls.Add(thumb);
		}

		private int GetThumbIndex(PictureBox thumb)
		{
			for(int i=0; i<thumbCount; i++)
			{
				if(Thumbnails[i] == thumb)
				{
					return i;
				}
			}
			// Throws when the sender is not one of the three slots.
			throw new Exception();
		}

		private void AddInfo(PictureBox thumb, ImageInfo info)
		{
			int index = GetThumbIndex(thumb);
			ImageInfoes[index] = info;
		}

		private void ReloadThumbnails()
		{
			bool openOrigin			= true;

			ImageInfo prevInfo	    = imageFileManager.GetPreviousFile();

			Thumbnails[0].Image     = imageFileManager.LoadImageFromFile(openOrigin, prevInfo, false);
			AddInfo(Thumbnails[0], prevInfo);

			ImageInfo center        = imageFileManager.GetCurrentImage();

			Thumbnails[1].Image     = imageFileManager.LoadImageFromFile(openOrigin, center, false);
			AddInfo(Thumbnails[1], center);

			ImageInfo nextInfo	    = imageFileManager.GetNextFile();

			Thumbnails[2].Image     = imageFileManager.LoadImageFromFile(openOrigin, nextInfo, false);

			AddInfo(Thumbnails[2], nextInfo);
		}

		public void LoadPreviousThumbnails()
		{	
			drawingForm.Cursor			= CursorManager.LoadWaitCursor();

			// Runs from the last slot down, so each slot copies its left neighbour before that
			// neighbour is overwritten.
			for(int i=thumbCount-1; i>0; i--)
			{
				Thumbnails[i].Image = Thumbnails[i-1].Image;
				ImageInfoes[i]		= ImageInfoes[i-1];
			}
			// After the shift slot 1 holds the old slot 0 entry, so the entry before it fills slot
			// 0.
			ImageInfo prevInfo		= imageFileManager.GetPreviousFile(ImageInfoes[1]);
			Thumbnails[0].Image		= imageFileManager.LoadImageFromFile(true, prevInfo, false);
			ImageInfoes[0]			= prevInfo;

			drawingForm.Cursor			= CursorManager.LoadDefaultCursor();
		}

		public void LoadNextThumbnails()
		{	
			drawingForm.Cursor			= CursorManager.LoadWaitCursor();

			// Runs upward, so each slot copies its right neighbour before that neighbour is
			// overwritten.
			for(int i=0; i<thumbCount-1; i++)
			{
				Thumbnails[i].Image = Thumbnails[i+1].Image;
				ImageInfoes[i]		= ImageInfoes[i+1];
			}
			// Slot thumbCount - 2 now holds the old last entry, and the entry after it fills the
			// last slot.
			ImageInfo nextInfo		= imageFileManager.GetNextFile(ImageInfoes[thumbCount - 2]);
			Thumbnails[thumbCount-1].Image	= imageFileManager.LoadImageFromFile(true, 
				nextInfo, false);
			ImageInfoes[thumbCount-1]		= nextInfo;

			drawingForm.Cursor			= CursorManager.LoadDefaultCursor();
		}

		public int GetFullHeight()
		{
			return 300;
		}

		private int GetThumbSizeWithSpace()
		{
			return thumbSize.Width + thumbSize.Width/4;
		}

		private void Thumb_Click(object sender, EventArgs e)
		{	
			// The drawing is stored while the old entry is still current. The clicked entry is
			// then opened from its file, or its thumbnail bitmap is shown directly when nothing
			// needs storing.
			if(drawingForm.NeedStoreImages)
			{
				drawingForm.StoreCurrentImage();
			}

			PictureBox thumb				= (PictureBox)sender;
			int index						= GetThumbIndex(thumb);

			ImageInfo info					= ImageInfoes[index];
			imageFileManager.SetCurrentImage(info);
			
			if(drawingForm.NeedStoreImages)
			{
				drawingForm.OpenFile(info);
			}
			else
			{
				drawingForm.SetupPictureBox(thumb.Image);
			}
		}
		
		private void Thumb_MouseEnter(object sender, EventArgs e)
		{	
			PictureBox thumb		        = (PictureBox)sender;
			thumb.Size += selectedSize;
		}
		
		private void Thumb_MouseLeave(object sender, EventArgs e)
		{
			PictureBox thumb		        = (PictureBox)sender;
			thumb.Size -= selectedSize;
		}
	}
}
