// Stand-in for the maker's WellatecGeneral library, which can't be had: only the members BriteRia calls.
namespace WellatecGeneral.FileFunctions
{
	using System.IO;

	public static class Folder
	{
		/// <summary>
		/// The bytes of all files under the folder, subfolders included.
		/// </summary>
		public static long GetFolderSize(string path)
		{
			long size = 0;
			foreach (FileInfo item in new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories))
			{
				size += item.Length;
			}
			return size;
		}
	}
}
