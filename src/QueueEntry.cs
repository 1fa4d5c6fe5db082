namespace BriteRia
{
	using System.IO;
	using WellatecGeneral.FileFunctions;

	/// <summary>
	/// One job of the Queue. ToPath is the target folder and ends with a directory separator.
	/// Size holds all bytes of the entry, the base of its ProgressPercent.
	/// </summary>
	public class QueueEntry
	{
		public enum QueueEntryType
		{
			delete,
			permanently_delete,
			copy,
			move
		}

		public QueueEntryType EntryType { get; set; }
		public string FromPath { get; set; }
		public string ToPath { get; set; }
		public int ProgressPercent { get; set; }
		public long BytesCopied { get; set; }
		public long Size { get; set; }

		public QueueEntry(QueueEntryType entryType, string fromPath, string toPath)
		{
			EntryType = entryType;
			FromPath = fromPath;
			ToPath = toPath;
			FileInfo myFileInfo = new FileInfo(fromPath);
			if (myFileInfo.Exists)
			{
				Size = myFileInfo.Length;
			}
			else if (Directory.Exists(fromPath))
			{
				Size = Folder.GetFolderSize(fromPath);
			}
		}
	}
}
