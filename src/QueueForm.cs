using System;
using System.Windows.Forms;

namespace BriteRia
{
	/// <summary>
	/// The queue's window: a grid bound to the Queue, and the buttons that pause and cancel it.
	/// </summary>
	public partial class QueueForm : Form
	{
		Queue MyQueue;

		public QueueForm(Queue myQueue)
		{
			InitializeComponent();
			MyQueue = myQueue;
			queueDataGridView.DataSource = MyQueue;
		}

		public void RefreshGrid()
		{
			MyQueue.ResetBindings();
		}

		private void pauseButton_Click(object sender, EventArgs e)
		{
			MyQueue.PauseTriggert = !MyQueue.PauseTriggert;
			pauseButton.Text = MyQueue.PauseTriggert ? "resume" : "pause";
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			MyQueue.CancelTriggert = true;
		}
	}
}
