/*
 * A topmost palette window, shaped by the palette picture through the base constructor. While no
 * button is held, each mouse move tests the pointer against every colour's mask image, in the
 * order PaletteManager enumerates the colours. The first mask whose pixel at that point differs
 * from the mask colour wins, and the window shows that colour's hover image with the brush cursor.
 * A press does the same lookup, but shows the pressed image and sets PaletteManager's
 * CurrentColour to the hit pixel. IsDragging and DefaultImageLoaded are shared by the handlers to
 * decide which cursor to show and when to reload the plain palette.
 */
namespace WelteTia
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Resources;

	/// <summary>
	/// Summary description for ColoursForm.
	/// </summary>
	public class ColoursForm : SpecialForm
	{
		/// <summary>
		/// Set on every press and cleared on release; while it is set, mouse moves leave the
		/// highlight unchanged.
		/// </summary>
		protected bool IsDragging = false;
		/// <summary>
		/// Becomes false once a hover or pressed image replaces the plain palette. Nothing here
		/// sets it back to true, so after the first highlight every call to HighlightColourNone
		/// reloads the plain palette image.
		/// </summary>
		protected bool DefaultImageLoaded = true;

		private System.ComponentModel.Container components = null;

		public ColoursForm() : base(new Bitmap(Utility.LoadStream(GetDefaultPaletteName())))
		{
			// Required designer code 
			InitializeComponent();
			this.Cursor = CursorManager.LoadCanDragCursor();
			LoadPaletteResourcesIntoCache();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(ColoursForm));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(448, 334);
			this.ControlBox = false;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "ColoursForm";
			this.Text = "WelteTia Palette";
			this.TopMost = true;
			this.MouseDown += new MouseEventHandler(this.ColoursForm_MouseDown);
			this.MouseUp += new MouseEventHandler(this.ColoursForm_MouseUp);
			this.MouseMove += new MouseEventHandler(this.ColoursForm_MouseMove);
			this.MouseLeave += new System.EventHandler(this.ColoursForm_MouseLeave);
		}

		protected void ColoursForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsDragging == false)
			{
				HighlightColourOnMouseMove(e.X, e.Y);
			}
		}
		
		protected void ColoursForm_MouseDown(object sender, MouseEventArgs e)
		{
			IsDragging = true;
			HighlightColourOnMouseDown(e.X, e.Y);
		}

		protected void ColoursForm_MouseLeave(object sender, System.EventArgs e)
		{
			HighlightColourNone();
		}

		protected void ColoursForm_MouseUp(object sender, MouseEventArgs e)
		{
			this.IsDragging = false;
			this.Cursor = CursorManager.LoadCanDragCursor();
		}

		// 输入 X, Y, 扫描调色板上的所有颜色，看 X, Y 正好命中的颜色是哪一个，
		// 就修改当前图像中相应的 Palette_OnMouseMove_XXX
		protected void HighlightColourOnMouseMove(int X, int Y)
		{
			Color selectedColor = new Color();
			string colourName = MouseOnAnyColour(X, Y, ref selectedColor);
			LoadOnMouseMove(colourName);
		}

		// 处理鼠标按下，选择颜色及相应图片刷新逻辑
		protected void HighlightColourOnMouseDown(int X, int Y)
		{
			Color selectedColor = new Color();
			string colourName = MouseOnAnyColour(X, Y, ref selectedColor);
			LoadOnMouseDown(colourName, selectedColor);
		}

		// X, Y 的颜色在所有遍历的颜色中，
		// 如果没有命中任何颜色，则 SelectedColor 不变，且返回值为 string.Empty
		// 否则，SelectedColor 为命中的颜色，返回值为颜色名。
		protected string MouseOnAnyColour(int X, int Y, ref Color SelectedColor)
		{
			// A point on or beyond the left or top edge counts as no colour, and no mask image is
			// loaded for it.
			if (X <= 0 || Y <= 0)
			{
				return string.Empty;
			}

			IDictionaryEnumerator iter = PaletteManager.Instance().GetColourNameEnumerator();
			while (iter.MoveNext())
			{
				string colourName = (string) iter.Value;

				// Each mask is loaded again on every call and read at the client coordinates, so
				// each mask must match the palette's size. For a colour named Red, the path is
				// WelteTia.Graphic.Palette.Red.Palette_Only_Red.res.
				Bitmap src = new Bitmap(Utility.LoadStream(GetPalettePath() + colourName + ".Palette_Only_" + colourName + GetFileExtension()));
				// Only a pixel that differs from the mask colour counts as a hit, so the order of
				// enumeration decides between masks that overlap.
				Color onMouseMoveColor = src.GetPixel(X, Y);
				// Only the bitmap is released; its stream stays cached by LoadStream for the next call.
				src.Dispose();
				
				// 只有彩色才会进入 HighLight 模式，透明的不会有任何表示
 				if (onMouseMoveColor != PaletteManager.Instance().MaskColour)
				{
					SelectedColor = onMouseMoveColor;
					return colourName;
				}
			}

			return string.Empty;
		}

		protected void HighlightColourNone()
		{
			if(DefaultImageLoaded != true)
			{
				this.BackgroundImage.Dispose();
				this.BackgroundImage = new Bitmap(Utility.LoadStream(GetDefaultPaletteName()));
				// The cursor depends on the drag state, so leaving the palette while the button is
				// held keeps the dragging cursor.
				if (this.IsDragging)
				{
					this.Cursor = CursorManager.LoadDraggingCursor();
				}
				else
				{
					this.Cursor = CursorManager.LoadCanDragCursor();
				}
			}
		}

		protected void LoadOnMouseMove(string ColourName)
		{
			// An empty name means no colour is under the pointer, so the plain palette is
			// restored.
			if (ColourName.Length >= 1)
			{
				this.BackgroundImage.Dispose();
				this.BackgroundImage = new Bitmap(Utility.LoadStream(GetPalettePath() + ColourName + ".Palette_OnMouseMove_" + ColourName + GetFileExtension()));
				this.Cursor = CursorManager.LoadBrushCursor();
				DefaultImageLoaded = false;
			}
			else
			{
				HighlightColourNone();
			}
		}
		
		protected void LoadOnMouseDown(string ColourName, Color SelectedColor)
		{
			if (ColourName.Length >= 1)
			{
				this.BackgroundImage.Dispose();
				this.BackgroundImage = new Bitmap(Utility.LoadStream(GetPalettePath() + ColourName + ".Palette_OnMouseDown_" + ColourName + GetFileExtension()));
				DefaultImageLoaded = false;
				// Only a press on a colour changes the painting colour; a press elsewhere leaves
				// CurrentColour as it was.
				PaletteManager.Instance().CurrentColour = SelectedColor;
			}
			else
			{
				if (this.IsDragging)
				{
					this.Cursor = CursorManager.LoadDraggingCursor();
				}
				HighlightColourNone();
			}
		}

		protected static string GetPalettePath()
		{
			return "WelteTia.Graphic.Palette.";
		}

		protected static string GetFileExtension()
		{
			return ".res";
		}

		/// <summary>
		/// Returns WelteTia.Graphic.Palette.Palette.res, the same resource that the constructor
		/// passes to the base form.
		/// </summary>
		public static string GetDefaultPaletteName()
		{
			return GetPalettePath() + "Palette" + GetFileExtension();
		}

		/// <summary>
		/// For each colour, requests its three images (mask, hover and pressed) once at
		/// construction and discards the results. Later moves and presses load them again through
		/// LoadStream.
		/// </summary>
		public void LoadPaletteResourcesIntoCache()
		{
			ArrayList resourceTypes = new ArrayList();
			resourceTypes.Add(".Palette_Only_");
			resourceTypes.Add(".Palette_OnMouseMove_");
			resourceTypes.Add(".Palette_OnMouseDown_");

			IDictionaryEnumerator iter = PaletteManager.Instance().GetColourNameEnumerator();
			while (iter.MoveNext())
			{
				string colourName = (string) iter.Value;
				IEnumerator e = resourceTypes.GetEnumerator();
				while (e.MoveNext())
				{
					string resourceType = (string) e.Current;
					Utility.LoadStream(GetPalettePath() + colourName + resourceType + colourName + GetFileExtension());
				}
			}
		}
	}
}
