namespace PrintingMonitor
{
    partial class HelpWindowForm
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
            this.HelpVersion = new System.Windows.Forms.Label();
            this.HelpOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Printing Monitor";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(288, 120);
            this.label2.TabIndex = 1;
            this.label2.Text = "Printing Monitor watches the print queue from the tray. It counts the papers you print, " +
                "pauses a print job that passes the limits set in the Configuration window and asks you " +
                "to resume or cancel it, and shows printer errors. Snooze the application from the tray " +
                "menu to print without these checks.";
            // 
            // HelpVersion
            // 
            this.HelpVersion.AutoSize = true;
            this.HelpVersion.Location = new System.Drawing.Point(12, 180);
            this.HelpVersion.Name = "HelpVersion";
            this.HelpVersion.Size = new System.Drawing.Size(13, 13);
            this.HelpVersion.TabIndex = 2;
            this.HelpVersion.Text = "1";
            // 
            // HelpOK
            // 
            this.HelpOK.Location = new System.Drawing.Point(121, 210);
            this.HelpOK.Name = "HelpOK";
            this.HelpOK.Size = new System.Drawing.Size(70, 30);
            this.HelpOK.TabIndex = 3;
            this.HelpOK.Text = "OK";
            this.HelpOK.UseVisualStyleBackColor = true;
            this.HelpOK.Click += new System.EventHandler(this.HelpOK_Click);
            // 
            // HelpWindowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 256);
            this.Controls.Add(this.HelpOK);
            this.Controls.Add(this.HelpVersion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpWindowForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printing Monitor Help & Information";
            this.Load += new System.EventHandler(this.HelpWindowForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label HelpVersion;
        private System.Windows.Forms.Button HelpOK;
    }
}
