namespace SolveRo
{
    partial class FormActivation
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
            this.TBxActivationCode = new System.Windows.Forms.TextBox();
            this.PBxBank = new System.Windows.Forms.PictureBox();
            this.BTnCancel = new System.Windows.Forms.Button();
            this.BTNProcess = new System.Windows.Forms.Button();
            this.LBLTitleTotal = new System.Windows.Forms.Label();
            this.TBxMachineID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PBxBank)).BeginInit();
            this.SuspendLayout();
            // 
            // TBxActivationCode
            // 
            this.TBxActivationCode.AcceptsReturn = true;
            this.TBxActivationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBxActivationCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TBxActivationCode.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBxActivationCode.Location = new System.Drawing.Point(12, 52);
            this.TBxActivationCode.MaxLength = 19;
            this.TBxActivationCode.Name = "TBxActivationCode";
            this.TBxActivationCode.ShortcutsEnabled = false;
            this.TBxActivationCode.Size = new System.Drawing.Size(509, 29);
            this.TBxActivationCode.TabIndex = 2;
            this.TBxActivationCode.WordWrap = false;
            // 
            // PBxBank
            // 
            this.PBxBank.Image = global::SolveRo.Properties.Resources.Elvotor;
            this.PBxBank.Location = new System.Drawing.Point(-15, 162);
            this.PBxBank.Name = "PBxBank";
            this.PBxBank.Size = new System.Drawing.Size(173, 69);
            this.PBxBank.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PBxBank.TabIndex = 4;
            this.PBxBank.TabStop = false;
            // 
            // BTnCancel
            // 
            this.BTnCancel.Location = new System.Drawing.Point(175, 185);
            this.BTnCancel.Name = "BTnCancel";
            this.BTnCancel.Size = new System.Drawing.Size(93, 46);
            this.BTnCancel.TabIndex = 110;
            this.BTnCancel.TabStop = false;
            this.BTnCancel.Text = "C&ANCEL";
            this.BTnCancel.Click += new System.EventHandler(this.BTnCancel_Click);
            // 
            // BTNProcess
            // 
            this.BTNProcess.Location = new System.Drawing.Point(428, 185);
            this.BTNProcess.Name = "BTNProcess";
            this.BTNProcess.Size = new System.Drawing.Size(93, 46);
            this.BTNProcess.TabIndex = 109;
            this.BTNProcess.TabStop = false;
            this.BTNProcess.Text = "OK";
            this.BTNProcess.Click += new System.EventHandler(this.BTNProcess_Click);
            // 
            // LBLTitleTotal
            // 
            this.LBLTitleTotal.AutoSize = true;
            this.LBLTitleTotal.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLTitleTotal.Location = new System.Drawing.Point(12, 24);
            this.LBLTitleTotal.Name = "LBLTitleTotal";
            this.LBLTitleTotal.Size = new System.Drawing.Size(291, 25);
            this.LBLTitleTotal.TabIndex = 111;
            this.LBLTitleTotal.Text = "Enter your Activation Code";
            // 
            // TBxMachineID
            // 
            this.TBxMachineID.AcceptsReturn = true;
            this.TBxMachineID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBxMachineID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TBxMachineID.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBxMachineID.Location = new System.Drawing.Point(12, 127);
            this.TBxMachineID.MaxLength = 19;
            this.TBxMachineID.Name = "TBxMachineID";
            this.TBxMachineID.ReadOnly = true;
            this.TBxMachineID.ShortcutsEnabled = false;
            this.TBxMachineID.Size = new System.Drawing.Size(509, 29);
            this.TBxMachineID.TabIndex = 112;
            this.TBxMachineID.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 25);
            this.label1.TabIndex = 113;
            this.label1.Text = "Machine Fingerprint";
            // 
            // FormActivation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(548, 241);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TBxMachineID);
            this.Controls.Add(this.LBLTitleTotal);
            this.Controls.Add(this.BTnCancel);
            this.Controls.Add(this.BTNProcess);
            this.Controls.Add(this.PBxBank);
            this.Controls.Add(this.TBxActivationCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormActivation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Product Activation";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormActivation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PBxBank)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TBxActivationCode;
        private System.Windows.Forms.PictureBox PBxBank;
        private System.Windows.Forms.Button BTnCancel;
        private System.Windows.Forms.Button BTNProcess;
        private System.Windows.Forms.Label LBLTitleTotal;
        private System.Windows.Forms.TextBox TBxMachineID;
        private System.Windows.Forms.Label label1;
    }
}
