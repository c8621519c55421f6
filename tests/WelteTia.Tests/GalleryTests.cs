/*
 * Checks how ImageFileManager gathers, orders, limits, stores and restores pictures. Each test
 * builds the manager with the drawing form's resources and walks its circular list with
 * GetNextFile. Every test starts from the fixture's three Default pictures and adds folders or
 * files before the manager is built.
 */
using System.Collections.Generic;
using System.IO;
using System.Resources;
using Xunit;
using WelteTia;

namespace WelteTia.Tests
{
	/// <summary>The gallery rules of ImageFileManager, used as DrawingForm uses it.</summary>
	public class GalleryTests : Fixture
	{
		private ImageFileManager NewManager()
		{
			// Each manager gets a new settings object over the same file, so a manager built later
			// sees what an earlier one saved.
			return new ImageFileManager(new ResourceManager(typeof(DrawingForm)), AppSettings);
		}

		private static List<string> Walk(ImageFileManager manager, ImageInfo first)
		{
			List<string> names = new List<string>();
			ImageInfo info = first;
			do
			{
				// Each picture is recorded as its folder name and file name, taken from the full
				// path. The walk stops when it returns to the start, with 100 as a bound in case
				// it never does.
				names.Add(Path.GetFileName(Path.GetDirectoryName(info.GetFullFileName())) + "/" + Path.GetFileName(info.GetFullFileName()));
				info = manager.GetNextFile(info);
			}
			while (!(info == first) && names.Count < 100);
			return names;
		}

		[Fact]
		public void GathersDefaultFirstThenOtherFoldersThenTheUserFolder()
		{
			// The expected walk has five names, not six: the three Default pictures, then
			// Animals/d.png, then the user's e.png once.
			AddPicture("Animals", "d.png");
			string mine = AddPicture("User", "e.png");
			// A User folder among the Images folders is the user folder's place, not one more category.
			Directory.CreateDirectory(Path.Combine(Settings.ImagesFolder, "User"));
			File.Copy(mine, Path.Combine(Settings.ImagesFolder, "User", "e.png"));

			ImageFileManager manager = NewManager();
			List<string> names = Walk(manager, manager.GetFirstImageInfo());

			Assert.Equal(5, names.Count);
			Assert.All(names.GetRange(0, 3), name => Assert.StartsWith("Default/", name));
			Assert.Equal("Animals/d.png", names[3]);
			Assert.Equal("User/e.png", names[4]);
		}

		[Fact]
		public void AnUnregisteredUserGetsOnlyTheFirstTwentyPictures()
		{
			// 3 Default + 22 Animals + 1 user picture makes 26 files, yet the walk finds only 20,
			// starting in Default and leaving out the user's picture.
			for (int i = 0; i < 22; i++)
				AddPicture("Animals", "p" + i + ".png");
			AddPicture("User", "mine.png");

			ImageFileManager manager = NewManager();
			List<string> names = Walk(manager, manager.GetFirstImageInfo());

			Assert.Equal(20, names.Count);
			Assert.StartsWith("Default/", names[0]);
			Assert.DoesNotContain("User/mine.png", names);
		}

		[Fact]
		public void NextAndPreviousWrapAroundAtBothEnds()
		{
			ImageFileManager manager = NewManager();
			ImageInfo first = manager.GetFirstImageInfo();
			// With three pictures, the one before the first is the last, and two steps forward
			// from the first also reach it.
			ImageInfo last = manager.GetPreviousFile(first);

			Assert.Equal(first, manager.GetNextFile(last));
			Assert.Equal(last, manager.GetNextFile(manager.GetNextFile(first)));
			Assert.Equal(first, manager.GetPreviousFile(manager.GetNextFile(first)));
		}

		[Fact]
		public void AStoredCopyIsPreferredUnlessTheOriginalIsAskedFor()
		{
			ImageFileManager manager = NewManager();
			ImageInfo first = manager.GetFirstImageInfo();
			manager.SetCurrentImage(first);
			System.Drawing.Bitmap coloured = new System.Drawing.Bitmap(120, 160);
			System.Drawing.Graphics.FromImage(coloured).Clear(System.Drawing.Color.Red);
			// StoreImage writes the coloured copy of the current picture. LoadImageFromFile(false)
			// then returns the red copy, while LoadImageFromFile(true) returns the white original.
			manager.StoreImage(coloured);

			Assert.True(File.Exists(first.GetStoredFullFileName()));
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((System.Drawing.Bitmap)manager.LoadImageFromFile(false, first)).GetPixel(10, 10).ToArgb());
			Assert.Equal(System.Drawing.Color.White.ToArgb(), ((System.Drawing.Bitmap)manager.LoadImageFromFile(true, first)).GetPixel(10, 10).ToArgb());

			ImageInfo second = manager.GetNextFile(first);
			manager.SetCurrentImage(second);
			// A directory placed at the stored path makes the write fail; the error box, closed by
			// Answer, must name that path.
			Directory.CreateDirectory(second.GetStoredFullFileName());
			Answer(System.Windows.Forms.DialogResult.OK);
			manager.StoreImage(coloured);
			Assert.Contains(Messages, message => message.Contains(second.GetStoredFullFileName()));
		}

		[Fact]
		public void TheSavedPictureIsRestoredAndTheFirstIsUsedWhenItIsGone()
		{
			ImageFileManager manager = NewManager();
			ImageInfo first = manager.GetFirstImageInfo();
			ImageInfo second = manager.GetNextFile(first);
			// SetCurrentImage saves the choice, so a manager built afterwards starts from the
			// second picture and keeps the same order.
			manager.SetCurrentImage(second);

			ImageFileManager restarted = NewManager();
			ImageInfo restored = restarted.GetFirstImageInfo();
			Assert.Equal(second, restored);
			Assert.Equal(first, restarted.GetPreviousFile(restored));

			// Once the saved picture's file is gone, a new manager starts from the first picture
			// instead.
			File.Delete(second.GetFullFileName());
			Assert.Equal(first, NewManager().GetFirstImageInfo());
		}
	}
}
