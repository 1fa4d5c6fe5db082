using System;
using System.IO;
using System.Windows.Forms;

namespace BriteRia
{
	/// <summary>
	/// Two folder lists side by side. The buttons queue one entry for each selected item of the list
	/// that last had the focus; copy and move target the other list's folder.
	/// </summary>
	public partial class MainForm : Form
	{
		Queue MyQueue = new Queue();
		ListBox myLastFocusedListBox;

		public MainForm()
		{
			InitializeComponent();
			myLastFocusedListBox = leftListBox;
			OpenFolder(leftListBox, Environment.CurrentDirectory);
			OpenFolder(rightListBox, Environment.CurrentDirectory);
		}

		/// <summary>
		/// The list's folder is kept in its Tag. A folder that does not exist is reported, and the
		/// list stays as it was.
		/// </summary>
		private void OpenFolder(ListBox myListBox, string path)
		{
			DirectoryInfo myDirectoryInfo = new DirectoryInfo(path);
			if (!myDirectoryInfo.Exists)
			{
				MessageBox.Show("Folder " + path + " does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			myListBox.Tag = myDirectoryInfo.FullName;
			(myListBox == leftListBox ? leftPathTextBox : rightPathTextBox).Text = myDirectoryInfo.FullName;
			myListBox.Items.Clear();
			myListBox.Items.AddRange(myDirectoryInfo.GetDirectories());
			myListBox.Items.AddRange(myDirectoryInfo.GetFiles());
		}

		/// <summary>
		/// Called by the queue's thread when it is done, so it passes itself to the form's thread.
		/// </summary>
		public void RefreshLists()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(RefreshLists));
				return;
			}
			OpenFolder(leftListBox, (string)leftListBox.Tag);
			OpenFolder(rightListBox, (string)rightListBox.Tag);
		}

		private void AddToQueue(QueueEntry.QueueEntryType myEntryType)
		{
			ListBox myOtherListBox = myLastFocusedListBox == leftListBox ? rightListBox : leftListBox;
			foreach (FileSystemInfo item in myLastFocusedListBox.SelectedItems)
			{
				MyQueue.Add(new QueueEntry(myEntryType, item.FullName, (string)myOtherListBox.Tag + Path.DirectorySeparatorChar));
			}
			MyQueue.WorkQueue();
		}

		private void pathTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				OpenFolder(sender == leftPathTextBox ? leftListBox : rightListBox, ((TextBox)sender).Text);
			}
		}

		private void listBox_DoubleClick(object sender, EventArgs e)
		{
			ListBox myListBox = (ListBox)sender;
			if (myListBox.SelectedItem is DirectoryInfo)
			{
				OpenFolder(myListBox, ((DirectoryInfo)myListBox.SelectedItem).FullName);
			}
		}

		private void listBox_Enter(object sender, EventArgs e)
		{
			myLastFocusedListBox = (ListBox)sender;
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
			AddToQueue(QueueEntry.QueueEntryType.copy);
		}

		private void moveButton_Click(object sender, EventArgs e)
		{
			AddToQueue(QueueEntry.QueueEntryType.move);
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			AddToQueue(QueueEntry.QueueEntryType.delete);
		}

		private void permanentlyDeleteButton_Click(object sender, EventArgs e)
		{
			AddToQueue(QueueEntry.QueueEntryType.permanently_delete);
		}
	}
}
