namespace XTGatewayConf
{
    partial class XtForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.m_serial = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_userNumber = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.m_ip1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_ip2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_port = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.m_login = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_password = new System.Windows.Forms.TextBox();
            this.m_ok = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_serial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_userNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_port)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Serial:";
            // 
            // m_serial
            // 
            this.m_serial.Location = new System.Drawing.Point(100, 12);
            this.m_serial.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.m_serial.Name = "m_serial";
            this.m_serial.Size = new System.Drawing.Size(160, 20);
            this.m_serial.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "User number:";
            // 
            // m_userNumber
            // 
            this.m_userNumber.Location = new System.Drawing.Point(100, 38);
            this.m_userNumber.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.m_userNumber.Name = "m_userNumber";
            this.m_userNumber.Size = new System.Drawing.Size(160, 20);
            this.m_userNumber.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "IP 1:";
            // 
            // m_ip1
            // 
            this.m_ip1.Location = new System.Drawing.Point(100, 64);
            this.m_ip1.Name = "m_ip1";
            this.m_ip1.Size = new System.Drawing.Size(160, 20);
            this.m_ip1.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "IP 2:";
            // 
            // m_ip2
            // 
            this.m_ip2.Location = new System.Drawing.Point(100, 90);
            this.m_ip2.Name = "m_ip2";
            this.m_ip2.Size = new System.Drawing.Size(160, 20);
            this.m_ip2.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Port:";
            // 
            // m_port
            // 
            this.m_port.Location = new System.Drawing.Point(100, 116);
            this.m_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_port.Name = "m_port";
            this.m_port.Size = new System.Drawing.Size(160, 20);
            this.m_port.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Login:";
            // 
            // m_login
            // 
            this.m_login.Location = new System.Drawing.Point(100, 142);
            this.m_login.Name = "m_login";
            this.m_login.Size = new System.Drawing.Size(160, 20);
            this.m_login.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Password:";
            // 
            // m_password
            // 
            this.m_password.Location = new System.Drawing.Point(100, 168);
            this.m_password.PasswordChar = '*';
            this.m_password.Name = "m_password";
            this.m_password.Size = new System.Drawing.Size(160, 20);
            this.m_password.TabIndex = 13;
            // 
            // m_ok
            // 
            this.m_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ok.Location = new System.Drawing.Point(104, 202);
            this.m_ok.Name = "m_ok";
            this.m_ok.Size = new System.Drawing.Size(75, 23);
            this.m_ok.TabIndex = 14;
            this.m_ok.Text = "OK";
            this.m_ok.UseVisualStyleBackColor = true;
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.Location = new System.Drawing.Point(185, 202);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(75, 23);
            this.m_cancel.TabIndex = 15;
            this.m_cancel.Text = "Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // XtForm
            // 
            this.AcceptButton = this.m_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.ClientSize = new System.Drawing.Size(272, 237);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_serial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_userNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_ip1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_ip2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_port);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_login);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.m_password);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XT";
            ((System.ComponentModel.ISupportInitialize)(this.m_serial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_userNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_port)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown m_serial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_userNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_ip1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_ip2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown m_port;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_login;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox m_password;
        private System.Windows.Forms.Button m_ok;
        private System.Windows.Forms.Button m_cancel;
    }
}
