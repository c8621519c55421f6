/*
 * One gallery picture: the name of the folder it was gathered from ("User" for the user's own
 * pictures) and its file name. The full path of the original and of its stored coloured copy are
 * worked out from Settings. Two entries for the same folder and file are equal, so a picture
 * restored from the settings is found in the gallery list. The current picture is saved to and
 * restored from the application settings.
 */
using System;
using System.IO;

using LanbeTia.Configuration;

namespace WelteTia
{
	public class ImageInfo
	{
		private string FolderName;
		private string FileName;

		public ImageInfo(string folderName, string fileName)
		{
			FolderName = folderName;
			FileName = Path.GetFileName(fileName);
		}

		public string GetFullFileName()
		{
			string folder = FolderName == "User"
				? Settings.UserImagesFolder
				: Path.Combine(Settings.ImagesFolder, FolderName);
			return Path.Combine(folder, FileName);
		}

		public string GetStoredFullFileName()
		{
			return Path.Combine(Settings.StoredImagesFolder, FolderName, FileName);
		}

		public void SaveTo(ApplicationSettings appSettings)
		{
			appSettings.SetValue("ImageFolder", FolderName);
			appSettings.SetValue("ImageFile", FileName);
		}

		/// <summary>
		/// Throws when no picture is saved or its file is gone.
		/// </summary>
		public static ImageInfo LoadFrom(ApplicationSettings appSettings)
		{
			string folderName = appSettings.GetValue("ImageFolder");
			string fileName = appSettings.GetValue("ImageFile");
			if (folderName == null || fileName == null)
			{
				throw new ApplicationException("No picture is saved.");
			}

			ImageInfo imageInfo = new ImageInfo(folderName, fileName);
			if (!File.Exists(imageInfo.GetFullFileName()))
			{
				throw new FileNotFoundException(imageInfo.GetFullFileName());
			}
			return imageInfo;
		}

		public override bool Equals(object obj)
		{
			ImageInfo other = obj as ImageInfo;
			return other != null && other.FolderName == FolderName && other.FileName == FileName;
		}

		public override int GetHashCode()
		{
			return (FolderName + "/" + FileName).GetHashCode();
		}

		public static bool operator ==(ImageInfo a, ImageInfo b)
		{
			return object.Equals(a, b);
		}

		public static bool operator !=(ImageInfo a, ImageInfo b)
		{
			return !object.Equals(a, b);
		}
	}
}
