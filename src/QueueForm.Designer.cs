namespace BriteRia
{
	partial class QueueForm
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
			this.queueDataGridView = new System.Windows.Forms.DataGridView();
			this.pauseButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.queueDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// queueDataGridView
			// 
			this.queueDataGridView.AllowUserToAddRows = false;
			this.queueDataGridView.AllowUserToDeleteRows = false;
			this.queueDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.queueDataGridView.Location = new System.Drawing.Point(12, 12);
			this.queueDataGridView.Name = "queueDataGridView";
			this.queueDataGridView.ReadOnly = true;
			this.queueDataGridView.Size = new System.Drawing.Size(776, 240);
			this.queueDataGridView.TabIndex = 0;
			// 
			// pauseButton
			// 
			this.pauseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pauseButton.Location = new System.Drawing.Point(594, 262);
			this.pauseButton.Name = "pauseButton";
			this.pauseButton.Size = new System.Drawing.Size(94, 29);
			this.pauseButton.TabIndex = 1;
			this.pauseButton.Text = "pause";
			this.pauseButton.UseVisualStyleBackColor = true;
			this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(694, 262);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(94, 29);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// QueueForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 300);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.pauseButton);
			this.Controls.Add(this.queueDataGridView);
			this.Name = "QueueForm";
			this.ShowIcon = false;
			this.Text = "queue";
			((System.ComponentModel.ISupportInitialize)(this.queueDataGridView)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView queueDataGridView;
		private System.Windows.Forms.Button pauseButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
