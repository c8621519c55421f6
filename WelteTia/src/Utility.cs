/*
 * Static helpers that read the program's embedded resources, whose bytes are stored XOR-scrambled,
 * and turn them into cursors. They also read images from files and look up localised strings.
 * LoadStream unscrambles a manifest resource once into a MemoryStream and caches it by name, so
 * later calls get the same stream object. The native cursor loader reads only files, so
 * CreateCursor copies such a stream to a temporary file under the application data folder. It
 * builds the Cursor from that file and caches it by name. Both caches are shared static
 * Hashtables.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;

namespace WelteTia
{
	/// <summary>
	/// Utility, extends system of capabilities...
	/// </summary>
	public class Utility
	{
		protected static Hashtable LoadedStreams = new Hashtable();
		protected static Hashtable LoadedCursors = new Hashtable();

		private Utility()
		{
		}

		public static void DrawControl(Control control, Stream stream)
		{
			Bitmap bitmap = new Bitmap(stream);
			BitmapRegion.BitmapRegion.CreateControlRegion(control,bitmap);
		}
		

		[DllImport("user32.dll",
			 EntryPoint="LoadCursorFromFileW",
			 CharSet=CharSet.Unicode)]   
		private static extern IntPtr LoadCursorFromFile(string str);

		public static System.Windows.Forms.Cursor CreateCursor( string fileName )
		{
			if( Utility.LoadedCursors.Contains( fileName ) )
				return (Cursor)Utility.LoadedCursors[fileName];


			Stream streamCursor = Utility.LoadStream("WelteTia.Graphic.Cursors." 
				+ fileName );

			string tempfileName  = Path.Combine( Environment.GetFolderPath( 
				Environment.SpecialFolder.ApplicationData ), 
				"WelteTia", fileName ); 
			
			FileStream fs		= new FileStream(tempfileName,FileMode.Create);			
			BinaryWriter w		= new BinaryWriter(fs);

			BinaryReader sr		= new BinaryReader(streamCursor);
			// Process leaves the cached stream positioned at its end, so it is rewound before the
			// copy.
			sr.BaseStream.Seek(0, SeekOrigin.Begin);

			for(int i=0;i<streamCursor.Length;i++)
			{
				byte Buff			= sr.ReadByte();
				w.Write(Buff);				
			}

			w.Close();
			fs.Close();
			
			Cursor cur = CreateCursorImpl(tempfileName);
			Utility.LoadedCursors.Add(fileName ,cur );
			// The temporary file is only needed while the native call reads it, so it is deleted
			// once the cursor has been created.
			File.Delete(tempfileName);
			
			return cur;
		}

		protected static System.Windows.Forms.Cursor CreateCursorImpl(string fileName)
		{
			IntPtr h;
			Cursor cr=null;
			try
			{
				// A zero handle means Windows could not load the file. It is turned into an
				// exception so it goes through the same message box, and null is returned.
				h = LoadCursorFromFile(fileName);    
				if (!System.IntPtr.Zero.Equals(h))
				{
					cr = new Cursor(h);                     
				}
				else
				{
					throw new ApplicationException();
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.ToString());
			}
    
			return cr;    
		}

		public static System.IO.Stream LoadStream( string resourceName )
		{
			if( Utility.LoadedStreams.Contains( resourceName ) )
				return (Stream)Utility.LoadedStreams[resourceName];

			Assembly assembly=Assembly.GetExecutingAssembly();
			Stream sr = assembly.GetManifestResourceStream( resourceName );
			Stream sw = new MemoryStream((int)sr.Length);

			Process( sr, sw );
	
			Utility.LoadedStreams.Add( resourceName , sw );
			return sw;
		}


		public static bool Process( Stream fsr, Stream fsw )
		{
			try
			{
				long length;
				byte Buff;

				BinaryReader sr		= new BinaryReader(fsr);
				BinaryWriter sw		= new BinaryWriter(fsw);

				// For a 1000-byte resource the key is 1000 % 255 = 235, and every byte is XORed
				// with it. XOR with the same key undoes itself, so running Process again restores
				// the input.
				length	= fsr.Length % 255;

				for(int i=0;i<fsr.Length;i++)
				{
					Buff			= sr.ReadByte();
					sw.Write((byte)((long)Buff^length));
				}

				// Closing the reader also closes fsr. The writer is left open so the caller can
				// still use fsw.
				sr.Close();
			}
			catch(Exception)
			{
				return false;
			}
			return true;

		}


		/// <summary>
		/// ResourceManager.GetString picks the current UI culture and returns null for a name it
		/// cannot find.
		/// </summary>
		static ResourceManager LocRM = new ResourceManager("WelteTia.Strings", Assembly.GetExecutingAssembly());

		public static string LoadString(string strName)
		{
			return LocRM.GetString(strName);
		}

		public static Image ImageFromFile(string fileName)
		{
			// The whole file is read into memory and closed before decoding, so the returned image
			// does not keep the file open.
			FileInfo fi = new FileInfo(fileName);		
			int nLen	= (int)fi.Length;

			FileStream fs		= new FileStream(fileName,FileMode.Open,FileAccess.Read);
			BinaryReader sr		= new BinaryReader(fs);
			sr.BaseStream.Seek(0, SeekOrigin.Begin);
			
			byte[] Buff			= sr.ReadBytes(nLen);
			MemoryStream sm		= new MemoryStream(Buff);
			
			sr.Close();

			return System.Drawing.Image.FromStream(sm);
		}


	}
}//	namespace
