/*
 * Drives the settings program's form: language, screen mode, registration, removing pictures,
 * starting the drawing program and closing. Each change is checked through the settings file,
 * which a new AppSettings reads again, or through a form built afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using WelteTia;

namespace WelteTia.Tests
{
	/// <summary>The jobs of the settings program, through WelteTiaSettings as its Main creates it.</summary>
	public class SettingsTests : Fixture
	{
		private WelteTiaSettings Start()
		{
			WelteTiaSettings form = new WelteTiaSettings();
			form.Show();
			return form;
		}

		[Fact]
		public void ChoosingRussianIsSavedAndBothProgramsShowItsTexts()
		{
			// Choosing index 1 saves ru-RU, and a new settings form and Utility.LoadString then
			// give Russian texts. The fixture's disposal resets the thread's UI culture so that
			// later tests read the default texts.
			Field<ComboBox>(Start(), "comboBoxLanguage").SelectedIndex = 1;

			Assert.Equal("ru-RU", AppSettings.GetValue("CultureInfo"));
			Assert.Equal("Настройки WelteTia", Start().Text);
			Assert.Equal("Печать рисунка", Utility.LoadString("PrintToolTip"));
		}

		[Fact]
		public void WindowModeEnablesTheSizesAndTheDrawingProgramOpensInThatSize()
		{
			WelteTiaSettings form = Start();
			RadioButton size = Field<RadioButton>(form, "mode1280x1024");
			// The window sizes stay disabled until Window mode is picked. Each check is written to
			// the settings at once, and a DrawingForm built afterwards opens in the normal state
			// at 1280x1024.
			Assert.False(size.Enabled);

			Field<RadioButton>(form, "Window").Checked = true;
			Assert.True(size.Enabled);
			size.Checked = true;

			Assert.Equal("WindowMode", AppSettings.GetValue("ScreenMode"));
			Assert.Equal("1280x1024", AppSettings.GetValue("WindowMode"));
			DrawingForm drawing = new DrawingForm();
			Assert.Equal(FormWindowState.Normal, drawing.WindowState);
			Assert.Equal(new Size(1280, 1024), drawing.Size);

			Field<RadioButton>(form, "FullScreen").Checked = true;
			Assert.False(size.Enabled);
			Assert.Equal("FullScreenMode", AppSettings.GetValue("ScreenMode"));
		}

		[Fact]
		public void RegisterNeedsBothFieldsAndAWrongSerialIsRefused()
		{
			WelteTiaSettings form = Start();
			Button register = Field<Button>(form, "buttonRegister");
			// Register is enabled only when both the name and the serial are filled. A made-up
			// serial is refused with a message, nothing is stored, and the name stays editable.
			Assert.False(register.Enabled);
			Field<TextBox>(form, "textBoxName").Text = "Anna";
			Assert.False(register.Enabled);
			Field<TextBox>(form, "textBoxSerial").Text = "1-2-3";
			Assert.True(register.Enabled);
			Answer(DialogResult.OK);

			register.PerformClick();

			Assert.Contains("The name or the serial number is wrong.", Messages);
			Assert.Null(AppSettings.GetValue("Serial"));
			Assert.False(Field<TextBox>(form, "textBoxName").ReadOnly);
		}

		[Fact]
		public void RemoveEmptiesTheTickedFoldersOnly()
		{
			string user = AddPicture("User", "mine.png");
			// A stored coloured copy is made from the user's picture so that both folders hold a
			// file; ticking only the coloured box must empty only the stored folder.
			string stored = Path.Combine(Settings.StoredImagesFolder, "Default", "a.png");
			Directory.CreateDirectory(Path.GetDirectoryName(stored));
			File.Copy(user, stored);
			WelteTiaSettings form = Start();
			Button remove = Field<Button>(form, "Remove");
			CheckBox coloured = Field<CheckBox>(form, "RemoveColouredImages");
			Assert.False(remove.Enabled);
			coloured.Checked = true;
			Assert.True(remove.Enabled);
			Answer(DialogResult.Yes);

			remove.PerformClick();

			Assert.False(File.Exists(stored));
			Assert.True(Directory.Exists(Settings.StoredImagesFolder));
			Assert.True(File.Exists(user));
			// After the removal, the tick is cleared and the button is disabled again.
			Assert.False(coloured.Checked);
			Assert.False(remove.Enabled);
		}

		/// <summary>WelteTia.exe is looked for beside the program, here the test host, which lacks it.</summary>
		[Fact]
		public void StartingWelteTiaWhereItIsMissingShowsTheErrorWithThePath()
		{
			string directory = Environment.CurrentDirectory;
			// The current directory is moved to the temp folder and restored in finally so that
			// later tests are unaffected. The error must name the path beside StartupPath, and the
			// form must stay open.
			Environment.CurrentDirectory = Path.GetTempPath();
			try
			{
				WelteTiaSettings form = Start();
				Answer(DialogResult.OK);

				Field<Button>(form, "StartWelteTia").PerformClick();

				Assert.Contains(Messages, message => message.Contains(Path.Combine(Application.StartupPath, "WelteTia.exe")));
				Assert.False(form.IsDisposed);
			}
			finally
			{
				Environment.CurrentDirectory = directory;
			}
		}

		[Fact]
		public void CloseClosesTheWindow()
		{
			WelteTiaSettings form = Start();

			Field<Button>(form, "buttonClose").PerformClick();

			Assert.True(form.IsDisposed);
		}
	}
}
