/*
 * Keeps an ordered list of gallery pictures gathered from the Default folder, the other image
 * subfolders and the user folder, and tracks which picture is current. The list is null until
 * ReloadFiles runs, so GetFirstImageInfo must be called before any method that reads it. Stepping
 * wraps around at both ends, and the current picture is saved to the application settings so that
 * GetFirstImageInfo can restore it later. Coloured work goes to the picture's stored path as PNG;
 * when that file exists, loading prefers it over the original.
 */
using System;
using System.Resources;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using LanbeTia.Configuration;

namespace WelteTia
{
	public class ImageFileManager
	{
		//	Images has objects of ImageInfo type
		private ArrayList	Images;
		/// <summary>
		/// Set only through SetCurrentImage; the no-argument next and previous methods step from
		/// this picture.
		/// </summary>
		private ImageInfo	CurrentImage;
		private ApplicationSettings appSettings;
		private ResourceManager resourceManager;
		private bool IsRegistred;

		public ImageFileManager(ResourceManager ResMan, ApplicationSettings AppSet)
		{
			resourceManager = ResMan;
			appSettings = AppSet;

			string name = appSettings.GetValue ("Name");
			string serial = appSettings.GetValue ("Serial");

			// Decided once, from the Name and Serial settings; it controls the twenty-picture
			// limit and the reminder in ReloadFiles.
			IsRegistred = UserInfo.IsCorrect (name, serial);
		}

		protected void ReloadFiles()
		{
			Images = new ArrayList();

			try 
			{
				//	load all files from a directory hierarchy. 
				//	Images & Images/Default & Images/User.
				DirectoryInfo imageFolder = new DirectoryInfo (
					Settings.ImagesFolder);

				DirectoryInfo[] dirs = imageFolder.GetDirectories ();
				int limit	= dirs.GetLength (0);

				// Default takes slot 0, so the array has one more slot than there are subfolders.
				DirectoryInfo[] di = new DirectoryInfo[limit + 1];

				// ensure that 'default' is first element
				string defaultFolderName =
					Path.Combine (Settings.ImagesFolder, "Default");
				di[0] = new DirectoryInfo (defaultFolderName);

				int j = 1;
				
				for (int i = 0; i < limit; ++i)
				{
					// Default is skipped here because it already sits in slot 0, and a User folder
					// because the user folder comes last; j is not advanced for them, so the other
					// folders follow from slot 1.
					if (dirs[i].FullName != defaultFolderName && dirs[i].Name != "User")
					{
						di[j] = dirs[i];
					}
					else
					{
						--j;
					}
					++j;
				}

				// The next slot, the last one kept, is then set to the user folder, so user
				// pictures are gathered last.
				di[j] = new DirectoryInfo (
					Settings.UserImagesFolder);
				Array.Resize (ref di, j + 1);

				foreach (DirectoryInfo di1 in di)
				{
					ArrayList fi = new ArrayList ();

					IEnumerator enumerator
						= SupportedFormats.Instance().GetFormatsEnumerator();
					while (enumerator.MoveNext())
					{
						string format = (string)enumerator.Current;
						fi.AddRange (di1.GetFiles(format));
					}

					foreach (FileInfo fileInfo in fi)
					{
						ImageInfo imageInfo = 
							new ImageInfo (di1.Name, fileInfo.Name);
						Images.Add (imageInfo);
					}
				} // end foreach

				if (! IsRegistred)
				{
					int MaxImages = 20;
					// Gathering order puts Default pictures first, and only the first twenty are
					// kept. With 35 pictures, RemoveRange(20, 15) removes the last fifteen.
					if (this.Images.Count > MaxImages)
					{
						Images.RemoveRange (MaxImages, this.Images.Count - MaxImages);
					}
					if (! MessageAlreadyShow)
					{
						ReminderForm rf = new ReminderForm();
						rf.ShowDialog ();
					}
				}
			}
			catch (System.Exception)
			{
			}

			if (Images.Count == 0)
			{
				if (! MessageAlreadyShow)
				{
					MessageBox.Show ( Utility.LoadString("ImagesNotFound"));
				}
			}
			// The flag is static, so the reminder and the not-found box appear at most once per
			// process, even across instances and reloads.
			MessageAlreadyShow = true;
		}

		public void StoreImage (Image image)
		{
			FileStream fs = null;
			try
			{
				MemoryStream ms   = new MemoryStream ();
				// The image is encoded to PNG in memory first, so the file is created only after
				// encoding succeeds.
				image.Save(ms, ImageFormat.Png);

				byte [] buffer = ms.ToArray();

				string fileName = GetCurrentImage().GetStoredFullFileName();
				string folderName = Path.GetDirectoryName (fileName);
				if (! Directory.Exists (folderName))
					Directory.CreateDirectory (folderName);

				// FileMode.Create overwrites earlier saved work. A failure is shown to the user
				// after the stream is closed.
				fs = new FileStream (fileName, FileMode.Create);
				fs.Write(buffer, 0, buffer.GetLength(0));
				fs.Close ();
			}
			catch (System.Exception e)
			{
				if (fs != null)
					fs.Close ();
				MessageBox.Show (e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	
		public ImageInfo GetCurrentImage ()
		{
			return CurrentImage;
		}

		public void SetCurrentImage (ImageInfo imageInfo)
		{
			// With an empty gallery the selection is neither changed nor saved.
			if (Images.Count == 0)
				return;

			CurrentImage = imageInfo;
			CurrentImage.SaveTo (appSettings);
		}

		public ImageInfo GetNextFile ()
		{
			return GetNextFile (CurrentImage);
		}

		public ImageInfo GetNextFile (ImageInfo info)
		{
			if (Images.Count == 0)
				return null;

			for (int i = 0; i < Images.Count; ++i)
			{
				// Items are matched by folder and file name. When info is the last item or is not
				// in the list, the loop ends and the first item is returned. With three pictures,
				// index 2 leads to index 0.
				if (info == GetImageInfo (i))
				{	//	next element
					if (i + 1 != Images.Count)
						return GetImageInfo (i + 1);
				}
			}
			
			//	return first element
			return GetImageInfo(0);
		}

		public ImageInfo GetPreviousFile (ImageInfo info)
		{
			if (Images.Count == 0)
				return null;

			int imageCount = Images.Count;
			// The last item is the result when info is not found or is at index 0.
			ImageInfo imageInfo = GetImageInfo (imageCount - 1);
			for (int i = 0; i < imageCount; ++i)
			{
				if (info == GetImageInfo (i))
				{
					if (i == 0)
					{
						imageInfo = GetImageInfo (imageCount - 1);
						break;
					}
					imageInfo = GetImageInfo (i - 1);
					break;
				}
			}

			return imageInfo;
		}

		public ImageInfo GetPreviousFile ()
		{
			return GetPreviousFile (CurrentImage);
		}

		public ImageInfo GetFirstImageInfo ()
		{
			ReloadFiles ();

			try
			{
				// Restores the selection saved by SetCurrentImage. If that throws, the first
				// picture is used, which is null for an empty gallery.
				return ImageInfo.LoadFrom (appSettings);
			}
			catch (System.Exception)
			{
				return GetImageInfo(0);
			}
		}

		public void AddToUserGallery (string FileName)
		{
			ImageInfo imageInfo = new ImageInfo ("User", FileName);
			
			FileInfo fi = new FileInfo (FileName);

			string folderName = Settings.UserImagesFolder;
			if (! Directory.Exists (folderName))
				Directory.CreateDirectory (folderName);

			//	copy given file here
			fi.CopyTo (imageInfo.GetFullFileName(), true);
		}

		public void DeleteFromGallery (string FileName)
		{
			FileInfo fi = new FileInfo (FileName);
			fi.Delete();

			// Reloading keeps the deleted file out of the list.
			ReloadFiles();
		}

		public bool ShowAddImagesDlg ()
		{
			OpenFileDialog open      = new OpenFileDialog ();
			string filterStringDef   = string.Empty;
			string filterStringAll   = string.Empty;
			
			IEnumerator enumerator = SupportedFormats.Instance().GetFormatsEnumerator();
			while (enumerator.MoveNext())
			{
				string format = (string)enumerator.Current;
				filterStringDef += format;
				filterStringDef += "|";
				filterStringDef += format;
				filterStringDef += "|";
				filterStringAll += format;
				filterStringAll += ";";
			}

			// For the formats *.bmp and *.png, the filter becomes
			// AllImages|*.bmp;*.png|*.bmp|*.bmp|*.png|*.png.
			filterStringDef = filterStringDef.TrimEnd('|');
			filterStringAll = filterStringAll.TrimEnd(';');
			open.Filter = Utility.LoadString("AllImages")
				+ "|" + filterStringAll + "|" + filterStringDef;
			open.Title  = Utility.LoadString ("SelectImages");
			// FilterIndex is one-based, so 1 selects the combined entry.
			open.FilterIndex = 1;
			open.RestoreDirectory = true;

			open.Multiselect = true;
			DialogResult res = open.ShowDialog ();
			if (res == DialogResult.OK)
			{
				string [] filenames = open.FileNames;
				foreach (string fileName in filenames)
				{
					AddToUserGallery (fileName);
				}

				// All files are copied first, and then the gallery is reloaded once.
				ReloadFiles ();

				string message = Utility.LoadString ("FilesWasAdded");
				MessageBox.Show (message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return (res == DialogResult.OK);
		}

		public Image LoadImageFromFile (bool OpenOrigin, ImageInfo imageInfo)
		{
			return LoadImageFromFile (OpenOrigin, imageInfo, true);
		}

		public Image LoadImageFromFile (bool OpenOrigin, ImageInfo imageInfo,
			bool setCurrent)
		{
			if (Images.Count == 0)
			{
				return null;
			}
			
			Bitmap bitmap;
			if (! OpenOrigin)
			{
				//	load first from stored & then try from origin
				string storedFile = imageInfo.GetStoredFullFileName();
				// A stored coloured copy is preferred; without one, the original file is loaded.
				if (File.Exists (storedFile))
				{
					using (Image source = Utility.ImageFromFile( imageInfo.GetStoredFullFileName()))
						bitmap = new Bitmap (source);
				}
				else
				{
					using (Image source = Utility.ImageFromFile( imageInfo.GetFullFileName()))
						bitmap = new Bitmap (source);
				}
			}
			else
			{
				string fullFileName = imageInfo.GetFullFileName();
				using (Image source = Utility.ImageFromFile(fullFileName))
					bitmap = new Bitmap(source);
			}

			// Pixels of exactly this colour become transparent in the returned bitmap.
			bitmap.MakeTransparent (Color.FromArgb(0x00000001));

			if (setCurrent)
				SetCurrentImage (imageInfo);

			return bitmap;
		}

		protected ImageInfo GetImageInfo (int i)
		{
			if (Images.Count == 0)
			{
				return null;
			}

			// An index outside the list makes the ArrayList indexer throw
			// ArgumentOutOfRangeException.
			return (ImageInfo)Images[i];
		}

		public bool HaveImages ()
		{
			return (Images.Count != 0);
		}

		public bool IsLastImageRemain ()
		{
			return (Images.Count == 1);
		}

		private static bool MessageAlreadyShow = false;
	}
}
