/*
 * Shows an embedded bitmap as a borderless, centred form that stays out of the taskbar. Show
 * records the start time, and Close blocks the calling thread until the requested number of
 * seconds have passed before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelteTia
{
	/// <summary>
	/// Splash screen that stays visible for a minimum number of seconds.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by Show and read by Close to work out how long the splash has been visible.
		/// </summary>
		private DateTime ShowStartDate;
		private int ShowingSecond;
		private System.ComponentModel.Container components = null;

		public SplashScreen(int seconds)
		{
			Bitmap bitMap = new Bitmap(Utility.LoadStream("WelteTia.Graphic.SplashScreen.res"));
			this.BackgroundImage = bitMap;
			ShowInTaskbar = false;
			
			ShowingSecond = seconds;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SplashScreen));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(763, 433);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SplashScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashScreen";
		}
		#endregion


		public new void Show()
		{
			ShowStartDate = DateTime.Now;
			
			base.Show();
			// Nothing pumps messages until Close has waited, so the splash is painted here.
			Application.DoEvents();
		}

		/// <summary>
		/// Like Show, this hides the Form method, so it is skipped when the call goes through a
		/// Form reference.
		/// </summary>
		public new void Close()
		{
			DateTime currentDate = DateTime.Now;
			TimeSpan timeSpan = currentDate - ShowStartDate;
			if(timeSpan.TotalSeconds < ShowingSecond)
			{
				// Example: with a minimum of 3 and Show 1.4 s earlier, the thread sleeps 1600 ms.
				System.Threading.Thread.Sleep((int)(1000*(ShowingSecond - timeSpan.TotalSeconds)));
			}
			
			base.Close();
		}
	}
}
