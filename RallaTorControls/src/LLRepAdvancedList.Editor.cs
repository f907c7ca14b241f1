using DevExpress.XtraEditors;

namespace RallaTor.Controls
{
    public partial class LLRepAdvancedList
    {
        /// <summary>
        /// The editor open for this item: a grid opens the editor of a cell through CreateEditor, and the
        /// lookups work on the last one it opened.
        /// </summary>
        private BaseEdit actEditor;

        public override BaseEdit CreateEditor()
        {
            actEditor = base.CreateEditor();
            return actEditor;
        }
    }
}
