/*
 * Sizes a window to a bitmap and places it at the bottom-right of the virtual screen, and keeps
 * one shared table of named colours. The bitmap constructor runs designer setup first, then
 * overrides size and position, then passes the form and bitmap to
 * BitmapRegion.CreateControlRegion. PaletteManager keeps two hashtables in step, colour to name
 * and name to colour, filled once when the single instance is first requested.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BitmapRegion;

namespace WelteTia
{
	public partial class SpecialForm : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool isFirst = true;
        private bool toBlock = true;

		public SpecialForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		public SpecialForm(Bitmap bitmap)
		{
			InitializeComponent();
			// Runs after InitializeComponent so the bitmap's size replaces the designer's 292 by
			// 266.
			ClientSize = new Size(bitmap.Size.Width,bitmap.Size.Height);

			Size fSize = SystemInformation.VirtualScreen.Size;
			// Subtracting the client size and adding the virtual screen's origin leaves the top-left
			// point; a 1920 by 1080 screen at 0, 0 and a 200 by 150 bitmap give 1720, 930.
			fSize -= ClientSize;
			Location = SystemInformation.VirtualScreen.Location + fSize;

			BitmapRegion.BitmapRegion.CreateControlRegion(this,bitmap);
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        Point prevLeftClick = new Point();//上一次鼠标左键单击的位置

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SpecialForm));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SpecialForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SpecialForm";
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpecialForm_MouseMove);
		}
		#endregion
	}
	public class PaletteManager
	{
		protected Hashtable ColourNames;
		protected Hashtable ColourCodes;
		private static PaletteManager _instance;
		public Color DefaultColour;
		public Color CurrentColour;
		public Color MaskColour = Color.FromArgb(255,0,255);

		public static PaletteManager Instance()
		{
			if (_instance == null)
			{
				_instance = new PaletteManager();
			}

			return _instance;
		}
		private PaletteManager()
		{
			ColourNames = new Hashtable();
			ColourCodes = new Hashtable();
			AddColour("Blue",Color.FromArgb(55,207,251));
			AddColour("DarkBlue",Color.FromArgb(5,86,233));
			AddColour("Green",Color.FromArgb(33,187,3));
			AddColour("Orange",Color.FromArgb(251,148,0));
			AddColour("Purple",Color.FromArgb(143,78,198));
			AddColour("Red",Color.FromArgb(251,0,0));
			AddColour("Yellow",Color.FromArgb(255,255,8));
			AddColour("Black",Color.FromArgb(0,0,0));
			AddColour("White",Color.FromArgb(255,255,255));
			AddColour("Aqua",Color.FromArgb(0,128,128));
			AddColour("Brown",Color.FromArgb(128,64,0));

			// Must follow the AddColour calls, since GetColourCode throws for a name not yet
			// added.
			DefaultColour = GetColourCode("Red");
			CurrentColour = DefaultColour;
		}

		/// <summary>
		/// Both tables are filled together; Hashtable.Add throws on a repeated key, so each name
		/// and each colour may be added only once.
		/// </summary>
		protected void AddColour(string name,Color color)
		{
			ColourNames.Add(color,name);
			ColourCodes.Add(name,color);
		}

		public string GetColourName(Color color)
		{
			if (ColourNames.Contains(color))
			{
				return (string)ColourNames[color];
			}
			throw new Exception();
		}

		public Color GetColourCode(string name)
		{
			if (ColourCodes.Contains(name))
			{
				return (Color)ColourCodes[name];
			}
			throw new Exception();
		}

		/// <summary>
		/// Entries are keyed by Color with the name as value, in no set order.
		/// </summary>
		public IDictionaryEnumerator GetColourNameEnumerator()
		{
			return ColourNames.GetEnumerator();
		}
	}
}
