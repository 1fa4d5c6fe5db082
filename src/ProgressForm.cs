/*
 * Shows per-file and overall copy progress, with throughput and timing. The caller sets SumSize
 * before Show, the Load handler records the start time, and the caller then calls UpdateProgress
 * after each chunk and polls Canceled.
 */
using System;
using System.Windows.Forms;

namespace BriteRia
{
	public partial class ProgressForm : Form
	{
		public bool Canceled { get; set; }

		public long FileSize { get; set; }
		public long BytesFileCopied { get; set; }
		public long BytesSumCopied { get; set; }
		public long SumSize { get; set; }
		public DateTime StartedDialogAt { get; set; }

		public string FilePath 
		{
			get { return fileLabel.Text; }
			set 
			{
				// Inserts one line break after the 50th character: a 70-character path becomes 50
				// characters, a newline and the last 20. The getter returns the label text
				// including that break.
				if (value.Length > 50)
                {
					fileLabel.Text = value.Substring(0, 50) + "\n" + value.Substring(50);
                }
                else
                {
					fileLabel.Text = value;
                }
			}
		}
		public ProgressForm()
		{
			InitializeComponent();
			Canceled = false;
		}

		public void UpdateProgress(long fileSize,long bytesFileCopied,long bytesSumCopied)
		{
			FileSize = fileSize;
			BytesFileCopied = bytesFileCopied;
			BytesSumCopied = bytesSumCopied;


			// Nothing is updated while FileSize is zero, so an empty file leaves the bars and
			// label as they were.
			if (FileSize > 0)
			{
				// Percent is bytes times 100 over size in decimal, capped at 100; 300 of 1200
				// bytes gives 25.
				if (Convert.ToInt32(BytesFileCopied * (100.0m / FileSize)) > 100)
				{
					fileProgressBar.Value = 100;
				}
				else
				{
					fileProgressBar.Value = Convert.ToInt32(BytesFileCopied * (100.0m / FileSize));
				}

				if (Convert.ToInt32(BytesSumCopied * (100.0m / SumSize)) > 100)
				{
					progressProgressBar.Value = 100;
				}
				else
				{
					progressProgressBar.Value = Convert.ToInt32(BytesSumCopied * (100.0m / SumSize));
				}

				

				// Elapsed time is held as a DateTime built from the tick difference so it can be
				// formatted as HH:mm:ss.
				DateTime timeElapsed = new DateTime(DateTime.Now.Ticks - StartedDialogAt.Ticks);

				if (Convert.ToInt32(BytesSumCopied * (100.0m / SumSize))>0)
				{
					// Total time is extrapolated as elapsed times 100 over the overall percent: 30
					// s at 25% gives 120 s. The check above keeps the divisor above zero.
					DateTime estimatedTime = new DateTime((timeElapsed.Ticks * 100) / Convert.ToInt32(BytesSumCopied * (100.0m / SumSize)));

					// MB/s is bytes divided by 1048576 over elapsed seconds, rounded to two
					// places.
					decimal dataRate = Math.Round((BytesSumCopied / 1024.0m / 1024.0m) / ((decimal)timeElapsed.Ticks / TimeSpan.TicksPerSecond),2);
					
					dataRateLabel.Text = String.Format("{0:#0.00} MB/S - estimated  time: {1:HH:mm:ss} - time elapsed: {2:HH:mm:ss}", dataRate, estimatedTime, timeElapsed);
					// Pumps messages so the label repaints and a cancel click is seen while the
					// copy loop keeps this thread busy.
					Application.DoEvents();
				}
			}
		}

		private void ProgressForm_Load(object sender, EventArgs e)
		{
			Canceled = false;
			StartedDialogAt = DateTime.Now;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Only sets the flag; the copy loop reads it after each chunk.
			Canceled = true;
		}
	}
}
