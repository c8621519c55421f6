/*
 * Stand-in for the outside library TordaZa.Drawing, which no package registry serves. Written from
 * its callers: Fill returns a new image in which the 4-connected region of the clicked pixel's
 * colour is painted in the given colour; the image passed in stays untouched, since the drawing
 * form keeps it for undo. Initialize and Terminate have nothing to set up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace TordaZa.Drawing
{
	public class QuickFill
	{
		public static void Initialize()
		{
		}

		public static void Terminate()
		{
		}

		public static Image Fill(Image image, int x, int y, Color color)
		{
			Bitmap bitmap = new Bitmap(image);
			if (x < 0 || y < 0 || x >= bitmap.Width || y >= bitmap.Height)
			{
				return bitmap;
			}

			Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
			BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			int[] pixels = new int[data.Stride / 4 * data.Height];
			Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
			int width = data.Stride / 4;

			int target = pixels[y * width + x];
			int fill = color.ToArgb();
			if (target != fill)
			{
				Stack<int> stack = new Stack<int>();
				stack.Push(y * width + x);
				while (stack.Count > 0)
				{
					int index = stack.Pop();
					if (pixels[index] != target)
					{
						continue;
					}
					pixels[index] = fill;
					int px = index % width;
					int py = index / width;
					if (px > 0) stack.Push(index - 1);
					if (px < bitmap.Width - 1) stack.Push(index + 1);
					if (py > 0) stack.Push(index - width);
					if (py < bitmap.Height - 1) stack.Push(index + width);
				}
			}

			Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
			bitmap.UnlockBits(data);
			return bitmap;
		}
	}
}
