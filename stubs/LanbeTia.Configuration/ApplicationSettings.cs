/*
 * Stand-in for the outside library LanbeTia.Configuration, which no package registry serves.
 * Written from its callers: named string values kept in a file "settings" in the folder
 * ApplicationData/<name>, which is created. Every SetValue writes the file at once and every
 * GetValue reads it again, so the settings program and the drawing program see each other's values.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LanbeTia.Configuration
{
	public class ApplicationSettings
	{
		private string fileName;

		public ApplicationSettings(string name)
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name);
			Directory.CreateDirectory(folder);
			fileName = Path.Combine(folder, "settings");
		}

		/// <summary>
		/// Returns the stored value, or null when none is stored under the key.
		/// </summary>
		public string GetValue(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? value : null;
		}

		public void SetValue(string key, string value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value;
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				foreach (KeyValuePair<string, string> pair in values)
				{
					writer.WriteLine(pair.Key + "=" + pair.Value);
				}
			}
		}

		public void Dispose()
		{
		}

		private Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (File.Exists(fileName))
			{
				foreach (string line in File.ReadAllLines(fileName))
				{
					int separator = line.IndexOf('=');
					if (separator > 0)
					{
						values[line.Substring(0, separator)] = line.Substring(separator + 1);
					}
				}
			}
			return values;
		}
	}
}
