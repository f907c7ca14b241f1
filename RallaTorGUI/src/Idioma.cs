/*
 * Translates the visible text of a Windows Forms and DevExpress control tree using a per-language
 * dictionary read from an XML file beside the executable, and records in the database any phrase
 * the dictionary cannot answer. A public Traducir overload walks a form, user control or
 * LLAdvancedList and dispatches each child by type: captions are translated, input controls are
 * reset, and containers are walked by handlers that call back into the same set of handlers. Every
 * caption passes through traduccion, which looks the phrase up in dsPalabras in a table chosen by
 * its first letter; when no row matches, it registers the phrase for the current language and
 * returns it unchanged. exportarXML builds a DataSet with the same letter-per-table layout from
 * the database. The constructor must run first, because it sets both dsPalabras and idioma, which
 * traduccion relies on.
 */
using System;


using System.Text;

using System.Windows.Forms;

using System.Xml;

using System.Data;

using System.IO;

using Logistika.Controls;

using RallaTor.GUI;

using RallaTor.Controls;

using RallaTor.Utils;

using DevExpress.XtraTab;

using DevExpress.XtraTreeList;

using DevExpress.XtraTreeList.Columns;

using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraNavBar;

using DevExpress.XtraGrid;



namespace RallaTor.GUI

{
    public partial class Idioma

    {

        protected string paramValue;

        protected string tag;

        /// <summary>
        /// Dictionary of phrase translations, with one DataTable per initial letter plus an
        /// 'Especial' table for phrases starting with anything else. Only the constructor fills it;
        /// traduccion reads it and only adds an empty table when the DataSet has none.
        /// </summary>
        private DataSet dsPalabras;

        /// <summary>
        /// Language name given to the constructor; it names the dictionary file and is the value
        /// sent to the CodigoIdioma query whenever a phrase is registered.
        /// </summary>
        private string idioma;



        /// <summary>
        /// Loads the dictionary for the named language from the executable's folder, first writing
        /// a placeholder file when none exists, so dsPalabras always comes from a file on disk.
        /// </summary>
        public Idioma(string idioma)

        {

            this.idioma = idioma;

            dsPalabras = new DataSet();

            // XmlDataDocument keeps a DataSet synchronised with its XML; only that DataSet is kept
            // after construction.
            XmlDataDocument xmlDoc = new XmlDataDocument();

            // The path is ExeDir followed directly by the language name and '.xml', with no
            // separator inserted, so ExeDir has to end with one; for 'Ingles' the file read is
            // ExeDir + 'Ingles.xml'.
            FileInfo fileInfo=new FileInfo(CApp.ExeDir + idioma + ".xml");

            // When the file exists it is read as is, and its contents alone decide which letter
            // tables exist.
            if (fileInfo.Exists)

            {

                // ReadXml infers the schema: each repeated element under the root becomes a table
                // named after the element, and its child elements become string columns, which
                // yields the letter-per-table layout that traduccion searches.
                xmlDoc.DataSet.ReadXml(CApp.ExeDir + idioma + ".xml");

                

                // The XmlDataDocument's DataSet replaces the empty one created above; the document
                // object itself is not stored.
                dsPalabras = xmlDoc.DataSet;

            }

            else

            {

                // No file exists for this language yet, so a minimal one is written and then read
                // through the same ReadXml path as an existing file, giving a DataSet with at
                // least one table that has frase and traduccion columns.
                XmlDocument docWord2DataDataSource = new XmlDocument();



                StringBuilder strXml = new StringBuilder();

                strXml.Append("<Palabras>");

                strXml.Append("<A>");

                // The seed row has '@@' as both phrase and translation and is stored under element
                // A, so the inferred table is named 'A' and holds this single row.
                strXml.Append("<frase>@@</frase>");

                strXml.Append("<traduccion>@@</traduccion>");

                strXml.Append("</A>");

                strXml.Append("</Palabras>");



                docWord2DataDataSource.LoadXml(strXml.ToString());

                // The new file is saved under the same name the existence check used; an I/O
                // failure here is not caught and propagates out of the constructor.
                docWord2DataDataSource.Save(CApp.ExeDir + this.idioma + ".xml");



                // Reading the file back through the same XmlDataDocument gives the same DataSet
                // shape as the branch for an existing file.
                xmlDoc.DataSet.ReadXml(CApp.ExeDir + idioma + ".xml");

                dsPalabras = xmlDoc.DataSet;

            }

        }



        private void CrearXML()

        {



        }



        /// <summary>
        /// Entry point for a whole form. It walks only the form's direct children and dispatches
        /// each by type; nested children are reached through the container handlers. Besides
        /// translating captions, it empties text boxes, clears combo and list box items and
        /// unchecks check boxes, so running it after data has been loaded into the form discards
        /// that data.
        /// </summary>
        public void Traducir(Form form)

        {

            // Becomes false once a BarDockControl has been handled, so the toolbar manager is
            // translated at most once per call even when several dock controls on the form share
            // it.
            bool primero=true;

            foreach (Control control in form.Controls)

            {

                // Only the first matching branch runs, so a control whose type passes more than
                // one test gets the earlier treatment. A control of a type not listed is left
                // untouched, and its children are not visited.
                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();

                

                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is GridControl)

                    Grid((GridControl)control);

                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;

                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    // A dock panel's own caption is translated before dockingPanel walks its child
                    // controls.
                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);



                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);



                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

                else if((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is DevExpress.XtraBars.BarDockControl)

                {

                    if (primero)

                    {

                        // The dock control's Manager is cast to LLToolbar and handed to the
                        // toolbar overload of Traducir; a manager of any other type makes the cast
                        // throw, and nothing here catches it.
                        Traducir((LLToolbar)((DevExpress.XtraBars.BarDockControl)control).Manager);

                        primero = false;                        

                    }

                }

            }

        }



        /// <summary>
        /// Performs the same walk as the Form overload for a user control. It resets inputs the
        /// same way and translates the toolbar manager only for the first BarDockControl found
        /// among the direct children.
        /// </summary>
        public void Traducir(UserControl form)

        {

            // Provides the same once-per-call guard for the toolbar manager as in the Form
            // overload.
            bool primero = true;

            foreach (Control control in form.Controls)

            {



                // The branch order differs slightly from the Form overload, but here too only the
                // first matching test acts on each child.
                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }

                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is GridControl)

                    Grid((GridControl)control);



                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    // Translates the caption first, then the panel's contents.
                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);



                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

                else if ((control) is DevExpress.XtraBars.BarDockControl)

                {                    

                    if (primero)

                    {

                        // Uses the same LLToolbar cast as the Form overload; it throws for a
                        // manager of any other type.
                        Traducir((LLToolbar)((DevExpress.XtraBars.BarDockControl)control).Manager);

                        primero = false;

                    }

                }

            }

        }





        /// <summary>
        /// Walks a GroupBox's children with the shared per-type treatment. Nested group boxes call
        /// back into this method, so the recursion depth follows the nesting on the form.
        /// </summary>
        private void GroupBox(GroupBox grupo)

        {

            // Unlike the public overloads, this walker has no toolbar-manager step: a
            // BarDockControl found inside a group box only has its Text set to the fixed string
            // 'Ingles'.
            foreach (Control control in grupo.Controls)

            {

                // Text boxes are emptied, not translated; their content is discarded.
                if ((control) is TextBox)

                    ((TextBox)control).Text = "";

                

                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }

                else if ((control) is GridControl)

                    Grid((GridControl)control);

                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;

                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    // Translates the dock panel's caption here, then dockingPanel handles its
                    // children.
                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);



                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is DevExpress.XtraBars.BarDockControl)

                    ((DevExpress.XtraBars.BarDockControl)control).Text = "Ingles";



                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

            }

        }



        /// <summary>
        /// Walks the children of an auto-hide container with the same per-type treatment as the
        /// other container walkers, and calls itself for a nested auto-hide container.
        /// </summary>
        private void HideContainer(DevExpress.XtraBars.Docking.AutoHideContainer contenedor)

        {

            foreach (Control control in contenedor.Controls)

            {

                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);

                

                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is GridControl)

                    Grid((GridControl)control);



                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);

                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    // As in the other walkers, the caption comes before the contents.
                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }

                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);



                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

            }

        }



        /// <summary>
        /// Translates each tab page's caption. Every child of the tab control is cast to
        /// XtraTabPage before the type tests run, so a child of any other type throws
        /// InvalidCastException, which no method in this class catches.
        /// </summary>
        private void XtraTab(XtraTabControl xtraTab)

        {

           foreach(Control control in xtraTab.Controls)

           {

               ((XtraTabPage)(control)).Text = traduccion(((XtraTabPage)(control)).Text);

               if ((control) is TextBox)

                   ((TextBox)control).Text = "";



               else if ((control) is GroupBox)

                   GroupBox((GroupBox)control);



               else if ((control) is DevExpress.XtraEditors.LabelControl)

                   ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



               else if ((control) is Label)

                   ((Label)(control)).Text = traduccion(((Label)control).Text);



               else if ((control) is ComboBox)

                   ((ComboBox)(control)).Items.Clear();



               else if ((control) is ListBox)

                   ((ListBox)(control)).Items.Clear();



               else if ((control) is DevExpress.XtraEditors.SimpleButton)

               {

                   ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

               }



               else if ((control) is GridControl)

                   Grid((GridControl)control);



               else if ((control) is CheckBox)

                   ((CheckBox)control).Checked = false;



               else if ((control) is Panel)

                   Panel((Panel)control);



               else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                   NavBar((DevExpress.XtraNavBar.NavBarControl)control);



               else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                   HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



               else if ((control) is DevExpress.XtraTab.XtraTabControl)

                   XtraTab((DevExpress.XtraTab.XtraTabControl)control);



               else if ((control) is DevExpress.XtraTreeList.TreeList)

                   TreeList((DevExpress.XtraTreeList.TreeList)control);

               else if ((control) is DevExpress.XtraEditors.CheckEdit)

                   ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



               else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

               {

                   control.Text = traduccion(control.Text);

                   dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

               }

               else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                   splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



               else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                   VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

               

               else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                   XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

               

               else if ((control) is DevExpress.XtraEditors.SimpleButton)

               {

                   ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

               }



               else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                   controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);



               else if ((control) is DevExpress.XtraLayout.LayoutControl)

                   LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

               else if ((control) is DevExpress.XtraEditors.RadioGroup)

                   RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

               else if ((control) is LLAdvancedList)

                   Traducir((LLAdvancedList)control);

           }

        }



        private void splitContainer(DevExpress.XtraEditors.SplitContainerControl contenedor)

        {

        }



        /// <summary>
        /// Walks a DockPanel's child controls; the caller has already translated the panel's own
        /// caption before this runs. Nested dock panels repeat the same caption-then-contents
        /// sequence.
        /// </summary>
        private void dockingPanel(DevExpress.XtraBars.Docking.DockPanel panel)

        {

            foreach (Control control in panel.Controls)

            {

                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is GridControl)

                    Grid((GridControl)control);



                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    // For a nested dock panel, translates the caption, then recurses into its
                    // contents.
                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);



                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

            }

        }



        /// <summary>
        /// Walks a Panel's children with the shared per-type treatment, and nested panels recurse
        /// into this method. The last few tests come in a different order than in the other
        /// walkers, which matters only for a control that matches more than one of them.
        /// </summary>
        private void Panel(Panel panel)

        {

            foreach (Control control in panel.Controls)

            {

                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is GridControl)

                    Grid((GridControl)control);



                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);

                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

            }

        }



        /// <summary>
        /// Walks the children of a docking ControlContainer with the same per-type treatment; a
        /// ControlContainer nested inside one recurses back here.
        /// </summary>
        private void controlContainer(DevExpress.XtraBars.Docking.ControlContainer contenedor)

        {

            foreach (Control control in contenedor.Controls)

            {

                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is GridControl)

                    Grid((GridControl)control);



                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

            }

        }



        /// <summary>
        /// Walks the controls hosted inside a navigation bar group; NavBar calls it only for groups
        /// whose style is ControlContainer.
        /// </summary>
        private void NavBarGroupControlContainer(DevExpress.XtraNavBar.NavBarGroupControlContainer contenedor)

        {

            foreach (Control control in contenedor.Controls)

            {

                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is GridControl)

                    Grid((GridControl)control);



                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);



                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

                else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

            }

        }



        /// <summary>
        /// Public walker for an LLAdvancedList, reached directly and from every container walker
        /// that finds one among its children. It applies the same treatment as the Form overload,
        /// including the once-only toolbar manager step, and calls itself for nested lists.
        /// </summary>
        public void Traducir(LLAdvancedList lista)

        {

            // This flag is local to each call, so a nested list starts with its own guard; a
            // manager reached from both an outer and an inner list is handled once per list.
            bool primero = true;

            foreach (Control control in lista.Controls)

            {



                if ((control) is TextBox)

                    ((TextBox)control).Text = "";



                else if ((control) is GroupBox)

                    GroupBox((GroupBox)control);



                else if ((control) is DevExpress.XtraEditors.LabelControl)

                    ((DevExpress.XtraEditors.LabelControl)control).Text = traduccion(((DevExpress.XtraEditors.LabelControl)control).Text);



                else if ((control) is Label)

                    ((Label)(control)).Text = traduccion(((Label)control).Text);



                else if ((control) is ComboBox)

                    ((ComboBox)(control)).Items.Clear();



                else if ((control) is ListBox)

                    ((ListBox)(control)).Items.Clear();



                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is GridControl)

                    Grid((GridControl)control);



                else if ((control) is CheckBox)

                    ((CheckBox)control).Checked = false;



                else if ((control) is DevExpress.XtraEditors.CheckEdit)

                    ((DevExpress.XtraEditors.CheckEdit)control).Text = traduccion(((DevExpress.XtraEditors.CheckEdit)control).Text);



                else if ((control) is Panel)

                    Panel((Panel)control);



                else if ((control) is DevExpress.XtraBars.Docking.AutoHideContainer)

                    HideContainer((DevExpress.XtraBars.Docking.AutoHideContainer)control);



                else if ((control) is DevExpress.XtraTab.XtraTabControl)

                    XtraTab((DevExpress.XtraTab.XtraTabControl)control);



                else if ((control) is DevExpress.XtraNavBar.NavBarControl)

                    NavBar((DevExpress.XtraNavBar.NavBarControl)control);



                else if ((control) is DevExpress.XtraBars.Docking.DockPanel)

                {

                    control.Text = traduccion(control.Text);

                    dockingPanel((DevExpress.XtraBars.Docking.DockPanel)control);

                }

                else if ((control) is DevExpress.XtraBars.Docking.ControlContainer)

                    controlContainer((DevExpress.XtraBars.Docking.ControlContainer)control);



                else if ((control) is DevExpress.XtraEditors.SplitContainerControl)

                    splitContainer((DevExpress.XtraEditors.SplitContainerControl)control);



                else if ((control) is DevExpress.XtraVerticalGrid.VGridControl)

                    VGridControl((DevExpress.XtraVerticalGrid.VGridControl)control);

                

                else if ((control) is DevExpress.XtraPivotGrid.PivotGridControl)

                    XtraPivotGrid((DevExpress.XtraPivotGrid.PivotGridControl)control);

                

                else if ((control) is DevExpress.XtraTreeList.TreeList)

                    TreeList((DevExpress.XtraTreeList.TreeList)control);

                

                else if ((control) is DevExpress.XtraEditors.SimpleButton)

                {

                    ((DevExpress.XtraEditors.SimpleButton)control).Text = traduccion(((DevExpress.XtraEditors.SimpleButton)control).Text);

                }



                else if ((control) is LLAdvancedList)

                    Traducir((LLAdvancedList)control);

                else if ((control) is DevExpress.XtraEditors.RadioGroup)

                    RadioGroup((DevExpress.XtraEditors.RadioGroup)control);

                else if ((control) is DevExpress.XtraBars.BarDockControl)

                {

                    if (primero)

                    {

                        // Uses the same LLToolbar cast and single translation of the shared
                        // manager as in the Form overload.
                        Traducir((LLToolbar)((DevExpress.XtraBars.BarDockControl)control).Manager);

                        primero = false;

                    }



                }else if ((control) is DevExpress.XtraLayout.LayoutControl)

                    LayoutControl(((DevExpress.XtraLayout.LayoutControl)control).Root);

            }

        }



        /// <summary>
        /// Translates the group captions and item captions of a navigation bar. Groups and items
        /// are separate collections on the control, so both loops are needed; each item in Items is
        /// translated once, however many groups link to it.
        /// </summary>
        public void NavBar(DevExpress.XtraNavBar.NavBarControl navBar)

        {

            foreach (NavBarGroup navBarGroup in navBar.Groups)

            {

                 navBarGroup.Caption = traduccion(navBarGroup.Caption);



                // Only ControlContainer-style groups host child controls. Groups of other styles
                // show item links, whose captions come from the Items loop below.
                if (navBarGroup.GroupStyle == NavBarGroupStyle.ControlContainer)

                {

                    NavBarGroupControlContainer(navBarGroup.ControlContainer);

                }

            }



            foreach (DevExpress.XtraNavBar.NavBarItem navBarItem in navBar.Items)

            {

                navBarItem.Caption = traduccion(navBarItem.Caption);

            }

        }



        /// <summary>
        /// Translates column captions first, then the first column of every node, depth first.
        /// </summary>
        private void TreeList(DevExpress.XtraTreeList.TreeList tree)

        {

            foreach (TreeListColumn column in tree.Columns)

            {

                column.Caption = traduccion(column.Caption);

            }



            // The count check skips the node walk for an empty tree.
            if (tree.Nodes.Count > 0)

                Nodes(tree.Nodes);

        }



        /// <summary>
        /// Performs a recursive depth-first walk: each node's column-0 text is replaced by its
        /// translation before that node's children are visited.
        /// </summary>
        private void Nodes(TreeListNodes nodes)

        {

            foreach (TreeListNode nodo in nodes)

            {

                // The formatted display text of column 0, not its raw value, is translated and
                // written back with SetValue, so the cell ends up holding a string. Other columns
                // are left as they are.
                nodo.SetValue(0, traduccion(nodo.GetDisplayText(0)));



                // HasChildren guards the recursion, so leaf nodes end the descent.
                if (nodo.HasChildren)

                    Nodes(nodo.Nodes);

            }

        }



        private void XtraPivotGrid(DevExpress.XtraPivotGrid.PivotGridControl pivot)

        {

        }



        /// <summary>
        /// Translates the grid's group-panel prompt and its column captions. MainView and the root
        /// level's template are both cast to GridView, so a grid whose view is of another kind
        /// makes the cast throw.
        /// </summary>
        private void Grid(GridControl grid)

        {

            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).GroupPanelText = traduccion(((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).GroupPanelText);

            // Columns are read from the LevelTemplate of the grid's root level node, cast to
            // GridView, and each caption is replaced by its translation.
            foreach (DevExpress.XtraGrid.Columns.GridColumn columna in ((DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridLevelNode)grid.LevelTree).LevelTemplate).Columns)

            {

                columna.Caption = traduccion(columna.Caption);

            }

        }



        /// <summary>
        /// Translates the Description of each radio item, which is the text shown beside the
        /// button; item values are left unchanged.
        /// </summary>
        private void RadioGroup(DevExpress.XtraEditors.RadioGroup radio)

        {

            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem item in radio.Properties.Items)

            {

                item.Description = traduccion(item.Description);

            }

        }



        /// <summary>
        /// Returns the dictionary translation of a phrase, or the phrase itself when no entry
        /// matches, and registers unmatched phrases in the database as a side effect. The table is
        /// chosen by the phrase's first character, upper-cased: 'guardar' is searched in table 'G',
        /// and '%total' in 'Especial'. The comparison is an exact, case-sensitive match on the
        /// whole phrase, so 'Guardar' and 'guardar' are separate entries. Every exception is
        /// swallowed and the input is returned.
        /// </summary>
        public string traduccion(string palabra)

        {

            // These 27 letters, Ñ included, are the same list in the same order that names the
            // tables built by exportarXML, so the two lists must change together.
            string alfabeto="ABCDEFGHIJKLMNÑOPQRSTUVWXYZ";

            try

            {

                // An empty caption is returned as is, with no lookup and no database call.
                if (palabra != "")

                {

                    // A DataSet with no tables gets an empty 'Palabras' table; letter lookups
                    // still find no matching table and fall through to registration.
                    if (dsPalabras.Tables.Count == 0)

                        dsPalabras.Tables.Add("Palabras");

                    int i;

                    // A missing table makes the name indexer return null, so the row loop throws;
                    // this inner catch turns that into 'not found' and the phrase goes on to
                    // registration.
                    try

                    {

                        // A first character outside the 27 letters, such as a digit, '@' or an
                        // accented vowel, selects the 'Especial' table.
                        if (alfabeto.IndexOf(palabra[0].ToString().ToUpper()) == -1)

                        {

                            // This is a linear search over the rows. The first row whose Frase
                            // equals the phrase wins, so a duplicated phrase returns its first
                            // translation.
                            for ( i = 0; i < dsPalabras.Tables["Especial"].Rows.Count; i++)

                            {

                                // A row whose translation is DBNull yields an empty string through
                                // ToString, and that becomes the caption.
                                if (dsPalabras.Tables["Especial"].Rows[i]["Frase"].ToString() == palabra)

                                    return dsPalabras.Tables["Especial"].Rows[i]["Traduccion"].ToString();

                            }



                        }

                        else

                        {

                            // For 'Buscar', the first character gives 'B', so only table 'B' is
                            // scanned, by evaluating the same indexer expression on each pass.
                            for ( i = 0; i < dsPalabras.Tables[palabra[0].ToString().ToUpper()].Rows.Count; i++)

                            {

                                if (dsPalabras.Tables[palabra[0].ToString().ToUpper()].Rows[i]["Frase"].ToString() == palabra)

                                    return dsPalabras.Tables[palabra[0].ToString().ToUpper()].Rows[i]["Traduccion"].ToString();

                            }

                        }

                    }

                    catch

                    {

                    }

                    // This is reached whenever no dictionary row matched, including when the
                    // phrase is in the database but not in the loaded file. The steps below make
                    // sure the phrase exists and has a row for this language; the caller still
                    // gets the untranslated phrase.
                    QueryParams parametros = new QueryParams();

                    parametros.Clear();

                    parametros.AddReplaceParam("frase", palabra);

                    // Runs the named statement 'ExistePalabra' from the 'Idioma' group; a result
                    // whose text is '0' is taken to mean the phrase is not yet stored.
                    string existe = CApp.bll.GetSingleValue("ExistePalabra", parametros, "Idioma").ToString();

                    if (existe == "0")

                    {



                        // A new key for the phrase is taken from the 'sfa_s_diccionario' sequence
                        // through CApp.GetSecuence. The phrase row is inserted under that key
                        // before the translation row that refers to it.
                        string codigo = CApp.GetSecuence("sfa_s_diccionario").ToString();

                        parametros.Clear();

                        parametros.AddReplaceParam("id", codigo);

                        parametros.AddReplaceParam("frase", palabra);

                        CApp.bll.ExecuteSql("InsertIdioma", parametros, "Idioma");



                        // The language name is converted to its code by a separate query on every
                        // registration; nothing is cached between calls.
                        parametros.Clear();

                        parametros.AddReplaceParam("idioma", idioma);

                        string codIdioma = CApp.bll.GetSingleValue("CodigoIdioma", parametros, "Idioma").ToString();



                        parametros.Clear();

                        parametros.AddReplaceParam("id", codigo);

                        parametros.AddReplaceParam("idioma", codIdioma);

                        // Links the new phrase to the current language code; no translation text
                        // is supplied here.
                        CApp.bll.ExecuteSql("InsertIdiomaTraduccion", parametros, "Idioma");

                    }

                    else

                    {

                        // The phrase is already known, so its key is fetched, and a translation
                        // row for this language is added only when 'ExisteTraduccion' reports '0'.
                        // This keeps repeated calls for the same phrase from adding duplicate
                        // rows.
                        parametros.Clear();

                        parametros.AddReplaceParam("frase", palabra);

                        string codigof = CApp.bll.GetSingleValue("CodigoFrase", parametros, "Idioma").ToString();



                        parametros.Clear();

                        parametros.AddReplaceParam("idioma", idioma);

                        string codIdioma= CApp.bll.GetSingleValue("CodigoIdioma", parametros, "Idioma").ToString();



                        parametros.Clear();

                        parametros.AddReplaceParam("id", codigof);

                        parametros.AddReplaceParam("idioma", codIdioma);

                        string exitet = CApp.bll.GetSingleValue("ExisteTraduccion", parametros, "Idioma").ToString();

                        if (exitet == "0")

                        {

                            parametros.Clear();

                            parametros.AddReplaceParam("id", codigof);

                            parametros.AddReplaceParam("idioma", codIdioma);

                            CApp.bll.ExecuteSql("InsertIdiomaTraduccion", parametros, "Idioma");

                        }

                    }

                }

                // Reached after registration or for an empty phrase, so the caller sees the
                // original text.
                return palabra;

            }

            catch (Exception) 

            {

                // Any failure in the lookup setup or in a database call leaves the caption as it
                // was.
                return palabra;

            }

        }



        /// <summary>
        /// Builds a DataSet shaped like the dictionary file: one table per letter of alfabeto
        /// holding phrases that start with that letter in either case, then an 'Especial' table
        /// with the remaining phrases. Only rows whose translation for the given language code is
        /// not null are included, read from the sfa_v_traduccion view as frase and traduccion
        /// columns.
        /// </summary>
        public DataSet exportarXML(string codigoIdioma)

        {

            string alfabeto = "ABCDEFGHIJKLMNÑOPQRSTUVWXYZ";

            string query;



            // The DataSet is filled in place, so on failure the partly filled DataSet is still
            // returned.
            DataSet Ds = new DataSet();

            // Declared outside the loop because, once the loop ends, it equals alfabeto.Length,
            // 27, which is the index of the table the final query creates.
            int i = 0;

            try

            {

                //Traducciones

                for ( i = 0; i < alfabeto.Length; i++)

                {



                    // The language is bound through :idioma, while the letter itself goes into the
                    // LIKE patterns in lower and upper case; for i = 1 the filter is frase like
                    // 'b%' or frase like 'B%'.
                    query = "select frase,traduccion from sfa_v_traduccion where idioma = :idioma and traduccion is not null and (frase like '" + alfabeto[i].ToString().ToLower() + "%' or frase like '" + alfabeto[i].ToString().ToUpper() + "%')";

                    // A new DAL object per query supplies the Oracle connection, pointed at the
                    // business layer's connection string; Fill opens a closed connection and
                    // closes it again afterwards.
                    RallaTor.DAL.Oracle.Idioma.Idioma traduccion = new RallaTor.DAL.Oracle.Idioma.Idioma();

                    traduccion.cnn.ConnectionString = CApp.bll.ConnectionString;

                    System.Data.OracleClient.OracleDataAdapter da = new System.Data.OracleClient.OracleDataAdapter(query, traduccion.cnn);

                    // A null code is sent as DBNull, so the parameter is always bound.
                    da.SelectCommand.Parameters.AddWithValue("idioma", (object)codigoIdioma ?? DBNull.Value);

                    // Fill without a table name writes into a table named 'Table', creating it
                    // when absent; renaming it at once keeps the next pass from appending to the
                    // same table. So table i holds letter i: 0 is 'A', 14 is 'Ñ', 26 is 'Z'.
                    da.Fill(Ds);

                    Ds.Tables[i].TableName = alfabeto[i].ToString();

                }



                //El resto

                query = "select frase,traduccion from sfa_v_traduccion where idioma = :idioma and traduccion is not null and not (";

                // The remaining phrases are selected by negating a list of letter prefixes in both
                // cases; this result becomes the table that traduccion consults for phrases whose
                // first character is not one of its letters.
                query += "frase like 'A%' or frase like 'a%' or frase like 'B%' or frase like 'b%' or frase like 'C%' or frase like 'c%'";

                query += "or frase like 'D%' or frase like 'd%' or frase like 'E%' or frase like 'e%' or frase like 'F%' or frase like 'f%' or frase like 'G%' or frase like 'g%' or frase like 'H%' or frase like 'h%' or frase like 'I%' or frase like 'i%' or frase like 'J%' or frase like 'j%'";

                query += "or frase like 'K%' or frase like 'k%' or frase like 'L%' or frase like 'l%' or frase like 'M%' or frase like 'm%' or frase like 'N%' or frase like 'n%' or frase like 'Ñ%' or frase like 'ñ%' or frase like 'O%' or frase like 'o%' or frase like 'P%' or frase like 'p%'";

                query += "or frase like 'Q%' or frase like 'q%' or frase like 'R%' or frase like 'r%' or frase like 'S%' or frase like 's%' or frase like 'T%' or frase like 't%' or frase like 'U%' or frase like 'u%' or frase like 'V%' or frase like 'v%' or frase like 'X%' or frase like 'w%'";

                query += "or frase like 'X%' or frase like 'x%' or frase like 'Y%' or frase like 'y%' or frase like 'Z%' or frase like 'z%')";

                RallaTor.DAL.Oracle.Idioma.Idioma resto = new RallaTor.DAL.Oracle.Idioma.Idioma();

                resto.cnn.ConnectionString = CApp.bll.ConnectionString;

                System.Data.OracleClient.OracleDataAdapter dar = new System.Data.OracleClient.OracleDataAdapter(query, resto.cnn);

                dar.SelectCommand.Parameters.AddWithValue("idioma", (object)codigoIdioma ?? DBNull.Value);

                dar.Fill(Ds);

                // i is 27 here, one past the last letter table, which makes it the index of the
                // table this Fill has just created; that table is renamed 'Especial'.
                Ds.Tables[i].TableName = "Especial";

                return Ds;

            }

            catch

            {

                // A database or naming error stops the export at that point: the user sees a
                // message, and the caller receives whatever tables had already been filled.
                CApp.ShowMessage("Error a la hora de exporta el diccionario", "Error", true);

                return Ds;

            }

        }

    }

}
