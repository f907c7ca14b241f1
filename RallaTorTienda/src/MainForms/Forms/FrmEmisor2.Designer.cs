namespace RallaTor.Tienda.MainForms.Forms
{
    partial class FrmEmisor2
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.sbtnVirtual = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnManual = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCredomatic = new DevExpress.XtraEditors.SimpleButton();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.lblMonto = new System.Windows.Forms.Label();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
            this.lbCaption = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panelControl3);
            this.panel1.Controls.Add(this.btnSalir);
            this.panel1.Controls.Add(this.lbCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(577, 480);
            this.panel1.TabIndex = 1;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.panelControl3.Controls.Add(this.sbtnVirtual);
            this.panelControl3.Controls.Add(this.sbtnManual);
            this.panelControl3.Controls.Add(this.sbtnCredomatic);
            this.panelControl3.Controls.Add(this.txtMonto);
            this.panelControl3.Controls.Add(this.lblMonto);
            this.panelControl3.Location = new System.Drawing.Point(-1, 54);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(577, 323);
            this.panelControl3.TabIndex = 25;
            // 
            // sbtnVirtual
            // 
            this.sbtnVirtual.AllowFocus = false;
            this.sbtnVirtual.Appearance.Font = new System.Drawing.Font("Arial", 14.25F);
            this.sbtnVirtual.Appearance.Options.UseFont = true;
            this.sbtnVirtual.Appearance.Options.UseTextOptions = true;
            this.sbtnVirtual.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sbtnVirtual.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.sbtnVirtual.Image = global::RallaTor.Tienda.Properties.Resources.ni0113_48;
            this.sbtnVirtual.Location = new System.Drawing.Point(207, 100);
            this.sbtnVirtual.Name = "sbtnVirtual";
            this.sbtnVirtual.Size = new System.Drawing.Size(162, 73);
            this.sbtnVirtual.TabIndex = 25;
            this.sbtnVirtual.TabStop = false;
            this.sbtnVirtual.Text = " [F2] Virtual";
            this.sbtnVirtual.Click += new System.EventHandler(this.sbtnVirtual_Click);
            // 
            // sbtnManual
            // 
            this.sbtnManual.AllowFocus = false;
            this.sbtnManual.Appearance.Font = new System.Drawing.Font("Arial", 14.25F);
            this.sbtnManual.Appearance.Options.UseFont = true;
            this.sbtnManual.Appearance.Options.UseTextOptions = true;
            this.sbtnManual.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sbtnManual.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.sbtnManual.Image = global::RallaTor.Tienda.Properties.Resources.tpv_caja_canarias;
            this.sbtnManual.Location = new System.Drawing.Point(315, 237);
            this.sbtnManual.Name = "sbtnManual";
            this.sbtnManual.Size = new System.Drawing.Size(158, 60);
            this.sbtnManual.TabIndex = 24;
            this.sbtnManual.TabStop = false;
            this.sbtnManual.Text = @"[F5]                                                                             Manual                 ";
            this.sbtnManual.Click += new System.EventHandler(this.sbtnManual_Click);
            // 
            // sbtnCredomatic
            // 
            this.sbtnCredomatic.AllowFocus = false;
            this.sbtnCredomatic.Appearance.Font = new System.Drawing.Font("Arial", 14.25F);
            this.sbtnCredomatic.Appearance.Options.UseFont = true;
            this.sbtnCredomatic.Appearance.Options.UseTextOptions = true;
            this.sbtnCredomatic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sbtnCredomatic.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.sbtnCredomatic.Image = global::RallaTor.Tienda.Properties.Resources.Credomatic;
            this.sbtnCredomatic.Location = new System.Drawing.Point(103, 237);
            this.sbtnCredomatic.Name = "sbtnCredomatic";
            this.sbtnCredomatic.Size = new System.Drawing.Size(158, 60);
            this.sbtnCredomatic.TabIndex = 23;
            this.sbtnCredomatic.TabStop = false;
            this.sbtnCredomatic.Text = "[F4]                                                                                              ";
            this.sbtnCredomatic.Click += new System.EventHandler(this.sbtnCredomatic_Click);
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new System.Drawing.Point(237, 19);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(189, 29);
            this.txtMonto.TabIndex = 2;
            // 
            // lblMonto
            // 
            this.lblMonto.AutoSize = true;
            this.lblMonto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonto.Location = new System.Drawing.Point(151, 22);
            this.lblMonto.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(67, 22);
            this.lblMonto.TabIndex = 19;
            this.lblMonto.Text = "Monto:";
            // 
            // btnSalir
            // 
            this.btnSalir.AllowFocus = false;
            this.btnSalir.Appearance.Font = new System.Drawing.Font("Arial", 14.25F);
            this.btnSalir.Appearance.Options.UseFont = true;
            this.btnSalir.Appearance.Options.UseTextOptions = true;
            this.btnSalir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnSalir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSalir.Image = global::RallaTor.Tienda.Properties.Resources.ni0019_32;
            this.btnSalir.Location = new System.Drawing.Point(295, 398);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(150, 61);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.TabStop = false;
            this.btnSalir.Text = "[Esc]                                                                                              Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(575, 42);
            this.lbCaption.TabIndex = 22;
            this.lbCaption.Text = "Seleccione El Emisor";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmEmisor2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(577, 480);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "FrmEmisor2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmEmisor2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmEmisor2_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton sbtnManual;
        private DevExpress.XtraEditors.SimpleButton sbtnCredomatic;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Label lblMonto;
        private DevExpress.XtraEditors.SimpleButton btnSalir;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.SimpleButton sbtnVirtual;
    }
}
