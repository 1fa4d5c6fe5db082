namespace BriteRia
{
	partial class ProgressForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.fileProgressBar = new System.Windows.Forms.ProgressBar();
			this.fileLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.progressProgressBar = new System.Windows.Forms.ProgressBar();
			this.cancelButton = new System.Windows.Forms.Button();
			this.dataRateLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// fileProgressBar
			// 
			this.fileProgressBar.Location = new System.Drawing.Point(15, 55);
			this.fileProgressBar.Name = "fileProgressBar";
			this.fileProgressBar.Size = new System.Drawing.Size(393, 23);
			this.fileProgressBar.Step = 5;
			this.fileProgressBar.TabIndex = 0;
			// 
			// fileLabel
			// 
			this.fileLabel.AutoSize = true;
			this.fileLabel.Location = new System.Drawing.Point(12, 9);
			this.fileLabel.Name = "fileLabel";
			this.fileLabel.Size = new System.Drawing.Size(30, 34);
			this.fileLabel.TabIndex = 1;
			this.fileLabel.Text = "file:\r\n{0}";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 81);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "progress";
			// 
			// progressProgressBar
			// 
			this.progressProgressBar.Location = new System.Drawing.Point(15, 101);
			this.progressProgressBar.Name = "progressProgressBar";
			this.progressProgressBar.Size = new System.Drawing.Size(393, 23);
			this.progressProgressBar.Step = 5;
			this.progressProgressBar.TabIndex = 3;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(330, 218);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// dataRateLabel
			// 
			this.dataRateLabel.AutoSize = true;
			this.dataRateLabel.Location = new System.Drawing.Point(15, 130);
			this.dataRateLabel.Name = "dataRateLabel";
			this.dataRateLabel.Size = new System.Drawing.Size(452, 17);
			this.dataRateLabel.TabIndex = 5;
			this.dataRateLabel.Text = "{0} MB/S - estimated  time: {1:HH:mm:ss} - time elapsed: {2:HH:mm:ss}";
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(417, 247);
			this.ControlBox = false;
			this.Controls.Add(this.dataRateLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.progressProgressBar);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.fileLabel);
			this.Controls.Add(this.fileProgressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ProgressForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Progress";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ProgressForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ProgressBar fileProgressBar;
		private System.Windows.Forms.Label fileLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar progressProgressBar;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label dataRateLabel;
	}
}
