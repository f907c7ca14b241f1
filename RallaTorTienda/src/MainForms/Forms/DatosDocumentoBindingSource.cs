using System.ComponentModel;
using System.Windows.Forms;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The binding source of the customer-data screens' cDatosDocumento. The screens change the
    /// bound object in code and then call ResetItem so that the editors show it; Mono's bindings are
    /// pushed again only when the bindings are reset, so a changed item resets them.
    /// </summary>
    public class DatosDocumentoBindingSource : BindingSource
    {
        public DatosDocumentoBindingSource()
        {
        }

        public DatosDocumentoBindingSource(IContainer container)
            : base(container)
        {
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            if (e.ListChangedType == ListChangedType.ItemChanged)
                ResetBindings(false);
        }
    }
}
