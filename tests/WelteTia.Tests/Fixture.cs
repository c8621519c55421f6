using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanbeTia.Configuration;
using Xunit;
using WelteTia;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelteTia.Tests
{
	/// <summary>
	/// Every test runs unregistered, with the user's application data and the Images folder in a
	/// new temporary folder, filled with three white pictures in Images/Default.
	/// </summary>
	public abstract class Fixture : IDisposable
	{
		protected readonly string Root = Path.Combine(Path.GetTempPath(), "WelteTiaTests", Guid.NewGuid().ToString("N"));
		protected readonly List<Form> Shown = new List<Form>();
		protected readonly List<string> Messages = new List<string>();
		private Timer answerer;

		protected Fixture()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
			// Both programs open their settings first, which makes the WelteTia data folder.
			new ApplicationSettings("WelteTia");
			Settings.ImagesFolder = Path.Combine(Root, "Images");
			AddPicture("Default", "a.png");
			AddPicture("Default", "b.png");
			AddPicture("Default", "c.png");
			SetField(typeof(ImageFileManager), "MessageAlreadyShow", true);
			PaletteManager.Instance().CurrentColour = PaletteManager.Instance().DefaultColour;
		}

		public void Dispose()
		{
			if (answerer != null) answerer.Stop();
			foreach (Form form in new List<Form>(AllOpenForms()))
				form.Dispose();
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("");
			try { Directory.Delete(Root, true); } catch (IOException) { }
		}

		private static IEnumerable<Form> AllOpenForms()
		{
			foreach (Form form in Application.OpenForms) yield return form;
		}

		protected ApplicationSettings AppSettings { get { return new ApplicationSettings("WelteTia"); } }

		/// <summary>
		/// Writes a white picture with a black frame; its name is a file under Images/folder,
		/// or under the user folder for "User".
		/// </summary>
		protected string AddPicture(string folder, string name)
		{
			string dir = folder == "User" ? Settings.UserImagesFolder : Path.Combine(Settings.ImagesFolder, folder);
			Directory.CreateDirectory(dir);
			using (Bitmap bitmap = new Bitmap(120, 160))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				graphics.DrawRectangle(new Pen(Color.Black, 3), 60, 2, 58, 156);
				bitmap.Save(Path.Combine(dir, name), ImageFormat.Png);
			}
			return Path.Combine(dir, name);
		}

		/// <summary>
		/// Answers every modal dialog that opens with the given result, keeping its form and
		/// the texts of its labels.
		/// </summary>
		protected void Answer(DialogResult result)
		{
			answerer = new Timer();
			answerer.Interval = 100;
			answerer.Tick += delegate
			{
				foreach (Form form in new List<Form>(AllOpenForms()))
				{
					if (!form.Modal || form.DialogResult == result) continue;
					Shown.Add(form);
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					if (text != null) Messages.Add((string)text.GetValue(form));
					if (!FillFileDialog(form)) form.DialogResult = result;
				}
			};
			answerer.Start();
		}

		/// <summary>The path typed into Mono's file dialog when it opens, which then opens it.</summary>
		protected string ChosenFile;

		private bool FillFileDialog(Control form)
		{
			ComboBox name = null;
			Button open = null;
			Stack<Control> controls = new Stack<Control>();
			controls.Push(form);
			while (controls.Count > 0)
			{
				Control control = controls.Pop();
				if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown) name = (ComboBox)control;
				if (control is Button && control.Text.Contains("Open")) open = (Button)control;
				foreach (Control child in control.Controls) controls.Push(child);
			}
			if (name == null || open == null || ChosenFile == null) return false;
			name.Text = ChosenFile;
			open.PerformClick();
			return true;
		}

		protected static object Call(object target, string method, params object[] args)
		{
			Type type = target.GetType();
			while (type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
				type = type.BaseType;
			return type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}

		protected static T Field<T>(object target, string name)
		{
			Type type = target.GetType();
			while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
				type = type.BaseType;
			return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		protected static void SetField(Type type, string name, object value)
		{
			type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
		}

		/// <summary>True when the image shows exactly the pixels of the named embedded art.</summary>
		protected static bool ShowsArt(Image image, string resourceName)
		{
			Bitmap shown = (Bitmap)image;
			Bitmap art = new Bitmap(Utility.LoadStream(resourceName));
			if (shown.Size != art.Size) return false;
			for (int y = 0; y < art.Height; y++)
				for (int x = 0; x < art.Width; x++)
					if (shown.GetPixel(x, y) != art.GetPixel(x, y)) return false;
			return true;
		}
	}
}
