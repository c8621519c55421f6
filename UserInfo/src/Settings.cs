/*
 * The folders both programs use. ImagesFolder is the Images folder beside the programs, gathered by
 * the drawing program (Default first, then the other category folders). The user's own pictures
 * and the stored coloured copies lie in the user's application data folder WelteTia, outside
 * ImagesFolder; each is created when asked for, so it can be gathered, filled and emptied.
 */
using System;
using System.IO;

namespace WelteTia
{
	public class Settings
	{
		public static string ImagesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");

		public static string UserImagesFolder
		{
			get { return DataFolder("User"); }
		}

		public static string StoredImagesFolder
		{
			get { return DataFolder("Stored"); }
		}

		private static string DataFolder(string name)
		{
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			return Directory.CreateDirectory(Path.Combine(appData, "WelteTia", name)).FullName;
		}
	}
}
