/*
 * Builds one shared list of file-name patterns, one for every image format GDI+ can encode, and
 * hands it out as an enumerator. The first call to Instance creates the object, and its
 * constructor fills the list. Later calls return that same object, so the encoder list is read
 * only once.
 */
using System;
using System.Collections ;
using System.Windows.Forms ;
using System.Drawing.Imaging;

namespace WelteTia
{
	public class SupportedFormats
	{
		static SupportedFormats _instance;

		// Returns the single shared instance.
		public static SupportedFormats Instance()
		{
			if( _instance == null)
			{
				_instance = new SupportedFormats();
			}
			return _instance;
		}

		/// <summary>
		/// This contain the Formats (ArrayList of String objects) which the graphic object
		/// supports to load and save images.
		/// We must use ONLY FILE EXTENSIONS but NOT MIME TYPES
		/// Example: *.jpeg;*.jpg;*.jpe;*.jfif
		/// </summary>
		ArrayList SupportedFormatsList = new ArrayList();
			
		/// <summary>
		/// The only constructor
		/// </summary>
		private SupportedFormats()
		{
			PrepareSupportedFormatsList( SupportedFormatsList );
		}

		/// <summary>
		/// Fills the passed ArrayList with the formats which the Graphic object supports
		/// to save picture.
		/// </summary>
		/// <param name="FormatsList">ArrayList which will be filled</param>
		private void PrepareSupportedFormatsList(ArrayList FormatsList)
		{
			// Only encoders are queried, so the list holds formats that can be saved, not every
			// format that can be loaded.
			ImageCodecInfo[] imageinfo = ImageCodecInfo.GetImageEncoders();
			int numFormats = imageinfo.Length;
			
			// Extensions for each file type are given in pattern: (*.jpeg;*.jpg;*.jpe;*.jfif) 
			// so we need to split it to individual items
			string SplitChar = ";";
			char[] splitCharArray = SplitChar.ToCharArray();
			for( int i=0; i<numFormats; i++)
			{
				String[] extensions = null;
				// Now, split the ext String
				extensions = imageinfo[i].FilenameExtension.Split( splitCharArray );
				// All items from this extensions array go to SupportedFormatsList
				foreach(String item in extensions)
				{
					// Duplicates from different encoders are not removed.
					FormatsList.Add(item.ToLower());
				}
			}
		}

		/// <summary>
		/// Returns the enumerator for ArrayList of supported formats.
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetFormatsEnumerator()
		{
			// The list is only filled in the constructor, so enumerating it later is never
			// interrupted by a change.
			return SupportedFormatsList.GetEnumerator();
		}
	}
}
