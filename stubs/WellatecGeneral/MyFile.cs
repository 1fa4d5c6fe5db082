// Stand-in for the maker's WellatecGeneral library, which can't be had: only the members BriteRia calls.
namespace WellatecGeneral.FileFunctions
{
	using System;
	using System.IO;

	public static class MyFile
	{
		/// <summary>
		/// Moves a file or a folder into the user's bin, the desktop trash folder
		/// ($XDG_DATA_HOME/Trash, else ~/.local/share/Trash): the item goes into files/ under a name
		/// not yet taken there, and a name.trashinfo with its original path and deletion date into
		/// info/. A path that is neither file nor folder throws.
		/// </summary>
		public static void MoveToBin(string path)
		{
			string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
			if (!File.Exists(fullPath) && !Directory.Exists(fullPath))
			{
				throw new FileNotFoundException("No such file or folder: " + path, path);
			}

			string dataPath = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			if (string.IsNullOrEmpty(dataPath))
			{
				dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
			}
			string filesPath = Path.Combine(dataPath, "Trash", "files");
			string infoPath = Path.Combine(dataPath, "Trash", "info");
			Directory.CreateDirectory(filesPath);
			Directory.CreateDirectory(infoPath);

			string name = Path.GetFileName(fullPath);
			string binName = name;
			for (int i = 2; File.Exists(Path.Combine(filesPath, binName)) || Directory.Exists(Path.Combine(filesPath, binName)) || File.Exists(Path.Combine(infoPath, binName + ".trashinfo")); i++)
			{
				binName = name + "." + i;
			}

			File.WriteAllText(Path.Combine(infoPath, binName + ".trashinfo"), "[Trash Info]\nPath=" + Uri.EscapeUriString(fullPath) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
			if (File.Exists(fullPath))
			{
				File.Move(fullPath, Path.Combine(filesPath, binName));
			}
			else
			{
				Directory.Move(fullPath, Path.Combine(filesPath, binName));
			}
		}
	}
}
