namespace PrintingMonitor
{
    partial class RegistrationForm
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
            this.RegistrationCode = new System.Windows.Forms.TextBox();
            this.RegistrationMessage = new System.Windows.Forms.Label();
            this.RegistrationOK = new System.Windows.Forms.Button();
            this.RegistrationCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Registration code :";
            // 
            // RegistrationCode
            // 
            this.RegistrationCode.Location = new System.Drawing.Point(124, 22);
            this.RegistrationCode.Name = "RegistrationCode";
            this.RegistrationCode.Size = new System.Drawing.Size(170, 20);
            this.RegistrationCode.TabIndex = 1;
            // 
            // RegistrationMessage
            // 
            this.RegistrationMessage.AutoSize = true;
            this.RegistrationMessage.ForeColor = System.Drawing.Color.Red;
            this.RegistrationMessage.Location = new System.Drawing.Point(12, 60);
            this.RegistrationMessage.Name = "RegistrationMessage";
            this.RegistrationMessage.Size = new System.Drawing.Size(0, 13);
            this.RegistrationMessage.TabIndex = 2;
            // 
            // RegistrationOK
            // 
            this.RegistrationOK.Location = new System.Drawing.Point(15, 95);
            this.RegistrationOK.Name = "RegistrationOK";
            this.RegistrationOK.Size = new System.Drawing.Size(70, 30);
            this.RegistrationOK.TabIndex = 3;
            this.RegistrationOK.Text = "Register";
            this.RegistrationOK.UseVisualStyleBackColor = true;
            this.RegistrationOK.Click += new System.EventHandler(this.RegistrationOK_Click);
            // 
            // RegistrationCancel
            // 
            this.RegistrationCancel.Location = new System.Drawing.Point(224, 95);
            this.RegistrationCancel.Name = "RegistrationCancel";
            this.RegistrationCancel.Size = new System.Drawing.Size(70, 30);
            this.RegistrationCancel.TabIndex = 4;
            this.RegistrationCancel.Text = "Cancel";
            this.RegistrationCancel.UseVisualStyleBackColor = true;
            this.RegistrationCancel.Click += new System.EventHandler(this.RegistrationCancel_Click);
            // 
            // RegistrationForm
            // 
            this.AcceptButton = this.RegistrationOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 141);
            this.Controls.Add(this.RegistrationCancel);
            this.Controls.Add(this.RegistrationOK);
            this.Controls.Add(this.RegistrationMessage);
            this.Controls.Add(this.RegistrationCode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printing Monitor Registration";
            this.Load += new System.EventHandler(this.RegistrationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox RegistrationCode;
        private System.Windows.Forms.Label RegistrationMessage;
        private System.Windows.Forms.Button RegistrationOK;
        private System.Windows.Forms.Button RegistrationCancel;
    }
}
