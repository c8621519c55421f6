/*
 * A maximized, borderless form shows one gallery picture in a picture box and flood-fills the
 * clicked region with the current palette colour. Each fill first pushes the previous image onto
 * an undo list, and the Undo button pops it back. Buttons page the thumbnail strip, print, restore
 * the clean picture, add or delete gallery images and toggle whether coloured pictures are kept.
 * Settings are read at start-up, and the store preference and current picture are saved when the
 * form closes. QuickFill must be initialized before the form runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using TordaZa.Drawing;
using LanbeTia.Configuration;
using System.Globalization;
using System.Threading;

namespace WelteTia
{
	public class DrawingForm : SpecialForm
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stack of earlier images, newest last: a fill pushes one and Undo pops one. It is emptied
		/// whenever AllowUndo is set false, so the Undo button is enabled only while it holds an
		/// entry.
		/// </summary>
		protected System.Collections.ArrayList UndoImageList;
		ApplicationSettings appSettings = new ApplicationSettings( "WelteTia");
		ImageFileManager imageFileManager;
		ThumbnailManager thumbnailManager;
		ResourceManager resourceManager;
		private bool IsRegistered = false;  

		bool store;
		/// <summary>
		/// Besides storing the flag, the setter swaps the Store button's artwork between the "Save"
		/// and "DontSave" sets.
		/// </summary>
		public bool NeedStoreImages 
		{ 
			set
			{
				string buttonName = string.Empty;
				
				if ( value == true )
				{
					buttonName += "Save";
				}
				else
				{
					buttonName += "DontSave";
				}

				store = value;
				SetupButtonImages( StoreButton, buttonName );
			}
			
			get
			{
				return store;
			}
		}
		
		protected bool AllowUndo
		{
			get
			{
				return UndoButton.Enabled;
			}

			// Turning undo off also clears the history and shows the "DisableUndo" artwork.
			set
			{
				UndoButton.Enabled = value;

				string buttonName = string.Empty;
				
				if ( value == true )
				{
					buttonName += "Undo";
				}
				else
				{
					buttonName += "DisableUndo";
					UndoImageList.Clear();
				}
				SetupButtonImages( UndoButton, buttonName );
			}
		}

		#region Buttons
		public System.Windows.Forms.PictureBox pictureBox;
		private ColoursForm coloursForm;
		private BitmapButton StoreButton;
		private BitmapButton PrintButton;
		private BitmapButton CloseButton;
		private BitmapButton AddImagesButton;
		private BitmapButton DeleteImageButton;
		private BitmapButton CleanImageButton;
		private BitmapButton UndoButton;
		public BitmapButton PrevImageButton;
		public BitmapButton NextImageButton;
		#endregion

		/// <summary>
		/// The UI culture is set before CreateForm so that the form's resources load in that
		/// culture.
		/// </summary>
		public DrawingForm(CultureInfo cultureInfo)
		{
			// set culture
			Thread.CurrentThread.CurrentUICulture = cultureInfo;

			CreateForm();
		}

		public DrawingForm()
		{
			// set culture
			string cultureString = appSettings.GetValue( "CultureInfo" );
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo( cultureString );
			}
			catch( Exception )
			{
				// Used when the stored culture setting is missing or is not a valid culture name.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo( "" );
			}

			CreateForm();
		}

		private void CreateForm()
		{
			SplashScreen splashScreen = new SplashScreen( 3 );
			splashScreen.Show();

			// InitializeComponent must run before the NeedStoreImages and AllowUndo setters,
			// because both set button images. UndoImageList must exist before AllowUndo is set
			// false, because that clears it.
			InitializeComponent();

			resourceManager = new ResourceManager( this.GetType() );

			imageFileManager = new ImageFileManager( resourceManager, appSettings );

			UndoImageList = new System.Collections.ArrayList();
			thumbnailManager = new ThumbnailManager( this, imageFileManager );

			SetWindowMode();
			
			// what setup in form
			string needStoreImages = appSettings.GetValue("NeedStoreImages");
			// Any stored value other than a missing one or "False" turns storing on; the values
			// written at close are "True" or "False".
			if ( needStoreImages == null || needStoreImages == "False" )
			{
				NeedStoreImages = false;
			}
			else
			{
				NeedStoreImages = true;
			}

			ToolTip toolTip = new ToolTip();
			toolTip.ShowAlways = true;
			toolTip.InitialDelay = 1500;

			// These three arrays are parallel, so entry i of each belongs to the same button. They
			// must keep the same order and length.
			string[] buttonNames = new string[]
			{
				"Print",
				"PrevImage",
				"NextImage",
				NeedStoreImages ? "Save" : "DontSave",
				"CleanImage",
				"Close",
				"Undo",
				"AddImages",
				"DeleteImage"
			};
			BitmapButton[] bitmapButtons = new BitmapButton[]
			{
				PrintButton,
				PrevImageButton,
				NextImageButton,
				StoreButton,
				CleanImageButton,
				CloseButton,
				UndoButton,
				AddImagesButton,
				DeleteImageButton
			};
			string[] toolTips = new string[]
			{
				"PrintToolTip",
				"PrevImageToolTip",
				"NextImageToolTip",
				"StoreToolTip",
				"CleanImageToolTip",
				"CloseToolTip",
				"UndoToolTip",
				"AddImagesToolTip",
				"DeleteImageToolTip"
			};
			
			Size size = SystemInformation.PrimaryMonitorSize;
			bool change = false;
			// On screens taller than 768 pixels, the add/delete buttons move down 150 pixels. The
			// paging buttons are anchored to the bottom beside the thumbnail strip and stay there.
			if( size.Height > 768 )
			{
				change = true;
			}
			
			for ( int index = 0; index < buttonNames.GetLength( 0 ); index++ )
			{
				BitmapButton button = bitmapButtons[index];
				if( change )
				{
					if( (button == AddImagesButton) || (button == DeleteImageButton) )
					{
						button.Top += 150;
					}
				}

				button.Cursor = CursorManager.LoadDefaultCursor();
				SetupButtonImages( button, buttonNames[index] );

				string toolTipString = Utility.LoadString( toolTips[index] );
				toolTip.SetToolTip( button, toolTipString );
			}

			pictureBox.Cursor = CursorManager.LoadBrushCursor();
			this.Cursor = CursorManager.LoadCanDragCursor();
			// This replaces the "Undo" artwork set in the loop with the disabled artwork, and it
			// starts with an empty history.
			AllowUndo = false;
			
			string Name = appSettings.GetValue("Name");
			string Key = appSettings.GetValue("Serial");
			
			// check user info
			IsRegistered = UserInfo.IsCorrect( Name, Key );

			// create and show additional forms
			coloursForm = new ColoursForm();
			coloursForm.Show();

			splashScreen.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			appSettings.Dispose();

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( DrawingForm ) );
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.StoreButton = new BitmapButton();
			this.PrintButton = new BitmapButton();
			this.CloseButton = new BitmapButton();
			this.AddImagesButton = new BitmapButton();
			this.DeleteImageButton = new BitmapButton();
			this.CleanImageButton = new BitmapButton();
			this.UndoButton = new BitmapButton();
			this.PrevImageButton = new BitmapButton();
			this.NextImageButton = new BitmapButton();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.White;
			this.pictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox.Location = new System.Drawing.Point( 48, 40 );
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size( 408, 552 );
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler( this.pictureBox_Click );
			// 
			// StoreButton
			// 
			this.StoreButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.StoreButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.StoreButton.Location = new System.Drawing.Point( 496, 96 );
			this.StoreButton.Name = "StoreButton";
			this.StoreButton.Size = new System.Drawing.Size( 64, 24 );
			this.StoreButton.TabIndex = 16;
			this.StoreButton.Text = "Store";
			this.StoreButton.Click += new System.EventHandler( this.StoreButton_Click );
			// 
			// PrintButton
			// 
			this.PrintButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.PrintButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.PrintButton.Location = new System.Drawing.Point( 664, 96 );
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size( 64, 24 );
			this.PrintButton.TabIndex = 16;
			this.PrintButton.Text = "Print";
			this.PrintButton.Click += new System.EventHandler( this.PrintButton_Click );
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.CloseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CloseButton.Location = new System.Drawing.Point( 752, 16 );
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size( 64, 24 );
			this.CloseButton.TabIndex = 16;
			this.CloseButton.Text = "Close";
			this.CloseButton.Click += new System.EventHandler( this.CloseButton_Click );
			// 
			// AddImagesButton
			// 
			this.AddImagesButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.AddImagesButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AddImagesButton.Location = new System.Drawing.Point( 512, 400 );
			this.AddImagesButton.Name = "AddImagesButton";
			this.AddImagesButton.Size = new System.Drawing.Size( 72, 24 );
			this.AddImagesButton.TabIndex = 16;
			this.AddImagesButton.Text = "AddImages";
			this.AddImagesButton.Click += new System.EventHandler( this.AddImagesButton_Click );
			// 
			// DeleteImageButton
			// 
			this.DeleteImageButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.DeleteImageButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.DeleteImageButton.Location = new System.Drawing.Point( 664, 400 );
			this.DeleteImageButton.Name = "DeleteImageButton";
			this.DeleteImageButton.Size = new System.Drawing.Size( 80, 24 );
			this.DeleteImageButton.TabIndex = 16;
			this.DeleteImageButton.Text = "DeleteImage";
			this.DeleteImageButton.Click += new System.EventHandler( this.DeleteImageButton_Click );
			// 
			// CleanImageButton
			// 
			this.CleanImageButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.CleanImageButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CleanImageButton.Location = new System.Drawing.Point( 512, 264 );
			this.CleanImageButton.Name = "CleanImageButton";
			this.CleanImageButton.Size = new System.Drawing.Size( 80, 24 );
			this.CleanImageButton.TabIndex = 16;
			this.CleanImageButton.Text = "CleanImage";
			this.CleanImageButton.Click += new System.EventHandler( this.CleanImageButton_Click );
			// 
			// UndoButton
			// 
			this.UndoButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.UndoButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.UndoButton.Location = new System.Drawing.Point( 664, 264 );
			this.UndoButton.Name = "UndoButton";
			this.UndoButton.Size = new System.Drawing.Size( 80, 24 );
			this.UndoButton.TabIndex = 16;
			this.UndoButton.Text = "Undo";
			this.UndoButton.Click += new System.EventHandler( this.UndoButton_Click );
			// 
			// PrevImageButton
			// 
			this.PrevImageButton.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.PrevImageButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.PrevImageButton.Location = new System.Drawing.Point( 8, 720 );
			this.PrevImageButton.Name = "PrevImageButton";
			this.PrevImageButton.Size = new System.Drawing.Size( 80, 24 );
			this.PrevImageButton.TabIndex = 16;
			this.PrevImageButton.Text = "PrevImage";
			this.PrevImageButton.Click += new System.EventHandler( this.PrevImageButton_Click );
			// 
			// NextImageButton
			// 
			this.NextImageButton.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.NextImageButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.NextImageButton.Location = new System.Drawing.Point( 360, 720 );
			this.NextImageButton.Name = "NextImageButton";
			this.NextImageButton.Size = new System.Drawing.Size( 80, 24 );
			this.NextImageButton.TabIndex = 16;
			this.NextImageButton.Text = "NextImage";
			this.NextImageButton.Click += new System.EventHandler( this.NextImageButton_Click );
			// 
			// DrawingForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.ClientSize = new System.Drawing.Size( 856, 780 );
			this.Controls.Add( this.StoreButton );
			this.Controls.Add( this.pictureBox );
			this.Controls.Add( this.PrintButton );
			this.Controls.Add( this.CloseButton );
			this.Controls.Add( this.AddImagesButton );
			this.Controls.Add( this.DeleteImageButton );
			this.Controls.Add( this.CleanImageButton );
			this.Controls.Add( this.UndoButton );
			this.Controls.Add( this.PrevImageButton );
			this.Controls.Add( this.NextImageButton );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "DrawingForm";
			this.ShowInTaskbar = true;
			this.Text = "WelteTia";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.DrawingForm_KeyDown );
			this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.DrawingForm_MouseDown );
			this.Load += new System.EventHandler( this.DrawingForm_Load );
			this.Closed += new System.EventHandler( this.DrawingForm_Closed );
			this.MouseUp += new System.Windows.Forms.MouseEventHandler( this.DrawingForm_MouseUp );
			this.ResumeLayout( false );
		}
		#endregion

		/// <summary>
		/// QuickFill is initialized before the form runs and terminated only after Run returns,
		/// when the main form has closed.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();

			// iniitalize QuickFill library
			QuickFill.Initialize();
	
			Application.Run( new DrawingForm() );

			// terminate QuickFill library
			QuickFill.Terminate();
		}

		/// <summary>
		/// Only the "WindowMode" setting changes the window. It gives a centred window of 1024x768,
		/// unless 1600x1200 or 1280x1024 is stored; any other setting keeps the designer's
		/// maximized state.
		/// </summary>
		private void SetWindowMode()
		{
			string screenMode = appSettings.GetValue( "ScreenMode" );

			if ( screenMode == "WindowMode" )
			{
				this.WindowState = FormWindowState.Normal;
				this.StartPosition = FormStartPosition.CenterScreen;

				Size size = new Size( 1024, 768 );
				
				string windowMode = appSettings.GetValue( "WindowMode" );
				if( windowMode == "1600x1200" )
				{
					size = new Size( 1600, 1200 );
				}
				else if( windowMode == "1280x1024" )
				{
					size = new Size( 1280, 1024 );
				}
				
				this.Size = size;
			}
		}

		private void pictureBox_Click( object sender, EventArgs e )
		{
			if ( pictureBox.Image == null )
			{
				return;
			}

			try
			{
				AllowUndo = true;
				StoreUndoImage( pictureBox.Image);
				// The click position is scaled from box pixels to image pixels, multiplying before
				// dividing to keep integer precision. For example, an image 816 wide in a box 408
				// wide turns a click at X=100 into 816*100/408 = 200.
				Point point = pictureBox.PointToClient( Cursor.Position );
		
				point.X = pictureBox.Image.Width * point.X / pictureBox.Width;
				point.Y = pictureBox.Image.Height * point.Y / pictureBox.Height;

				pictureBox.Image = QuickFill.Fill( pictureBox.Image, point.X, point.Y, PaletteManager.Instance().CurrentColour );
			}
			catch( Exception )
			{
			}
		}

		private void PrintButton_Click( object sender, EventArgs e )
		{
			try
			{
				// The "Printing" artwork shows during the dialog and the print. It is restored
				// afterwards even when an error is swallowed.
				SetupButtonImages( PrintButton, "Printing" );
		
				PrintDocument pd = new PrintDocument();
				pd.PrintPage += new PrintPageEventHandler( pd_PrintPage );

				PrintDialog printDialog = new PrintDialog();

				printDialog.Document = pd;
				if ( printDialog.ShowDialog() == DialogResult.OK )
				{
					pd.Print();
				}
			}
			catch
			{
			}
			SetupButtonImages( PrintButton, "Print" );
		}

		private void pd_PrintPage( object sender, PrintPageEventArgs e )
		{
			// The whole picture is stretched to the page's margin rectangle without keeping its
			// aspect ratio. HasMorePages is never set, so exactly one page prints.
			try 
			{
				// Draw a picture.
				e.Graphics.DrawImage( pictureBox.Image, e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height );
			}
			catch
			{
			}
		}

		private void PrevImageButton_Click( object sender, EventArgs e )
		{
			thumbnailManager.LoadPreviousThumbnails();
		}

		private void NextImageButton_Click( object sender, EventArgs e )
		{
			thumbnailManager.LoadNextThumbnails();
		}

		public void SetupPictureBox( Image image )
		{
			if ( image == null )
			{
				return;
			}

			// create new bitmap for undos
			pictureBox.Image = new Bitmap( image );
			if ( !IsRegistered )
			{
				DrawUnregistered();
			}

			// The free area is the client width minus the colour form and a 50-pixel gap, and the
			// client height minus the thumbnail strip. For example, a 1024x768 client with a
			// 100-wide colour form and a 150-high strip gives 874x618. A 408x552 image fits, so
			// the box matches it. A 900x552 image does not, so the box becomes 874x618 and
			// StretchImage scales the picture.
			int width = this.ClientSize.Width - coloursForm.ClientSize.Width - 50;
			int height = this.ClientSize.Height - thumbnailManager.GetFullHeight();
						
			// resize picture box
			if ( pictureBox.Image.Width < width && pictureBox.Image.Height < height )
			{
				width = pictureBox.Image.Width;
				height = pictureBox.Image.Height;
			}

			pictureBox.ClientSize = new Size( width, height );
		}

		public void OpenFile( ImageInfo imageInfo )
		{
			OpenFile( imageInfo, false );
		}

		private void OpenFile( ImageInfo imageInfo, bool OpenOrigin )
		{
			// set wait mouse cursor
			this.Cursor = CursorManager.LoadWaitCursor();

			// loadOrigin is false only for a normal open while storing is on, which prefers the
			// stored copy. Restoring the clean picture always passes true.
			bool loadOrigin = true;
			
			// do we need the stored image
			if ( NeedStoreImages && !OpenOrigin )
			{
				loadOrigin = false;
			}

			Image image = imageFileManager.LoadImageFromFile( loadOrigin, imageInfo, false );
			
			SetupPictureBox( image );

			// set can drag mouse cursor
			this.Cursor = CursorManager.LoadCanDragCursor();
		}

		/// <summary>
		/// Called at close. Undo history is dropped before the shown picture is handed to the file
		/// manager, and only when storing is on.
		/// </summary>
		public void StoreCurrentImage()
		{
			// disable undo function
			AllowUndo = false;

			if ( NeedStoreImages )
			{
				imageFileManager.StoreImage( pictureBox.Image );
			}
		}

		private void StoreButton_Click( object sender, EventArgs e )
		{
			NeedStoreImages = !NeedStoreImages;
		}

		private void DrawingForm_Closed( object sender, EventArgs e )
		{
			appSettings.SetValue( "NeedStoreImages", NeedStoreImages.ToString() );
			StoreCurrentImage();
		}

		private void CleanImageButton_Click( object sender, EventArgs e )
		{
			// Reopens the current gallery entry with OpenOrigin set, which restores the uncoloured
			// picture.
			OpenFile( imageFileManager.GetCurrentImage(), true );
		}

		private void CloseButton_Click( object sender, EventArgs e )
		{
			// The colour form is a separate window opened with Show, so it is closed explicitly.
			coloursForm.Close();
			this.Close();
		}

		private void DrawingForm_Load( object sender, EventArgs e )
		{
			// If the gallery fails to load, the picture box stays empty, and clicks on it then do
			// nothing.
			try
			{
				ImageInfo imageInfo = imageFileManager.GetFirstImageInfo();
				OpenFile( imageInfo );
				imageFileManager.SetCurrentImage( imageInfo );
				thumbnailManager.InitializeAllThumbs();
			}
			catch ( Exception )
			{
			}
		}

		private void UndoButton_Click(object sender, EventArgs e)
		{
			pictureBox.Image = RestoreUndoImage();
			// Undo stays enabled only while older images remain. Because the button is disabled
			// when the list is empty, the throw in RestoreUndoImage is not reached from here.
			AllowUndo = CanUndoImage();
		}

		private void DrawUnregistered()
		{
			// The notice is drawn into the shown bitmap at its top-left corner. It is therefore
			// kept in undo snapshots, in prints and in stored pictures.
			Graphics graphics = Graphics.FromImage( pictureBox.Image );

			string message = Utility.LoadString( "UnregisteredVersion" );

			Font font = new Font( "Arial", 18 );
			SolidBrush solidBrush = new SolidBrush( Color.Black );
			PointF point = new PointF( 0, 0 );

			graphics.DrawString( message, font, solidBrush, point );
		}

		private void AddImagesButton_Click( object sender, EventArgs e )
		{
			// The gallery reopens at its first picture only when the dialog reports that images
			// were added.
			if( imageFileManager.ShowAddImagesDlg() )
			{
				OpenFile( imageFileManager.GetFirstImageInfo() );
			}
		}

		private void DeleteImageButton_Click( object sender, EventArgs e )
		{	
			string message = Utility.LoadString( "DeleteImage" );
			DialogResult dialogResult = MessageBox.Show( this, message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
			if ( dialogResult == DialogResult.Yes )
			{
				try
				{
					// The path is read before the deletion, while the current entry still refers
					// to the picture being removed.
					string filePathToDelete = imageFileManager.GetCurrentImage().GetFullFileName();
					if ( imageFileManager.IsLastImageRemain() )
					{
						message = Utility.LoadString( "AttempRemoveLastImage" );
						MessageBox.Show(  message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop );
					}
					else
					{
						imageFileManager.DeleteFromGallery( filePathToDelete );
						
						// load first image because current image was deleted
						ImageInfo imageInfo = imageFileManager.GetFirstImageInfo();
						// The first picture is opened and made current, and the thumbnail strip is
						// rebuilt, so that nothing refers to the deleted picture.
						OpenFile( imageInfo );
						imageFileManager.SetCurrentImage( imageInfo );
						thumbnailManager.InitializeAllThumbs();
					}
				}
				catch ( Exception )
				{
				}
			}
		}

		#region Undo Routines
		private void StoreUndoImage( Image image )
		{
			UndoImageList.Add( image );
		}
		/// <summary>
		/// Last in, first out: this returns and removes the most recent snapshot, and it throws
		/// when there is none.
		/// </summary>
		private Image RestoreUndoImage()
		{
			if ( UndoImageList.Count == 0 )
			{
				throw new Exception();
			}

			Image image = ( Image )UndoImageList[UndoImageList.Count-1];
			UndoImageList.RemoveAt( UndoImageList.Count-1 );

			return image;
		}
		private bool CanUndoImage()
		{
			return !( UndoImageList.Count == 0 );
		}
		#endregion

		#region Buttons
		protected string GetButtonsPath() 
		{ 
			return "WelteTia.Graphic.Buttons."; 
		} 

		/// <summary>
		/// Each artwork set has two resources, the normal one and the hover one. For example,
		/// "Undo" maps to "WelteTia.Graphic.Buttons.Undo.res" and
		/// "WelteTia.Graphic.Buttons.UndoOnMouseMove.res".
		/// </summary>
		private void SetupButtonImages( BitmapButton button, string name )
		{
			button.SetImages( GetButtonsPath() + name + ".res",
				GetButtonsPath() + name + "OnMouseMove.res" );
		}

		#endregion
		private void DrawingForm_KeyDown(object sender, KeyEventArgs e)
		{
			// The Right and Left arrow keys page the thumbnail strip just as the Next and Previous
			// buttons do.
			switch( e.KeyCode )
			{
				case Keys.Right:
					thumbnailManager.LoadNextThumbnails();
					break;

				case Keys.Left:
					thumbnailManager.LoadPreviousThumbnails();
					break;
			}
		}

		private void DrawingForm_MouseDown( object sender, MouseEventArgs e )
		{
			// grab the form
			this.Cursor = CursorManager.LoadDraggingCursor();
		}

		private void DrawingForm_MouseUp( object sender, MouseEventArgs e )
		{
			// release the form
			this.Cursor = CursorManager.LoadCanDragCursor();
		}
	}
}
