namespace SolveRo
{
    partial class FormPassword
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
            this.BTnAbort = new System.Windows.Forms.Button();
            this.LBLLast4 = new System.Windows.Forms.Label();
            this.TBxLast4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // BTnAbort
            // 
            this.BTnAbort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnAbort.ForeColor = System.Drawing.Color.Red;
            this.BTnAbort.Location = new System.Drawing.Point(90, 124);
            this.BTnAbort.Name = "BTnAbort";
            this.BTnAbort.Size = new System.Drawing.Size(78, 40);
            this.BTnAbort.TabIndex = 31;
            this.BTnAbort.Text = "Abort";
            this.BTnAbort.UseVisualStyleBackColor = true;
            this.BTnAbort.Click += new System.EventHandler(this.BTnAbort_Click);
            // 
            // LBLLast4
            // 
            this.LBLLast4.AutoSize = true;
            this.LBLLast4.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLLast4.ForeColor = System.Drawing.Color.Red;
            this.LBLLast4.Location = new System.Drawing.Point(6, 6);
            this.LBLLast4.Name = "LBLLast4";
            this.LBLLast4.Size = new System.Drawing.Size(212, 25);
            this.LBLLast4.TabIndex = 30;
            this.LBLLast4.Text = "4 Digits NO MATCH";
            // 
            // TBxLast4
            // 
            this.TBxLast4.BackColor = System.Drawing.Color.Black;
            this.TBxLast4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBxLast4.Cursor = System.Windows.Forms.Cursors.Default;
            this.TBxLast4.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBxLast4.ForeColor = System.Drawing.Color.Lime;
            this.TBxLast4.Location = new System.Drawing.Point(8, 33);
            this.TBxLast4.Name = "TBxLast4";
            this.TBxLast4.PasswordChar = '*';
            this.TBxLast4.ShortcutsEnabled = false;
            this.TBxLast4.Size = new System.Drawing.Size(260, 85);
            this.TBxLast4.TabIndex = 29;
            this.TBxLast4.Text = "0000";
            this.TBxLast4.WordWrap = false;
            this.TBxLast4.TextChanged += new System.EventHandler(this.TBxLast4_TextChanged);
            // 
            // FormPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(279, 168);
            this.ControlBox = false;
            this.Controls.Add(this.BTnAbort);
            this.Controls.Add(this.LBLLast4);
            this.Controls.Add(this.TBxLast4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormPassword_Load);
            this.Shown += new System.EventHandler(this.FormPassword_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormPassword_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BTnAbort;
        private System.Windows.Forms.Label LBLLast4;
        private System.Windows.Forms.TextBox TBxLast4;
    }
}
