/*
 * Builds a list screen in code, with a caption, a grid and bottom buttons, and sends its keys and
 * clicks to virtual hooks that a subclass overrides. The subclass calls CrearPantalla once with
 * columns made by Columna. A search label also adds the search row, Aceptar, and Enter and
 * double-click on the grid. Buscar fills the grid. Seleccionar checks the focused row, calls
 * TomarSeleccion and closes with OK, while Cancelar calls LimpiarSeleccion and closes with Cancel.
 * busquedaLocal decides when Enter and Down move into the grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;

namespace RallaTor.Tienda.MainForms.Finders
{
    /// <summary>
    /// The common half of the list screens with a blue caption, a grid and a bottom panel (Buscar Cliente,
    /// Región Geográfica, Histórico de Facturas): the layout, and for the finders the search row, [F12] Aceptar,
    /// [Esc] Cancelar and the keys. The subclass gives the columns, fills the grid and takes the chosen row.
    /// </summary>
    public class frmListaBase : frmBase
    {
        protected System.ComponentModel.IContainer components = null;
        protected PanelControl pnCaption;
        protected Label lbCaption;
        /// <summary>
        /// lblBuscar, txtBuscar, btnBuscar and btnAceptar are created only in CrearBusqueda, so on
        /// screens built without a search label they stay null.
        /// </summary>
        protected LabelControl lblBuscar;
        protected TextEdit txtBuscar;
        protected SimpleButton btnBuscar;
        protected DevExpress.XtraGrid.GridControl gcDatos;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvDatos;
        protected PanelControl pnButtons;
        protected SimpleButton btnAceptar;
        protected SimpleButton btnCancelar;

        /// <summary>The message shown when Aceptar finds no row chosen.</summary>
        protected string mensajeSeleccion;

        /// <summary>The screen's title, also the title of its messages.</summary>
        protected string titulo;

        /// <summary>True where the list is read once and typing only narrows it: Enter and Down always go to the grid.</summary>
        protected bool busquedaLocal;

        #region Subclass Methods

        /// <summary>Searches the typed text.</summary>
        protected virtual void Buscar()
        {
        }

        /// <summary>Takes the values of the focused row.</summary>
        protected virtual void TomarSeleccion()
        {
        }

        /// <summary>Forgets the chosen row.</summary>
        protected virtual void LimpiarSeleccion()
        {
        }

        /// <summary>[Esc]: forgets the choice and closes with Cancel.</summary>
        protected virtual void Cancelar()
        {
            // LimpiarSeleccion runs before DialogResult is set, so whatever the caller reads from
            // the subclass after a Cancel is already cleared. Setting DialogResult closes the form
            // when it was shown as a dialog.
            LimpiarSeleccion();
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        /// <summary>Takes the focused row (its first column must hold a value) and closes with OK; without one nothing happens.</summary>
        protected void Seleccionar()
        {
            // A negative handle means no data row has focus, as with an empty grid. A null in the
            // first column added to the grid also counts as no choice and shows mensajeSeleccion
            // under the titulo stored by CrearPantalla.
            if (gvDatos.FocusedRowHandle < 0 || gvDatos.GetFocusedRowCellValue(gvDatos.Columns[0]) == null)
            {
                CApp.ShowMessage(mensajeSeleccion, titulo, true);
                return;
            }
            // The subclass copies the row's values before DialogResult OK closes the dialog, so
            // the caller finds them set once ShowDialog returns.
            TomarSeleccion();
            DialogResult = DialogResult.OK;
        }

        /// <summary>A visible grid column named col + nombre; formato, when given, is a numeric ("n2") or date ("d") display format.</summary>
        protected static GridColumn Columna(string nombre, string caption, string campo, int indice, int ancho, string formato = null)
        {
            GridColumn col = new GridColumn();
            col.Caption = caption;
            // With formato null the column keeps its default display. "d" gives a date format and
            // any other string a numeric one, so "n2" shows 1234.5 with two decimals.
            if (formato != null)
            {
                col.DisplayFormat.FormatString = formato;
                col.DisplayFormat.FormatType = formato == "d" ? DevExpress.Utils.FormatType.DateTime : DevExpress.Utils.FormatType.Numeric;
            }
            col.FieldName = campo;
            // nombre "Codigo" gives colCodigo. The on-screen position comes from indice, while
            // Columns[0] in Seleccionar follows the order of the array.
            col.Name = "col" + nombre;
            col.Visible = true;
            col.VisibleIndex = indice;
            col.Width = ancho;
            return col;
        }

        #region Window Events

        /// <summary>
        /// The clicks, the grid's double-click and its Enter only forward to the shared methods, so
        /// buttons, mouse and keys behave alike.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Seleccionar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Cancelar();
        }

        private void gcDatos_DoubleClick(object sender, EventArgs e)
        {
            Seleccionar();
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter always runs Buscar and is marked handled, so the text box does nothing more
            // with it. With busquedaLocal the grid then gets focus, so arrows and Enter can pick a
            // row at once.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Buscar();
                if (busquedaLocal)
                    gcDatos.Focus();
            }
            else if (e.KeyCode == Keys.Down && (busquedaLocal || gcDatos.DataSource != null))
            {
                // Down moves into the grid only on local lists or once a search has set a data
                // source; otherwise the key stays with the text box.
                e.Handled = true;
                gcDatos.Focus();
            }
        }

        private void gcDatos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Seleccionar();
            }
        }

        private void frmListaBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Both keys go through PerformClick, so they do exactly what clicking the buttons
            // does.
            switch (e.KeyCode)
            {
                case Keys.F12:
                    // btnAceptar is null on screens without a search row, so F12 does nothing
                    // there. btnCancelar is always created, so Esc needs no check.
                    if (btnAceptar != null)
                        btnAceptar.PerformClick();
                    break;
                case Keys.Escape:
                    btnCancelar.PerformClick();
                    break;
            }
        }

        private void frmListaBase_Shown(object sender, EventArgs e)
        {
            // Focusing after the form is shown, rather than while building it, puts the caret in
            // the search box once the window is visible.
            txtBuscar.Focus();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the screen: the caption, the grid (gc + sufijo, gv + sufijo) with the columns, the bottom panel
        /// and the form. etiquetaBuscar, when given, adds the search row, Aceptar and the finders' keys;
        /// without it the grid sits under the caption and Cancelar says textoCancelar.
        /// </summary>
        protected void CrearPantalla(string nombre, string titulo, string sufijo, string etiquetaBuscar, string textoCancelar, params GridColumn[] columnas)
        {
            // conBusqueda decides the grid's place, its tab order and which buttons the bottom
            // panel gets.
            bool conBusqueda = etiquetaBuscar != null;
            this.titulo = titulo;
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.gcDatos = new DevExpress.XtraGrid.GridControl();
            this.gvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            // Initialisation and layout stay suspended until the matching EndInit and ResumeLayout
            // calls at the end, so the many property changes do not each trigger layout.
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(700, 40);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(696, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = titulo;
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gcDatos
            // 
            this.gcDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // The grid ends at the same height either way: 92 + 300 = 392 under the search row, or
            // 52 + 340 = 392 directly under the 40-pixel caption. Both leave room above the bottom
            // panel at 400.
            this.gcDatos.Location = new System.Drawing.Point(12, conBusqueda ? 92 : 52);
            this.gcDatos.MainView = this.gvDatos;
            this.gcDatos.Name = "gc" + sufijo;
            this.gcDatos.Size = new System.Drawing.Size(676, conBusqueda ? 300 : 340);
            // After the label, text box and Buscar (1 to 3) the grid is tab stop 4; without them
            // it is 1.
            this.gcDatos.TabIndex = conBusqueda ? 4 : 1;
            this.gcDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDatos});
            // 
            // gvDatos
            // 
            this.gvDatos.Appearance.Row.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gvDatos.Appearance.Row.Options.UseFont = true;
            this.gvDatos.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.gvDatos.Appearance.HeaderPanel.Options.UseFont = true;
            // Columns are added in the order given and Seleccionar tests the first of them, so a
            // subclass passes first a column that every real row fills.
            this.gvDatos.Columns.AddRange(columnas);
            this.gvDatos.GridControl = this.gcDatos;
            this.gvDatos.Name = "gv" + sufijo;
            this.gvDatos.OptionsBehavior.Editable = false;
            this.gvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDatos.OptionsView.ShowGroupPanel = false;
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 400);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(700, 56);
            this.pnButtons.TabIndex = 5;
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(498, 7);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(190, 42);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = textoCancelar;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 456);
            // The window has no title-bar buttons; it is closed through Cancelar, Aceptar or their
            // keys.
            this.ControlBox = false;
            this.Controls.Add(this.gcDatos);
            // CrearBusqueda runs while the EndInit for txtBuscar.Properties below is still
            // pending. Without a search row only Cancelar goes into the panel.
            if (conBusqueda)
                CrearBusqueda(etiquetaBuscar);
            else
                this.pnButtons.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            // KeyPreview lets frmListaBase_KeyDown see F12 and Esc before whichever control has
            // focus.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nombre;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = titulo;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListaBase_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            // Closes the BeginInit that CrearBusqueda opened on txtBuscar.Properties, keeping each
            // BeginInit paired.
            if (conBusqueda)
                ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>The finders' search row (label, text, Buscar), Aceptar, and the grid's and the form's events.</summary>
        private void CrearBusqueda(string etiquetaBuscar)
        {
            // Must run only from CrearPantalla, between its BeginInit calls and the EndInit that
            // closes txtBuscar.Properties.
            this.lblBuscar = new DevExpress.XtraEditors.LabelControl();
            this.txtBuscar = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).BeginInit();
            // 
            // lblBuscar
            // 
            this.lblBuscar.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBuscar.Appearance.Options.UseFont = true;
            this.lblBuscar.Location = new System.Drawing.Point(12, 55);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(170, 18);
            this.lblBuscar.TabIndex = 1;
            this.lblBuscar.Text = etiquetaBuscar;
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(190, 52);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtBuscar.Properties.Appearance.Options.UseFont = true;
            this.txtBuscar.Size = new System.Drawing.Size(380, 26);
            this.txtBuscar.TabIndex = 2;
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.AllowFocus = false;
            this.btnBuscar.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.Appearance.Options.UseFont = true;
            this.btnBuscar.Location = new System.Drawing.Point(578, 48);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(110, 34);
            this.btnBuscar.TabIndex = 3;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Appearance.Options.UseFont = true;
            // Aceptar at 300 and Cancelar at 498, both 190 wide, sit at the right of the 700-pixel
            // panel with an 8-pixel gap and a 12-pixel margin.
            this.btnAceptar.Location = new System.Drawing.Point(300, 7);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(190, 42);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "[F12]   Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            // Double-click and Enter on the grid choose a row only on finders; other lists only
            // show their rows.
            this.gcDatos.DoubleClick += new System.EventHandler(this.gcDatos_DoubleClick);
            this.gcDatos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcDatos_KeyDown);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.lblBuscar);
            // frmListaBase_Shown reads txtBuscar, so it is hooked only here, where txtBuscar is
            // created.
            this.Shown += new System.EventHandler(this.frmListaBase_Shown);
        }
    }
}
