namespace PrintingMonitor
{
    partial class PrintErrorForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintErrorForm));
            this.label1 = new System.Windows.Forms.Label();
            this.PrintErrorOK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.DontShowPrintingError = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SetErrorErrorMessage = new System.Windows.Forms.Label();
            this.SetErrorPrinterName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(48, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "There was a Printing Error";
            // 
            // PrintErrorOK
            // 
            this.PrintErrorOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PrintErrorOK.Location = new System.Drawing.Point(114, 240);
            this.PrintErrorOK.Name = "PrintErrorOK";
            this.PrintErrorOK.Size = new System.Drawing.Size(70, 36);
            this.PrintErrorOK.TabIndex = 3;
            this.PrintErrorOK.Text = "OK";
            this.PrintErrorOK.UseVisualStyleBackColor = false;
            this.PrintErrorOK.Click += new System.EventHandler(this.PrintErrorOK_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Printer :";
            // 
            // DontShowPrintingError
            // 
            this.DontShowPrintingError.AutoSize = true;
            this.DontShowPrintingError.Location = new System.Drawing.Point(15, 176);
            this.DontShowPrintingError.Name = "DontShowPrintingError";
            this.DontShowPrintingError.Size = new System.Drawing.Size(196, 17);
            this.DontShowPrintingError.TabIndex = 12;
            this.DontShowPrintingError.Text = "Don't show messages like this again";
            this.DontShowPrintingError.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Error Event :";
            // 
            // SetErrorErrorMessage
            // 
            this.SetErrorErrorMessage.AutoSize = true;
            this.SetErrorErrorMessage.Location = new System.Drawing.Point(84, 97);
            this.SetErrorErrorMessage.Name = "SetErrorErrorMessage";
            this.SetErrorErrorMessage.Size = new System.Drawing.Size(13, 13);
            this.SetErrorErrorMessage.TabIndex = 14;
            this.SetErrorErrorMessage.Text = "2";
            // 
            // SetErrorPrinterName
            // 
            this.SetErrorPrinterName.AutoSize = true;
            this.SetErrorPrinterName.Location = new System.Drawing.Point(61, 73);
            this.SetErrorPrinterName.Name = "SetErrorPrinterName";
            this.SetErrorPrinterName.Size = new System.Drawing.Size(13, 13);
            this.SetErrorPrinterName.TabIndex = 15;
            this.SetErrorPrinterName.Text = "1";
            // 
            // PrintErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(312, 286);
            this.Controls.Add(this.SetErrorPrinterName);
            this.Controls.Add(this.SetErrorErrorMessage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DontShowPrintingError);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.PrintErrorOK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(100, 100);
            this.Name = "PrintErrorForm";
            this.Text = "Printing Monitor Alert";
            this.Load += new System.EventHandler(this.PrintErrorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button PrintErrorOK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox DontShowPrintingError;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label SetErrorErrorMessage;
        private System.Windows.Forms.Label SetErrorPrinterName;
    }
}
