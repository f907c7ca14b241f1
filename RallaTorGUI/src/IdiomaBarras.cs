using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Rows;
using RallaTor.Controls;

namespace RallaTor.GUI
{
    /// <summary>
    /// The rest of Idioma: the bars of a bar manager or LLToolbar, the items of a layout and the rows of a
    /// vertical grid, each caption looked up with traduccion as the walks of Idioma.cs do.
    /// </summary>
    public partial class Idioma
    {
        /// <summary>Translates a form and then the bars of the toolbar that serves it.</summary>
        public void Traducir(Form form, LLToolbar toolbar)
        {
            Traducir(form);
            Traducir(toolbar);
        }

        /// <summary>Translates a user control and then the bars of the toolbar that serves it.</summary>
        public void Traducir(UserControl form, LLToolbar toolbar)
        {
            Traducir(form);
            Traducir(toolbar);
        }

        /// <summary>Translates a form and then the bars and items of its bar manager.</summary>
        public void Traducir(Form form, BarManager manager)
        {
            Traducir(form);
            Barras(manager);
        }

        /// <summary>
        /// The bars and items of the toolbar, and its filter windows: their captions and the texts of their
        /// buttons.
        /// </summary>
        public void Traducir(LLToolbar toolbar)
        {
            Barras(toolbar);
            foreach (BarDockWindow ventana in new BarDockWindow[] { toolbar.tabFiltrar, toolbar.tabOrdenar, toolbar.tabFiltarCls })
            {
                ventana.DockCaption = traduccion(ventana.DockCaption);
                foreach (Control control in ventana.Controls)
                    if (control is DevExpress.XtraEditors.SimpleButton)
                        control.Text = traduccion(control.Text);
            }
        }

        /// <summary>The name of each bar, and the caption and hint of each item.</summary>
        private void Barras(BarManager manager)
        {
            foreach (Bar bar in manager.Bars)
                bar.Text = traduccion(bar.Text);

            foreach (BarItem item in manager.Items)
            {
                item.Caption = traduccion(item.Caption);
                item.Hint = traduccion(item.Hint);
            }
        }

        /// <summary>The text of each item of a layout group, going down into its groups and tab pages.</summary>
        private void LayoutControl(LayoutControlGroup grupo)
        {
            foreach (BaseLayoutItem item in grupo.Items)
            {
                item.Text = traduccion(item.Text);
                if (item is LayoutControlGroup)
                    LayoutControl((LayoutControlGroup)item);
            }
        }

        /// <summary>The caption of each row of a vertical grid, and of the rows below it.</summary>
        private void VGridControl(DevExpress.XtraVerticalGrid.VGridControl grid)
        {
            Filas(grid.Rows);
        }

        private void Filas(VGridRows filas)
        {
            foreach (BaseRow fila in filas)
            {
                if (fila is MultiEditorRow)
                {
                    foreach (DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propiedades in ((MultiEditorRow)fila).PropertiesCollection)
                        propiedades.Caption = traduccion(propiedades.Caption);
                }
                else
                    fila.Properties.Caption = traduccion(fila.Properties.Caption);

                Filas(fila.ChildRows);
            }
        }
    }
}
