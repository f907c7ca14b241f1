namespace RallaTor.Tienda
{
    partial class FrmBitacora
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBitacora));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.mCalendario = new System.Windows.Forms.MonthCalendar();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.sbtnSalir = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridcMarcas = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUsuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipo_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntrada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipo_Entrada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colSalida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_Tipo_Salida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colMarca_Jefe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntradaJefe_m = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalidaJefe_m = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsecutivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObservaciones = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarcaJefe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreadoEl = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridcMarcas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.mCalendario);
            this.groupControl1.Location = new System.Drawing.Point(1, 1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(182, 190);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Seleccione la Fecha a Consultar:";
            // 
            // mCalendario
            // 
            this.mCalendario.Location = new System.Drawing.Point(6, 24);
            this.mCalendario.Name = "mCalendario";
            this.mCalendario.TabIndex = 0;
            this.mCalendario.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mCalendario_DateSelected);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.sbtnSalir);
            this.groupControl2.Location = new System.Drawing.Point(1, 200);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(182, 102);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "Acciones:";
            // 
            // sbtnSalir
            // 
            this.sbtnSalir.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnSalir.Appearance.Options.UseFont = true;
            this.sbtnSalir.Appearance.Options.UseTextOptions = true;
            this.sbtnSalir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.sbtnSalir.Image = global::RallaTor.Tienda.Properties.Resources.ni0019_32;
            this.sbtnSalir.Location = new System.Drawing.Point(7, 31);
            this.sbtnSalir.Name = "sbtnSalir";
            this.sbtnSalir.Size = new System.Drawing.Size(170, 55);
            this.sbtnSalir.TabIndex = 3;
            this.sbtnSalir.Text = "[F6]                                         Salir";
            this.sbtnSalir.Click += new System.EventHandler(this.sbtnSalir_Click);
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl4.Name = "splitContainerControl4";
            this.splitContainerControl4.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl4.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl4.Panel1.Text = "Panel1";
            this.splitContainerControl4.Panel2.Controls.Add(this.gridcMarcas);
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new System.Drawing.Size(1158, 614);
            this.splitContainerControl4.SplitterPosition = 190;
            this.splitContainerControl4.TabIndex = 10;
            this.splitContainerControl4.Text = "splitContainerControl4";
            // 
            // gridcMarcas
            // 
            this.gridcMarcas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridcMarcas.EmbeddedNavigator.Name = "";
            this.gridcMarcas.Location = new System.Drawing.Point(0, 0);
            this.gridcMarcas.MainView = this.gridView1;
            this.gridcMarcas.Name = "gridcMarcas";
            this.gridcMarcas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox3,
            this.repositoryItemComboBox4});
            this.gridcMarcas.Size = new System.Drawing.Size(958, 610);
            this.gridcMarcas.TabIndex = 8;
            this.gridcMarcas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUsuario,
            this.colNombres,
            this.colTipo_Usuario,
            this.colEntrada,
            this.colTipo_Entrada,
            this.colSalida,
            this.col_Tipo_Salida,
            this.colMarca_Jefe,
            this.colEntradaJefe_m,
            this.colSalidaJefe_m,
            this.colConsecutivo,
            this.colObservaciones,
            this.colMarcaJefe,
            this.colCreadoEl});
            this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(739, 572, 208, 170);
            this.gridView1.GridControl = this.gridcMarcas;
            this.gridView1.GroupCount = 1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNombres, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colUsuario
            // 
            this.colUsuario.Caption = "# Usuario";
            this.colUsuario.FieldName = "EMAIL";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.Visible = true;
            this.colUsuario.VisibleIndex = 0;
            this.colUsuario.Width = 80;
            // 
            // colNombres
            // 
            this.colNombres.Caption = "Nombre";
            this.colNombres.FieldName = "NOMBRES";
            this.colNombres.Name = "colNombres";
            this.colNombres.Width = 62;
            // 
            // colTipo_Usuario
            // 
            this.colTipo_Usuario.Caption = "Tipo Usuario";
            this.colTipo_Usuario.FieldName = "TIPO_USUARIO";
            this.colTipo_Usuario.Name = "colTipo_Usuario";
            this.colTipo_Usuario.Visible = true;
            this.colTipo_Usuario.VisibleIndex = 1;
            this.colTipo_Usuario.Width = 85;
            // 
            // colEntrada
            // 
            this.colEntrada.Caption = "Entrada";
            this.colEntrada.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colEntrada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEntrada.FieldName = "ENTRADA";
            this.colEntrada.Name = "colEntrada";
            this.colEntrada.Visible = true;
            this.colEntrada.VisibleIndex = 2;
            this.colEntrada.Width = 145;
            // 
            // colTipo_Entrada
            // 
            this.colTipo_Entrada.Caption = "Tipo Entrada";
            this.colTipo_Entrada.ColumnEdit = this.repositoryItemComboBox3;
            this.colTipo_Entrada.FieldName = "TIPO_ENTRADA";
            this.colTipo_Entrada.Name = "colTipo_Entrada";
            this.colTipo_Entrada.Visible = true;
            this.colTipo_Entrada.VisibleIndex = 4;
            this.colTipo_Entrada.Width = 89;
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // colSalida
            // 
            this.colSalida.Caption = "Salida";
            this.colSalida.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colSalida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSalida.FieldName = "SALIDA";
            this.colSalida.Name = "colSalida";
            this.colSalida.Visible = true;
            this.colSalida.VisibleIndex = 5;
            this.colSalida.Width = 150;
            // 
            // col_Tipo_Salida
            // 
            this.col_Tipo_Salida.Caption = "Tipo Salida";
            this.col_Tipo_Salida.ColumnEdit = this.repositoryItemComboBox4;
            this.col_Tipo_Salida.FieldName = "TIPO_SALIDA";
            this.col_Tipo_Salida.Name = "col_Tipo_Salida";
            this.col_Tipo_Salida.Visible = true;
            this.col_Tipo_Salida.VisibleIndex = 7;
            this.col_Tipo_Salida.Width = 88;
            // 
            // repositoryItemComboBox4
            // 
            this.repositoryItemComboBox4.AutoHeight = false;
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            // 
            // colMarca_Jefe
            // 
            this.colMarca_Jefe.Caption = "Marca Jefe";
            this.colMarca_Jefe.FieldName = "MARCA_JEFE";
            this.colMarca_Jefe.Name = "colMarca_Jefe";
            this.colMarca_Jefe.Width = 65;
            // 
            // colEntradaJefe_m
            // 
            this.colEntradaJefe_m.Caption = "Entrada Jefe";
            this.colEntradaJefe_m.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colEntradaJefe_m.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEntradaJefe_m.FieldName = "ENTRADA_JEFE";
            this.colEntradaJefe_m.Name = "colEntradaJefe_m";
            this.colEntradaJefe_m.Visible = true;
            this.colEntradaJefe_m.VisibleIndex = 3;
            this.colEntradaJefe_m.Width = 135;
            // 
            // colSalidaJefe_m
            // 
            this.colSalidaJefe_m.Caption = "Salida Jefe";
            this.colSalidaJefe_m.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colSalidaJefe_m.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSalidaJefe_m.FieldName = "SALIDA_JEFE";
            this.colSalidaJefe_m.Name = "colSalidaJefe_m";
            this.colSalidaJefe_m.Visible = true;
            this.colSalidaJefe_m.VisibleIndex = 6;
            this.colSalidaJefe_m.Width = 106;
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.Caption = "Consecutivo";
            this.colConsecutivo.FieldName = "CONSECUTIVO";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.Width = 71;
            // 
            // colObservaciones
            // 
            this.colObservaciones.Caption = "Observaciones";
            this.colObservaciones.FieldName = "OBSERVACIONES";
            this.colObservaciones.Name = "colObservaciones";
            this.colObservaciones.Visible = true;
            this.colObservaciones.VisibleIndex = 8;
            this.colObservaciones.Width = 238;
            // 
            // colMarcaJefe
            // 
            this.colMarcaJefe.Caption = "Marca Jefe";
            this.colMarcaJefe.FieldName = "MARCA_JEFE";
            this.colMarcaJefe.Name = "colMarcaJefe";
            this.colMarcaJefe.Visible = true;
            this.colMarcaJefe.VisibleIndex = 9;
            // 
            // colCreadoEl
            // 
            this.colCreadoEl.Caption = "Creado El";
            this.colCreadoEl.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            this.colCreadoEl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreadoEl.FieldName = "CREADO_EL";
            this.colCreadoEl.Name = "colCreadoEl";
            this.colCreadoEl.Visible = true;
            this.colCreadoEl.VisibleIndex = 10;
            this.colCreadoEl.Width = 106;
            // 
            // FrmBitacora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1158, 614);
            this.Controls.Add(this.splitContainerControl4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBitacora";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Módulo Marcas - Asistencia - Bitacora";
            this.Load += new System.EventHandler(this.FrmBitacora_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBitacora_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridcMarcas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.MonthCalendar mCalendario;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton sbtnSalir;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraGrid.GridControl gridcMarcas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colUsuario;
        private DevExpress.XtraGrid.Columns.GridColumn colNombres;
        private DevExpress.XtraGrid.Columns.GridColumn colTipo_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn colEntrada;
        private DevExpress.XtraGrid.Columns.GridColumn colTipo_Entrada;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraGrid.Columns.GridColumn colSalida;
        private DevExpress.XtraGrid.Columns.GridColumn col_Tipo_Salida;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraGrid.Columns.GridColumn colMarca_Jefe;
        private DevExpress.XtraGrid.Columns.GridColumn colEntradaJefe_m;
        private DevExpress.XtraGrid.Columns.GridColumn colSalidaJefe_m;
        private DevExpress.XtraGrid.Columns.GridColumn colConsecutivo;
        private DevExpress.XtraGrid.Columns.GridColumn colObservaciones;
        private DevExpress.XtraGrid.Columns.GridColumn colMarcaJefe;
        private DevExpress.XtraGrid.Columns.GridColumn colCreadoEl;
    }
}
