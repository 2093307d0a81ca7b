namespace PrintingMonitor
{
    partial class PaperCountMaxForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SetMaxPrinterName = new System.Windows.Forms.Label();
            this.SetMaxDocumentName = new System.Windows.Forms.Label();
            this.NumOfPapersInJob = new System.Windows.Forms.Label();
            this.PaperCountMaxResume = new System.Windows.Forms.Button();
            this.PaperCountMaxCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "This print job has more papers than";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(282, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "you allow to print at once.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Printer :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Document :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(174, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Number of papers in this print job :";
            // 
            // SetMaxPrinterName
            // 
            this.SetMaxPrinterName.AutoSize = true;
            this.SetMaxPrinterName.Location = new System.Drawing.Point(61, 99);
            this.SetMaxPrinterName.Name = "SetMaxPrinterName";
            this.SetMaxPrinterName.Size = new System.Drawing.Size(13, 13);
            this.SetMaxPrinterName.TabIndex = 5;
            this.SetMaxPrinterName.Text = "1";
            // 
            // SetMaxDocumentName
            // 
            this.SetMaxDocumentName.AutoSize = true;
            this.SetMaxDocumentName.Location = new System.Drawing.Point(80, 122);
            this.SetMaxDocumentName.Name = "SetMaxDocumentName";
            this.SetMaxDocumentName.Size = new System.Drawing.Size(13, 13);
            this.SetMaxDocumentName.TabIndex = 6;
            this.SetMaxDocumentName.Text = "2";
            // 
            // NumOfPapersInJob
            // 
            this.NumOfPapersInJob.AutoSize = true;
            this.NumOfPapersInJob.Location = new System.Drawing.Point(192, 147);
            this.NumOfPapersInJob.Name = "NumOfPapersInJob";
            this.NumOfPapersInJob.Size = new System.Drawing.Size(13, 13);
            this.NumOfPapersInJob.TabIndex = 7;
            this.NumOfPapersInJob.Text = "3";
            // 
            // PaperCountMaxResume
            // 
            this.PaperCountMaxResume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PaperCountMaxResume.Location = new System.Drawing.Point(15, 241);
            this.PaperCountMaxResume.Name = "PaperCountMaxResume";
            this.PaperCountMaxResume.Size = new System.Drawing.Size(70, 36);
            this.PaperCountMaxResume.TabIndex = 8;
            this.PaperCountMaxResume.Text = "Resume Print";
            this.PaperCountMaxResume.UseVisualStyleBackColor = false;
            this.PaperCountMaxResume.Click += new System.EventHandler(this.PaperCountMaxResume_Click);
            // 
            // PaperCountMaxCancel
            // 
            this.PaperCountMaxCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PaperCountMaxCancel.Location = new System.Drawing.Point(224, 241);
            this.PaperCountMaxCancel.Name = "PaperCountMaxCancel";
            this.PaperCountMaxCancel.Size = new System.Drawing.Size(70, 36);
            this.PaperCountMaxCancel.TabIndex = 9;
            this.PaperCountMaxCancel.Text = "Cancel Print";
            this.PaperCountMaxCancel.UseVisualStyleBackColor = false;
            this.PaperCountMaxCancel.Click += new System.EventHandler(this.PaperCountMaxCancel_Click);
            // 
            // PaperCountMaxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(312, 286);
            this.Controls.Add(this.PaperCountMaxCancel);
            this.Controls.Add(this.PaperCountMaxResume);
            this.Controls.Add(this.NumOfPapersInJob);
            this.Controls.Add(this.SetMaxDocumentName);
            this.Controls.Add(this.SetMaxPrinterName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperCountMaxForm";
            this.Text = "Printing Monitor Alert";
            this.Load += new System.EventHandler(this.PaperCountMaxForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label SetMaxPrinterName;
        private System.Windows.Forms.Label SetMaxDocumentName;
        private System.Windows.Forms.Label NumOfPapersInJob;
        private System.Windows.Forms.Button PaperCountMaxResume;
        private System.Windows.Forms.Button PaperCountMaxCancel;
    }
}
