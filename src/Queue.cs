/*
 * Runs a list of file operations on a background thread. WorkQueue starts a worker; the worker
 * repeatedly takes the first entry whose ProgressPercent is 0 and dispatches on EntryType to
 * move-to-bin, delete, copy or move, then sets it to 100. Copies and cross-root moves stream in
 * 128K chunks, adding to the entry's BytesCopied and recomputing ProgressPercent. The public
 * CancelTriggert and PauseTriggert flags are polled between files and chunks. When every entry
 * reaches 100 or cancel is set, the list is cleared, the queue form closed and each open MainForm
 * refreshed.
 */
namespace BriteRia
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.IO;
	using WellatecGeneral.FileFunctions;

	public class Queue : BindingList<QueueEntry>
	{
		/// <summary>
		/// Set by the worker when the progress dialog reports Canceled, and reset at the start of
		/// each worker run.
		/// </summary>
		public bool CancelTriggert = false;
		/// <summary>
		/// While set, and cancel is not, each loop sleeps in 100 ms steps and pumps messages.
		/// </summary>
		public bool PauseTriggert = false;
		QueueForm MyQueueForm;
		ProgressForm MyProgressForm;
		private Thread newThread = null;

		/// <summary>
		/// An empty list counts as finished, so a worker started on it exits at once.
		/// </summary>
		public bool AllQueuesFinished
		{
			get
			{
				foreach (QueueEntry item in this)
				{
					if (item.ProgressPercent != 100)
					{
						return false;
					}
				}
				return true;
			}
		}

		public Queue()
		{

		}

		/// <summary>
		/// Returns null when no entry is at exactly 0, so entries partway through are not picked
		/// again.
		/// </summary>
		private QueueEntry GetNextQueueEntry()
		{
			foreach (QueueEntry item in this)
			{
				if (item.ProgressPercent == 0)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// A new thread is started only if none has run yet or the last one has ended; entries
		/// added while a worker runs are picked up by that worker's loop.
		/// </summary>
		public void WorkQueue()
		{
			if (newThread == null)
			{
				StartThread();
			}else if (!newThread.IsAlive)
			{
				StartThread();
			}
		}

		private void StartThread()
		{
			newThread = new Thread(this.WorkQueue2);
			newThread.Start();
		}
		private void WorkQueue2()
		{
			CancelTriggert = false;
			PauseTriggert = false;

			if (MyQueueForm == null)
			{
				MyQueueForm = new QueueForm(this);
			}

			// A hidden or closed form is replaced with a new one created and shown on this worker
			// thread.
			if (!MyQueueForm.Visible)
			{
				MyQueueForm = new QueueForm(this);
				MyQueueForm.Show();
			}
				

			while (!AllQueuesFinished && !CancelTriggert)
			{
				QueueEntry myQueueItem = GetNextQueueEntry();
				if (myQueueItem != null)
				{
					switch (myQueueItem.EntryType)
					{
						// Each branch marks its entry 100 whatever the operation returned or
						// whether it was cancelled.
						case QueueEntry.QueueEntryType.delete:
							TryMoveToBin(myQueueItem.FromPath);
							myQueueItem.ProgressPercent = 100;
							MyQueueForm.RefreshGrid();
							break;
						case QueueEntry.QueueEntryType.permanently_delete:
							TryDelete(myQueueItem.FromPath);
							myQueueItem.ProgressPercent = 100;
							MyQueueForm.RefreshGrid();
							break;
						case QueueEntry.QueueEntryType.copy:
							// A new progress dialog is made for each copy entry, with SumSize set
							// to the entry's total so the overall bar spans the whole entry.
							MyProgressForm = new ProgressForm();
							MyProgressForm.SumSize = myQueueItem.Size;
							MyProgressForm.Show();
							TryCopy(myQueueItem);
							MyProgressForm.Close();
							myQueueItem.ProgressPercent = 100;
							MyQueueForm.RefreshGrid();
							break;
						case QueueEntry.QueueEntryType.move:
							TryMove(myQueueItem.FromPath, myQueueItem.ToPath,myQueueItem);
							myQueueItem.ProgressPercent = 100;
							MyQueueForm.RefreshGrid();
							break;
						default:
							break;
					}
					
				}
				
			}
			// Clears the inner list directly, which bypasses BindingList's ClearItems and so
			// raises no ListChanged notification.
			this.Items.Clear();
			MyQueueForm.Close();
			// Refreshes every open MainForm so its lists show the results of the operations.
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType() == new MainForm().GetType())
				{
					MainForm myForm = (MainForm)form;
					myForm.RefreshLists();
				}
			}
		}

		/// <summary>
		/// Handles a file path or a directory path; if neither exists nothing happens. Exceptions
		/// are shown and swallowed, so the caller still marks the entry done.
		/// </summary>
		private void TryCopy(QueueEntry myQueueItem)
		{
			try
			{
				FileInfo myFileInfo = new FileInfo(myQueueItem.FromPath);
				if (myFileInfo.Exists)
				{
					CopyFile(myQueueItem.FromPath, myQueueItem.ToPath,myQueueItem);
				}
				else
				{
					DirectoryInfo myDirectoryInfo = new DirectoryInfo(myQueueItem.FromPath);
					if (myDirectoryInfo.Exists)
					{
						CopyFolder(myQueueItem.FromPath, myQueueItem.ToPath,myQueueItem);
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Error copying: " + myQueueItem.FromPath + "\nto:" + myQueueItem.ToPath + "\n Error:" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Creates toPath\Name, copies its files into it and recurses into subfolders. The trailing
		/// backslash is needed because CopyFile appends the file name to toPath. Cancel after a
		/// file returns; after a subfolder it breaks out.
		/// </summary>
		private void CopyFolder(string fromPath, string toPath, QueueEntry myQueueEntry)
		{
			DirectoryInfo myDirectoryInfo = new DirectoryInfo(fromPath);
			Directory.CreateDirectory(toPath + @"\" + myDirectoryInfo.Name);
			foreach (FileInfo item in myDirectoryInfo.GetFiles())
			{
				CopyFile(item.FullName, toPath + @"\" + myDirectoryInfo.Name + @"\",myQueueEntry);
				while (PauseTriggert && !CancelTriggert)
				{
					Thread.Sleep(100);
					Application.DoEvents();
				}
				if (CancelTriggert == true)
				{
					return;
				}
			}
			foreach (DirectoryInfo item in myDirectoryInfo.GetDirectories())
			{
				CopyFolder(item.FullName, toPath + @"\" + myDirectoryInfo.Name + @"\",myQueueEntry);
				while (PauseTriggert && !CancelTriggert)
				{
					Thread.Sleep(100);
					Application.DoEvents();
				}
				if (CancelTriggert == true)
				{
					break;
				}
			}
		}
		/// <summary>
		/// toPath is a directory prefix ending in a separator; the target is toPath plus the file
		/// name, so C:\a\x.txt with D:\b\ becomes D:\b\x.txt.
		/// </summary>
		private void CopyFile(string fromPath, string toPath, QueueEntry myQueueEntry)
		{
			FileInfo myFileInfo = new FileInfo(fromPath);
			if (myFileInfo.Exists)
			{
				// Reset to 0 here; the chunk loop recomputes it from the entry's cumulative
				// BytesCopied.
				myQueueEntry.ProgressPercent = 0;
				MyProgressForm.FilePath = fromPath;
				Application.DoEvents();
				FileStream sourceStream = myFileInfo.OpenRead();
				// Starts as the source stream only so the variable is assigned; each branch below
				// replaces it.
				FileStream destinationStream = sourceStream;

				try
				{
					// Copying a file onto itself offers a duplicate: Yes writes to toPath plus
					// "copyOf" plus the name, e.g. C:\a\copyOfx.txt.
					if (fromPath == new FileInfo(toPath + myFileInfo.Name).FullName)
					{
						if (MessageBox.Show(string.Format("File {0} already exits, do you want to make a duplicate?",toPath + myFileInfo.Name), "File exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							sourceStream.Close();
							return;
						}
						toPath += "copyOf";
						destinationStream = new FileStream(toPath + myFileInfo.Name, FileMode.Create);
				
					
					}else if (System.IO.File.Exists(toPath + myFileInfo.Name))
					{
						if (MessageBox.Show(string.Format("File {0} already exits, overwrite?",toPath + myFileInfo.Name), "File exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							sourceStream.Close();
							return;
						}
						// FileMode.Create truncates the existing file before writing.
						destinationStream = new FileStream(toPath + myFileInfo.Name, FileMode.Create);
					}
					else
					{
						// CreateNew throws if a file appears at the target between the check and
						// the open.
						destinationStream = new FileStream(toPath + myFileInfo.Name, FileMode.CreateNew);
					}
				}
				catch (Exception e)
				{
					// The source is closed before rethrowing, so TryCopy shows the message.
					sourceStream.Close();
					throw;
				}

				int countToRead = 32*1024*4; //128K;
				byte[] readBytes = new byte[1];

				// The buffer is the smaller of 128K and the file length; a zero-length file gets
				// an empty buffer and one pass that reads nothing.
				if (countToRead > sourceStream.Length)
				{
					readBytes = new byte[sourceStream.Length];
					countToRead = Convert.ToInt32(sourceStream.Length);
				}
				else
				{
					readBytes = new byte[countToRead];
				}
				
				long copiedBytes = 0;

				do
				{
					try
					{
						// Read can return fewer bytes than asked, so countToRead is overwritten
						// with the actual count for the write and the totals.
						countToRead = sourceStream.Read(readBytes, 0, countToRead);
						destinationStream.Write(readBytes, 0, countToRead);
					}
					catch (Exception e)
					{
						sourceStream.Close();
						destinationStream.Close();
						throw;
					}
				

					copiedBytes = copiedBytes + countToRead;
					myQueueEntry.BytesCopied += countToRead;
					// Passes this file's length, the bytes copied of it, and the entry's
					// cumulative bytes for the overall bar.
					MyProgressForm.UpdateProgress(sourceStream.Length, copiedBytes, myQueueEntry.BytesCopied);
					if (MyProgressForm.Canceled)
					{
						CancelTriggert = true;
					}

					int formerProgress = myQueueEntry.ProgressPercent;
					// Percent is BytesCopied over one hundredth of Size: 512000 of 2048000 gives
					// 25. A zero-size entry counts as 100.
					myQueueEntry.ProgressPercent = myQueueEntry.Size == 0 ? 100 : Convert.ToInt32(myQueueEntry.BytesCopied / (myQueueEntry.Size / 100.0m));
					if (formerProgress != myQueueEntry.ProgressPercent)
					{
						MyQueueForm.Refresh();
					}

					Application.DoEvents();

					// Trims the next request to what remains. With a 300K file, after 256K the
					// request becomes 44K; after that read the sum passes the length and it
					// becomes 0, which ends the loop.
					if (copiedBytes + countToRead > sourceStream.Length)
					{
						countToRead = Convert.ToInt32(sourceStream.Length - copiedBytes);
					}

					while (PauseTriggert && !CancelTriggert)
					{
						Thread.Sleep(100);
						Application.DoEvents();
					}

				} while (countToRead > 0 && !CancelTriggert);
				sourceStream.Close();
				destinationStream.Close();

				// Removes the partly written target; toPath already includes the "copyOf" prefix
				// if the duplicate branch ran.
				if (CancelTriggert == true)
				{
					System.IO.File.Delete(toPath + myFileInfo.Name);
				}
			}
		}
		/// <summary>
		/// On failure asks Abort, Retry or Ignore: Retry recurses, Ignore reports success and Abort
		/// failure. The worker ignores the result.
		/// </summary>
		private bool TryMoveToBin(string path)
		{
			try
			{
				MyFile.MoveToBin(path);
				return true;
			}
			catch (Exception e)
			{
				switch (MessageBox.Show("Error at moving: " + path + "to bin\nError: " + e.Message, "Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error))
				{
					case DialogResult.Abort:
						return false;
					case DialogResult.Retry:
						return TryMoveToBin(path);
					case DialogResult.Ignore:
						return true;
					default:
						break;
				}
			}
			return false;
		}
		/// <summary>
		/// Files have read-only cleared and are deleted; a directory has its files and then
		/// subfolders deleted recursively before the directory itself. A child returning false or a
		/// cancel stops the walk. Errors prompt Abort, Retry or Ignore, where Ignore returns true
		/// so the parent carries on.
		/// </summary>
		private bool TryDelete(string path)
		{
			try
			{
				FileInfo myFileInfo = new FileInfo(path);
				if (myFileInfo.Exists)
				{
					myFileInfo.IsReadOnly = false;
					myFileInfo.Delete();
				}
				DirectoryInfo myDirectoryInfo = new DirectoryInfo(path);
				if (myDirectoryInfo.Exists)
				{
					foreach (FileInfo item in myDirectoryInfo.GetFiles())
					{
						if (TryDelete(item.FullName))
						{
							while (PauseTriggert && !CancelTriggert)
							{
								Thread.Sleep(100);
								Application.DoEvents();
							}
							if (CancelTriggert == true)
							{
								return false;
							}
						}
						else
						{
							return false;
						}
					}
					foreach (DirectoryInfo item in myDirectoryInfo.GetDirectories())
					{
						if (TryDelete(item.FullName))
						{
							while (PauseTriggert && !CancelTriggert)
							{
								Thread.Sleep(100);
								Application.DoEvents();
							}
							if (CancelTriggert == true)
							{
								return false;
							}
						}
						else
						{
							return false;
						}
					}
					myDirectoryInfo.Delete();
				}
				return true;
			}
			catch (Exception e)
			{
				switch (MessageBox.Show("Error deleting: " + path + "\nError: " + e.Message, "Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error))
				{
					case DialogResult.Abort:
						return false;
					case DialogResult.Retry:
						return TryDelete(path);
					case DialogResult.Ignore:
						return true;
					default:
						break;
				}
			}
			return false;
		}
		/// <summary>
		/// For a file, the source is deleted only after MoveFile succeeds. For a folder,
		/// Directory.Delete removes whatever source tree MoveFolder left; after a same-root
		/// Directory.Move nothing remains, so the check finds no directory.
		/// </summary>
		private void TryMove(string fromPath, string toPath,QueueEntry myQueueEntry)
		{
			FileInfo myFileInfo = new FileInfo(fromPath);
			if (myFileInfo.Exists)
			{
				if (MoveFile(fromPath, toPath, myQueueEntry))
				{
					while (PauseTriggert && !CancelTriggert)
					{
						Thread.Sleep(100);
						Application.DoEvents();
					}
					if (CancelTriggert)
					{
						return;
					}

					// A file moved onto itself is its own target and stays.
					if (System.IO.File.Exists(fromPath) && fromPath != toPath + myFileInfo.Name)
					{
						// Read-only is cleared first because File.Delete throws on a read-only
						// file.
						myFileInfo.IsReadOnly = false;
						System.IO.File.Delete(fromPath);
					}
				}
			}
			else
			{
				DirectoryInfo myDirectoryInfo = new DirectoryInfo(fromPath);
				if (myDirectoryInfo.Exists)
				{
					if (MoveFolder(fromPath, toPath, myQueueEntry))
					{
						while (PauseTriggert && !CancelTriggert)
						{
							Thread.Sleep(100);
							Application.DoEvents();
						}
						if (CancelTriggert)
						{
							return;
						}
						if (Directory.Exists(fromPath))
						{
							try
							{
								Directory.Delete(fromPath, true);
							}
							catch (Exception e)
							{
								MessageBox.Show("Error moving: " + fromPath + "\nto: " + toPath + "\nError: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Across roots the tree is rebuilt under toPath\Name by moving files one by one; on the
		/// same root one Directory.Move is used. That join adds no separator, while the cross-root
		/// branch inserts one.
		/// </summary>
		private bool MoveFolder(string fromPath, string toPath, QueueEntry myQueueEntry)
		{

			if(new DirectoryInfo(fromPath).Root.ToString() != new DirectoryInfo(toPath).Root.ToString())
            {
				DirectoryInfo myDirectoryInfo = new DirectoryInfo(fromPath);
				Directory.CreateDirectory(toPath + @"\" + myDirectoryInfo.Name);
				foreach (FileInfo item in myDirectoryInfo.GetFiles())
				{
					if (!MoveFile(item.FullName, toPath + @"\" + myDirectoryInfo.Name + @"\", myQueueEntry))
					{
						return false;
					}
				}
				foreach (DirectoryInfo item in myDirectoryInfo.GetDirectories())
				{
					if (!MoveFolder(item.FullName, toPath + @"\" + myDirectoryInfo.Name + @"\", myQueueEntry))
					{
						return false;
					}
				}
			}
            else
            {
				try
				{
					Directory.Move(fromPath, toPath + new DirectoryInfo(fromPath).Name);

					// A same-root move is credited with the moved folder's measured size, then the
					// percent is recomputed as in the chunk loop.
					myQueueEntry.BytesCopied += Folder.GetFolderSize(toPath + new DirectoryInfo(fromPath).Name);

					myQueueEntry.ProgressPercent = myQueueEntry.Size == 0 ? 100 : Convert.ToInt32(myQueueEntry.BytesCopied / (myQueueEntry.Size / 100.0m));

					MyQueueForm.Refresh();

				}
				catch (Exception e)
				{
					MessageBox.Show("Error moving: " + fromPath + "\nto: " + toPath + "\nError: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

			}
			return true;
		}

		/// <summary>
		/// Across roots the file is stream-copied and the source is left for TryMove to delete; on
		/// the same root File.Move is used and credited with the moved length. Returns false on
		/// error, on declining to overwrite, or on cancel.
		/// </summary>
		private bool MoveFile(string fromPath, string toPath, QueueEntry myQueueEntry)
		{
			FileInfo myFileInfo = new FileInfo(fromPath);
			if (myFileInfo.Exists)
			{
				if (new FileInfo(fromPath).Directory.Root.ToString() != new DirectoryInfo(toPath).Root.ToString())
				{
					FileStream sourceStream = myFileInfo.OpenRead();
					FileStream destinationStream = sourceStream;

					try
					{
						// Plain string comparison here, unlike CopyFile, which compares against a
						// FullName.
						if (fromPath == toPath + myFileInfo.Name)
						{
							if (MessageBox.Show(string.Format("File {0} already exits, do you want to make a duplicate?", toPath + myFileInfo.Name), "File exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
							{
								sourceStream.Close();
								// Declining the duplicate returns true, and TryMove then keeps the
								// source because it equals the target.
								return true;
							}
							toPath += "copyOf";
							destinationStream = new FileStream(toPath + myFileInfo.Name, FileMode.Create);


						}
						else if (System.IO.File.Exists(toPath + myFileInfo.Name))
						{
							if (MessageBox.Show(string.Format("File {0} already exits, overwrite?", toPath + myFileInfo.Name), "File exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
							{
								sourceStream.Close();
								// Declining keeps the source, so TryMove must not delete it.
								return false;
							}
							destinationStream = new FileStream(toPath + myFileInfo.Name, FileMode.Create);
						}
						else
						{
							destinationStream = new FileStream(toPath + myFileInfo.Name, FileMode.CreateNew);
						}
					}
					catch (Exception e)
					{
						sourceStream.Close();

						MessageBox.Show("Error moving: " + fromPath + "\nto: " + toPath + "\nError: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					int countToRead = 32 * 1024 * 4; //128K;
					byte[] readBytes = new byte[1];

					if (countToRead > sourceStream.Length)
					{
						readBytes = new byte[sourceStream.Length];
						countToRead = Convert.ToInt32(sourceStream.Length);
					}
					else
					{
						readBytes = new byte[countToRead];
					}

					long copiedBytes = 0;

					do
					{
						try
						{
							countToRead = sourceStream.Read(readBytes, 0, countToRead);
							destinationStream.Write(readBytes, 0, countToRead);
						}
						catch (Exception e)
						{
							sourceStream.Close();
							destinationStream.Close();

							MessageBox.Show("Error moving: " + fromPath + "\nto: " + toPath + "\nError: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}

						copiedBytes = copiedBytes + countToRead;
						myQueueEntry.BytesCopied += countToRead;

						int formerProgress = myQueueEntry.ProgressPercent;
						myQueueEntry.ProgressPercent = myQueueEntry.Size == 0 ? 100 : Convert.ToInt32(myQueueEntry.BytesCopied / (myQueueEntry.Size / 100.0m));
						
						Application.DoEvents();

                        if (formerProgress != myQueueEntry.ProgressPercent)
                        {
							MyQueueForm.Refresh();
						}
						
						// Same trimming of the final request as in CopyFile.
						if (copiedBytes + countToRead > sourceStream.Length)
						{
							countToRead = Convert.ToInt32(sourceStream.Length - copiedBytes);
						}
					
					} while (countToRead > 0 && !CancelTriggert);

					sourceStream.Close();
					destinationStream.Close();
				}
                else
                {
					try
					{
						System.IO.File.Move(fromPath, toPath + myFileInfo.Name);
					}
					catch (Exception e)
					{
						MessageBox.Show("Error moving: " + fromPath + "\nto: " + toPath + "\nError: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					myQueueEntry.BytesCopied += new FileInfo(toPath + myFileInfo.Name).Length;

					myQueueEntry.ProgressPercent = myQueueEntry.Size == 0 ? 100 : Convert.ToInt32(myQueueEntry.BytesCopied / (myQueueEntry.Size / 100.0m));
					MyQueueForm.Refresh();
				}



				// On cancel the file at the target path is deleted and false is returned, so
				// TryMove does not delete fromPath.
				if (CancelTriggert == true)
				{
					System.IO.File.Delete(toPath + myFileInfo.Name);
					return false;
				}
			}
			return true;
		}
	}
}
