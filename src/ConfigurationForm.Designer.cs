namespace PrintingMonitor
{
    partial class ConfigurationForm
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
            this.ConfigAllowPaperCount = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ConfigTotalNumOfPapers = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.ConfigMaxNumOfPapers = new System.Windows.Forms.NumericUpDown();
            this.ConfigShowErrorMessages = new System.Windows.Forms.CheckBox();
            this.ConfigEnableStatistics = new System.Windows.Forms.CheckBox();
            this.ConfigOK = new System.Windows.Forms.Button();
            this.ConfigCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigTotalNumOfPapers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigMaxNumOfPapers)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigAllowPaperCount
            // 
            this.ConfigAllowPaperCount.AutoSize = true;
            this.ConfigAllowPaperCount.Location = new System.Drawing.Point(15, 20);
            this.ConfigAllowPaperCount.Name = "ConfigAllowPaperCount";
            this.ConfigAllowPaperCount.Size = new System.Drawing.Size(230, 17);
            this.ConfigAllowPaperCount.TabIndex = 0;
            this.ConfigAllowPaperCount.Text = "Stop printing at the total number of papers";
            this.ConfigAllowPaperCount.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Total number of papers allowed :";
            // 
            // ConfigTotalNumOfPapers
            // 
            this.ConfigTotalNumOfPapers.Location = new System.Drawing.Point(224, 50);
            this.ConfigTotalNumOfPapers.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.ConfigTotalNumOfPapers.Name = "ConfigTotalNumOfPapers";
            this.ConfigTotalNumOfPapers.Size = new System.Drawing.Size(70, 20);
            this.ConfigTotalNumOfPapers.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ask before a print job of more papers :";
            // 
            // ConfigMaxNumOfPapers
            // 
            this.ConfigMaxNumOfPapers.Location = new System.Drawing.Point(224, 80);
            this.ConfigMaxNumOfPapers.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.ConfigMaxNumOfPapers.Name = "ConfigMaxNumOfPapers";
            this.ConfigMaxNumOfPapers.Size = new System.Drawing.Size(70, 20);
            this.ConfigMaxNumOfPapers.TabIndex = 4;
            // 
            // ConfigShowErrorMessages
            // 
            this.ConfigShowErrorMessages.AutoSize = true;
            this.ConfigShowErrorMessages.Location = new System.Drawing.Point(15, 115);
            this.ConfigShowErrorMessages.Name = "ConfigShowErrorMessages";
            this.ConfigShowErrorMessages.Size = new System.Drawing.Size(160, 17);
            this.ConfigShowErrorMessages.TabIndex = 5;
            this.ConfigShowErrorMessages.Text = "Show printer error messages";
            this.ConfigShowErrorMessages.UseVisualStyleBackColor = true;
            // 
            // ConfigEnableStatistics
            // 
            this.ConfigEnableStatistics.AutoSize = true;
            this.ConfigEnableStatistics.Location = new System.Drawing.Point(15, 140);
            this.ConfigEnableStatistics.Name = "ConfigEnableStatistics";
            this.ConfigEnableStatistics.Size = new System.Drawing.Size(100, 17);
            this.ConfigEnableStatistics.TabIndex = 6;
            this.ConfigEnableStatistics.Text = "Enable statistics";
            this.ConfigEnableStatistics.UseVisualStyleBackColor = true;
            // 
            // ConfigOK
            // 
            this.ConfigOK.Location = new System.Drawing.Point(15, 180);
            this.ConfigOK.Name = "ConfigOK";
            this.ConfigOK.Size = new System.Drawing.Size(70, 30);
            this.ConfigOK.TabIndex = 7;
            this.ConfigOK.Text = "OK";
            this.ConfigOK.UseVisualStyleBackColor = true;
            this.ConfigOK.Click += new System.EventHandler(this.ConfigOK_Click);
            // 
            // ConfigCancel
            // 
            this.ConfigCancel.Location = new System.Drawing.Point(224, 180);
            this.ConfigCancel.Name = "ConfigCancel";
            this.ConfigCancel.Size = new System.Drawing.Size(70, 30);
            this.ConfigCancel.TabIndex = 8;
            this.ConfigCancel.Text = "Cancel";
            this.ConfigCancel.UseVisualStyleBackColor = true;
            this.ConfigCancel.Click += new System.EventHandler(this.ConfigCancel_Click);
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 226);
            this.Controls.Add(this.ConfigCancel);
            this.Controls.Add(this.ConfigOK);
            this.Controls.Add(this.ConfigEnableStatistics);
            this.Controls.Add(this.ConfigShowErrorMessages);
            this.Controls.Add(this.ConfigMaxNumOfPapers);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ConfigTotalNumOfPapers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ConfigAllowPaperCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printing Monitor Configuration";
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ConfigTotalNumOfPapers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigMaxNumOfPapers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox ConfigAllowPaperCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown ConfigTotalNumOfPapers;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown ConfigMaxNumOfPapers;
        private System.Windows.Forms.CheckBox ConfigShowErrorMessages;
        private System.Windows.Forms.CheckBox ConfigEnableStatistics;
        private System.Windows.Forms.Button ConfigOK;
        private System.Windows.Forms.Button ConfigCancel;
    }
}
