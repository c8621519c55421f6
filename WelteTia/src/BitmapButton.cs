/*
 * A Button whose picture is drawn from named image resources: the default image is drawn when
 * SetImages is called and again each time the mouse leaves, and the hover image is drawn when the
 * mouse enters. Both names are kept in fields so that the mouse handlers can load them again on
 * every transition. A null or empty name skips drawing for that state. Until SetImages is called,
 * neither handler draws anything.
 */
namespace WelteTia
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Summary description for BitmapButton.
	/// </summary>
	public class BitmapButton : Button
	{
		private string DefaultImageName = null;
		private string OnMouseMoveImageName = null;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BitmapButton()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Never takes the focus, so that the arrow keys reach the form and do not move the
			// focus from one button to the next.
			SetStyle(ControlStyles.Selectable, false);
		}
		
		/// <summary>
		/// Stores both names before drawing so that the handlers can use them later, then draws the
		/// default image at once so the button shows it before any mouse movement.
		/// </summary>
		public void SetImages(string defaultImageName, string onMouseMoveImageName)
		{
			this.DefaultImageName = defaultImageName;
			this.OnMouseMoveImageName = onMouseMoveImageName;

			if (DefaultImageName != null && DefaultImageName.Length > 0)
			{
				Utility.DrawControl(this, Utility.LoadStream(this.DefaultImageName));
			}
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// BitmapButton
			// 
			this.Size = new System.Drawing.Size(80, 40);
			this.MouseEnter += new EventHandler(this.BitmapButton_MouseEnter);
			this.MouseLeave += new EventHandler(this.BitmapButton_MouseLeave);
		}

		private void BitmapButton_MouseEnter(object sender, EventArgs e)
		{
			// With no hover image set, the button keeps whatever picture it had while the mouse is
			// over it.
			if (OnMouseMoveImageName != null && OnMouseMoveImageName.Length > 0)
			{
				Utility.DrawControl(this, Utility.LoadStream(this.OnMouseMoveImageName));
			}
		}

		private void BitmapButton_MouseLeave(object sender, EventArgs e)
		{
			if (DefaultImageName != null && DefaultImageName.Length > 0)
			{
				Utility.DrawControl(this, Utility.LoadStream(this.DefaultImageName));
			}
		}
	}
}
