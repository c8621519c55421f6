/*
 * Sizes a Form or Button to a bitmap and clips it to the bitmap's pixels that are not background,
 * taking the colour of the top-left pixel as the background colour. CreateControlRegion sets the
 * size and image, then calls CalculateControlGraphicsPath. That method scans each row and adds one
 * rectangle, one pixel high, for every run of pixels that differ from the background. The union of
 * these rectangles becomes the control's Region.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BitmapRegion
{
	/// <summary>
	/// 分离背景透明位图的实现区域类
	/// </summary>
	public class BitmapRegion
	{
		public BitmapRegion()
		{
		}
		
		/// <summary>
		/// 根据图片生成控件区域
		/// </summary>
		/// <param name="control">控件</param>
		/// <param name="bitmap">图片</param>
		public static void CreateControlRegion(Control control,Bitmap bitmap)
		{
			if (control == null || bitmap == null)
				return;
			control.Width = bitmap.Width;
			control.Height = bitmap.Height;
			// Only a Form or a Button gets the image and the region; any other control is only
			// resized.
			if (control is Form)
			{
				((Form)control).Width += 15;
				((Form)control).Height += 35;
				((Form)control).FormBorderStyle = FormBorderStyle.None;
				((Form)control).BackgroundImage = bitmap;
				//设定不规则窗体区域
				GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap);
				((Form)control).Region = new Region(graphicsPath);
				graphicsPath.Dispose();
			}
			else if (control is Button)
			{
				((Button)control).Text = "";
				((Button)control).BackgroundImage = bitmap;
				//设定不规则窗体区域
				GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap);
				((Button)control).Region = new Region(graphicsPath);
				graphicsPath.Dispose();
			}
		}
		/// <summary>
		/// 计算控件区域
		/// </summary>
		/// <param name="bitmap">计算控件区域的位图</param>
		/// <returns></returns>
		private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
		{
			//创建一个GraphicsPath对像
			GraphicsPath graphicsPath = new GraphicsPath();
				
			//声明一个Color对象，并复制为图片最左上角的一个象素的颜色
			Color colorTransparent = bitmap.GetPixel(0, 0);

			int colOpaquePixel = 0;
			//按照图片的高度进行逐行扫描
			for (int row = 0; row < bitmap.Height; row++)
			{
				colOpaquePixel = 0;
				//按照图片的宽度进行逐列扫描
				for (int col = 0; col < bitmap.Width; col++)
				{
					if (bitmap.GetPixel(col, row) != colorTransparent)
					{
						//在这一行的扫描中发现不透明的象素
						colOpaquePixel = col;
						//行扫描下标
						int i = col;
						// Walks forward from the first opaque pixel until it reaches a background
						// pixel or the end of the row. For example, with background at columns
						// 0–2, opaque pixels at 3–6 and background at 7, the run gives the
						// rectangle (3, row, 4, 1).
						while (i < bitmap.Width)
						{
							if (bitmap.GetPixel(i, row) == colorTransparent)
							{
								//这一行退出循环扫描
								break;
							}
							//以下的扫描将一直持续直到遇见透明象素或者该行结束为止
							++i;
						}
						Rectangle rectangle = new Rectangle(colOpaquePixel, row, i - colOpaquePixel, 1);
						graphicsPath.AddRectangle(rectangle);
						// i now points at a background pixel or past the row's end, so the loop's
						// increment skips only a pixel that cannot start a new run.
						col = i;
					}
				}
			}
			return graphicsPath;
		}
	}
}
