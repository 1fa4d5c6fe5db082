using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BriteRia.Tests
{
	/// <summary>
	/// Each job runs as the program joins it: entries in a Queue, worked by its thread with the
	/// queue window open. One class, so the tests run one after the other.
	/// </summary>
	public class QueueTests : IDisposable
	{
		string MyFolder = Path.Combine(Path.GetTempPath(), "BriteRiaTests", Guid.NewGuid().ToString());

		public void Dispose()
		{
			Directory.Delete(MyFolder, true);
		}

		string NewFolder(string name)
		{
			return Directory.CreateDirectory(Path.Combine(MyFolder, name)).FullName;
		}

		static void WaitFor(Func<bool> done)
		{
			for (int i = 0; i < 1200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.True(done());
		}

		static T WaitForForm<T>(Func<T, bool> which = null) where T : Form
		{
			T form = null;
			WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(which ?? (any => true))) != null);
			return form;
		}

		/// <summary>
		/// Clicks a button of a form on the form's own thread, as a user would.
		/// </summary>
		static void Click(Form form, string buttonName)
		{
			form.Invoke(new MethodInvoker(((Button)form.Controls[buttonName]).PerformClick));
		}

		/// <summary>
		/// Raises a control's event, such as OnKeyDown, as the user's key or mouse would.
		/// </summary>
		static void Raise(Control control, string onEvent, EventArgs e)
		{
			control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		static Queue Start(params QueueEntry[] entries)
		{
			Queue queue = new Queue();
			foreach (QueueEntry item in entries)
			{
				queue.Add(item);
			}
			queue.WorkQueue();
			return queue;
		}

		static void WaitForQueue(Queue queue)
		{
			WaitFor(() => queue.Count == 0 && !Application.OpenForms.OfType<QueueForm>().Any());
		}

		static void Work(params QueueEntry[] entries)
		{
			WaitForQueue(Start(entries));
		}

		[Fact]
		public void MainForm_MovesTheFocusedListsSelectionIntoTheOtherListsFolder()
		{
			string left = NewFolder("left"), right = NewFolder("right");
			File.WriteAllText(Path.Combine(right, "a.txt"), "a");
			using (MainForm form = new MainForm())
			{
				form.Show();
				ListBox leftListBox = (ListBox)form.Controls["leftListBox"], rightListBox = (ListBox)form.Controls["rightListBox"];
				foreach (string name in new[] { "left", "right" })
				{
					TextBox pathTextBox = (TextBox)form.Controls[name + "PathTextBox"];
					pathTextBox.Text = Path.Combine(MyFolder, name);
					Raise(pathTextBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				}
				Assert.Empty(leftListBox.Items);

				Raise(rightListBox, "OnEnter", EventArgs.Empty);
				rightListBox.SelectedIndex = 0;
				((Button)form.Controls["moveButton"]).PerformClick();

				WaitFor(() => leftListBox.Items.Count == 1 && rightListBox.Items.Count == 0);
				Assert.Equal("a", File.ReadAllText(Path.Combine(left, "a.txt")));
			}
		}

		[Fact]
		public void Copy_Folder_CopiesItsTreeAndCountsAllItsBytes()
		{
			string from = NewFolder("from"), to = NewFolder("to");
			Directory.CreateDirectory(Path.Combine(from, "sub"));
			File.WriteAllBytes(Path.Combine(from, "big.bin"), Enumerable.Range(0, 300 * 1024).Select(i => (byte)i).ToArray());
			File.WriteAllText(Path.Combine(from, "sub", "small.txt"), "small");
			QueueEntry entry = new QueueEntry(QueueEntry.QueueEntryType.copy, from, to + Path.DirectorySeparatorChar);

			Work(entry);

			Assert.Equal(File.ReadAllBytes(Path.Combine(from, "big.bin")), File.ReadAllBytes(Path.Combine(to, "from", "big.bin")));
			Assert.Equal("small", File.ReadAllText(Path.Combine(to, "from", "sub", "small.txt")));
			Assert.Equal(entry.Size, entry.BytesCopied);
		}

		/// <summary>
		/// The folder's files are their own targets, so Yes writes a duplicate of each.
		/// </summary>
		[Fact]
		public void Copy_FolderIntoItsOwnFolder_WritesDuplicates()
		{
			string folder = NewFolder("folder");
			File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
			Queue queue = Start(new QueueEntry(QueueEntry.QueueEntryType.copy, folder, MyFolder + Path.DirectorySeparatorChar));

			Form question = WaitForForm<Form>(form => form.Text == "File exists");
			question.Invoke(new MethodInvoker(() => question.DialogResult = DialogResult.Yes));

			WaitForQueue(queue);
			Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "a.txt")));
			Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "copyOfa.txt")));
		}

		[Fact]
		public void Move_FileAndFolder_LeaveTheSourceForTheTarget()
		{
			string from = NewFolder("from"), to = NewFolder("to") + Path.DirectorySeparatorChar;
			File.WriteAllText(Path.Combine(from, "a.txt"), "a");
			string folder = NewFolder(Path.Combine("from", "folder"));
			File.WriteAllText(Path.Combine(folder, "b.txt"), "bb");
			QueueEntry folderEntry = new QueueEntry(QueueEntry.QueueEntryType.move, folder, to);

			Work(new QueueEntry(QueueEntry.QueueEntryType.move, Path.Combine(from, "a.txt"), to), folderEntry);

			Assert.Empty(Directory.GetFileSystemEntries(from));
			Assert.Equal("a", File.ReadAllText(to + "a.txt"));
			Assert.Equal("bb", File.ReadAllText(Path.Combine(to, "folder", "b.txt")));
			Assert.Equal(2, folderEntry.BytesCopied);
		}

		/// <summary>
		/// A file of the same name at the target is reported, and a file moved into its own folder
		/// stays.
		/// </summary>
		[Fact]
		public void Move_OntoAnExistingFileOrItself_LosesNoFile()
		{
			string from = NewFolder("from"), to = NewFolder("to") + Path.DirectorySeparatorChar;
			File.WriteAllText(Path.Combine(from, "a.txt"), "from");
			File.WriteAllText(to + "a.txt", "to");
			Queue queue = Start(new QueueEntry(QueueEntry.QueueEntryType.move, Path.Combine(from, "a.txt"), to),
				new QueueEntry(QueueEntry.QueueEntryType.move, to + "a.txt", to));

			Form errorBox = WaitForForm<Form>(form => form.Text == "Error");
			errorBox.Invoke(new MethodInvoker(errorBox.Close));

			WaitForQueue(queue);
			Assert.Equal("from", File.ReadAllText(Path.Combine(from, "a.txt")));
			Assert.Equal("to", File.ReadAllText(to + "a.txt"));
		}

		[Fact]
		public void Delete_MovesTheFolderIntoTheBinWithItsTrashInfo()
		{
			string bin = NewFolder("data");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", bin);
			string folder = NewFolder("folder");
			File.WriteAllText(Path.Combine(folder, "a.txt"), "a");

			Work(new QueueEntry(QueueEntry.QueueEntryType.delete, folder, null));

			Assert.False(Directory.Exists(folder));
			Assert.Equal("a", File.ReadAllText(Path.Combine(bin, "Trash", "files", "folder", "a.txt")));
			Assert.Contains("Path=" + folder + "\n", File.ReadAllText(Path.Combine(bin, "Trash", "info", "folder.trashinfo")));
		}

		[Fact]
		public void PermanentlyDelete_RemovesTheWholeTree()
		{
			string folder = NewFolder("folder");
			File.WriteAllText(Path.Combine(NewFolder(Path.Combine("folder", "sub")), "a.txt"), "a");
			File.WriteAllText(Path.Combine(folder, "b.txt"), "b");

			Work(new QueueEntry(QueueEntry.QueueEntryType.permanently_delete, folder, null));

			Assert.False(Directory.Exists(folder));
		}

		/// <summary>
		/// Empty entries have a Size of 0, the base of their percentage.
		/// </summary>
		[Fact]
		public void CopyAndMove_EmptyFileAndFolder_CompleteWithoutError()
		{
			string from = NewFolder("from"), to = NewFolder("to") + Path.DirectorySeparatorChar;
			File.WriteAllText(Path.Combine(from, "copied.txt"), "");
			File.WriteAllText(Path.Combine(from, "moved.txt"), "");
			NewFolder(Path.Combine("from", "folder"));

			Work(new QueueEntry(QueueEntry.QueueEntryType.copy, Path.Combine(from, "copied.txt"), to),
				new QueueEntry(QueueEntry.QueueEntryType.move, Path.Combine(from, "moved.txt"), to),
				new QueueEntry(QueueEntry.QueueEntryType.move, Path.Combine(from, "folder"), to));

			Assert.Equal(new[] { "copied.txt", "folder", "moved.txt" }, Directory.GetFileSystemEntries(to).Select(Path.GetFileName).OrderBy(name => name));
			Assert.Equal(new[] { "copied.txt" }, Directory.GetFileSystemEntries(from).Select(Path.GetFileName));
		}

		/// <summary>
		/// The copy of a large file, large.bin, that the test stops.
		/// </summary>
		QueueEntry LargeCopy()
		{
			string source = Path.Combine(NewFolder("from"), "large.bin");
			File.WriteAllBytes(source, new byte[40 * 1024 * 1024]);
			return new QueueEntry(QueueEntry.QueueEntryType.copy, source, NewFolder("to") + Path.DirectorySeparatorChar);
		}

		[Fact]
		public void QueueForm_PauseHoldsTheCopyAndCancelRemovesThePartlyWrittenTarget()
		{
			QueueEntry entry = LargeCopy();
			Queue queue = Start(entry);
			QueueForm queueForm = WaitForForm<QueueForm>();

			// The pause holds once the chunk being copied is written.
			Click(queueForm, "pauseButton");
			Thread.Sleep(500);
			long pausedAt = entry.BytesCopied;
			Thread.Sleep(500);
			Assert.Equal(pausedAt, entry.BytesCopied);
			Assert.True(pausedAt < entry.Size);

			Click(queueForm, "pauseButton");
			WaitFor(() => entry.BytesCopied > pausedAt);
			Click(queueForm, "cancelButton");

			WaitForQueue(queue);
			Assert.False(File.Exists(entry.ToPath + "large.bin"));
		}

		[Fact]
		public void ProgressForm_ShowsTheCopiedFileAndItsCancelEndsTheQueue()
		{
			QueueEntry entry = LargeCopy();
			Queue queue = Start(entry);
			ProgressForm progressForm = WaitForForm<ProgressForm>();

			WaitFor(() => progressForm.BytesSumCopied > 0);
			Assert.Equal(entry.FromPath, progressForm.FilePath.Replace("\n", ""));
			Click(progressForm, "cancelButton");

			WaitForQueue(queue);
			Assert.False(File.Exists(entry.ToPath + "large.bin"));
			Assert.True(entry.BytesCopied < entry.Size);
		}
	}
}
