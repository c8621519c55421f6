/*
 * Checks the palette window's mouse handling: hovering over a colour's swatch swaps in its hover
 * art, pressing picks its colour, and the private hit test maps a point to a colour name. Swatch
 * points are found from each colour's mask resource.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using WelteTia;

namespace WelteTia.Tests
{
	/// <summary>The palette window, as DrawingForm creates it.</summary>
	public class PaletteTests : Fixture
	{
		/// <summary>A point of the colour's swatch, found in its mask.</summary>
		private static Point Swatch(string colour)
		{
			// The first pixel that differs from the mask colour, shifted by 10 on each axis, is
			// taken as a point on the swatch; Point.Empty is returned when there is none.
			Bitmap mask = new Bitmap(Utility.LoadStream("WelteTia.Graphic.Palette." + colour + ".Palette_Only_" + colour + ".res"));
			for (int y = 0; y < mask.Height; y++)
				for (int x = 0; x < mask.Width; x++)
					if (mask.GetPixel(x, y) != PaletteManager.Instance().MaskColour) return new Point(x + 10, y + 10);
			return Point.Empty;
		}

		[Fact]
		public void HoveringShowsTheColoursArtAndPressingPicksTheColour()
		{
			ColoursForm palette = new ColoursForm();
			palette.Show();
			Point red = Swatch("Red");
			Image plain = palette.BackgroundImage;

			Call(palette, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, red.X, red.Y, 0));
			Assert.True(ShowsArt(palette.BackgroundImage, "WelteTia.Graphic.Palette.Red.Palette_OnMouseMove_Red.res"));
			// The old background is disposed when the art is swapped, and reading Width from a
			// disposed GDI+ image throws ArgumentException.
			Assert.Throws<System.ArgumentException>(() => plain.Width);
			Assert.Same(Utility.CreateCursor("Brush.res"), palette.Cursor);

			// Clearing the current colour first shows that the press is what sets it.
			PaletteManager.Instance().CurrentColour = Color.Empty;
			Point yellow = Swatch("Yellow");
			Call(palette, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, yellow.X, yellow.Y, 0));
			Assert.True(ShowsArt(palette.BackgroundImage, "WelteTia.Graphic.Palette.Yellow.Palette_OnMouseDown_Yellow.res"));
			Assert.Equal(Color.FromArgb(255, 255, 8), PaletteManager.Instance().CurrentColour);
		}

		[Fact]
		public void TheHitTestFindsTheColourUnderThePointAndNothingElsewhere()
		{
			ColoursForm palette = new ColoursForm();
			Point blue = Swatch("DarkBlue");
			Color selected = Color.Empty;
			// Reflection copies the by-reference colour back into args[2]. Points off the swatch
			// return an empty name and leave Green in place.
			object[] args = { blue.X, blue.Y, selected };

			Assert.Equal("DarkBlue", Call(palette, "MouseOnAnyColour", args));
			Assert.Equal(Color.FromArgb(5, 86, 233), args[2]);

			foreach (Point point in new[] { new Point(0, blue.Y), new Point(blue.X, 0), new Point(6, 6) })
			{
				args = new object[] { point.X, point.Y, Color.Green };
				Assert.Equal("", Call(palette, "MouseOnAnyColour", args));
				Assert.Equal(Color.Green, args[2]);
			}
		}
	}
}
