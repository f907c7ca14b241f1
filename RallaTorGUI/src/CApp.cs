/*
 * Static application hub shared by every form: it holds the session, connection and skin state,
 * the single BLLServer, and helpers that open forms, check module access, show a reused message
 * dialog, run named BLL queries and translate UI text. Access checks run through three steps:
 * ValidateAccess registers a missing module, GetAccess checks the current user through the usuario
 * property, and frmPassword is the fallback prompt. Reading usuario clears a pending Supervisor,
 * so the order of reads matters. InitSkinsDesigners needs ExeDir to be set first. ShowMessage and
 * TraducirPalabra use the shared messageBoxForm and the current idioma.
 */
using System;
using DevExpress.XtraGrid.Design;
using DevExpress.XtraVerticalGrid.Design;
using DevExpress.XtraTreeList.Design;
using System.Data;
using RallaTor.BLL;
using RallaTor.GUI.Dialogs;
using RallaTor.GUI.FormBases;
using RallaTor.GUI.Dialogs.MessageBoxes;
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using RallaTor.Model;
using RallaTor.Utils;
using RallaTor.Controls;
using Microsoft.Win32;
using RallaTor.Model.TelbefenDataSetTableAdapters;

namespace RallaTor.GUI
{
  public class CApp
  {
		#region public vars
		/// <summary>
		/// Single business-layer instance used by every query helper below; each call names a query
		/// or statement and passes "General" as the last argument.
		/// </summary>
		public static BLLServer bll = new BLLServer();
		public static string conexion = null;
		public static string cnnDescription = null;
		public static Form MainForm = null;
		public static string ExeDir = null;
		/// <summary>
		/// SkinName and SkinFormat are overwritten by every SetSkins call.
		/// </summary>
		public static string SkinName = "";
		public static string SkinFormat = "(Default)";
		public static string ModulePrefix = "POS-";
		public static string SolutionModule = "SOLUCION";
		public static bool CreateModules = false;	//Si crea los módulos que no existen
		/// <summary>
		/// Language code read by each TraducirForm/TraducirPalabra call when it builds a new
		/// Idioma, so a change applies from the next call on.
		/// </summary>
		public static string idioma = "es";
		public static string HelpFileName;
		public static string vLectorBac = "";
		/// <summary>
		/// The three appearance sets stay null until InitSkinsDesigners runs.
		/// </summary>
		public static XAppearances xsGrid;
		public static XAppearances xsVGrid;
		public static XAppearances xsTree;
		public static RallaTor.Controls.LLEventLog EventLog;
    private static string pUsuario = null;
     private static string pPassword = null;
    /// <summary>
    /// One-shot user override: the usuario getter returns it once and then clears it.
    /// </summary>
    public static string Supervisor = null;
    /// <summary>
    /// Created on first use by either ShowMessage overload and then reused, so every message shares
    /// one dialog instance.
    /// </summary>
    public static dlgMessageBox messageBoxForm;

    private static decimal dDocument = 0;

    public static decimal Document
    {
      get { return dDocument; }
      set { dDocument = value; }
    }
     

     /// <summary>
     /// If Supervisor is non-empty, the getter returns it and sets it to null; otherwise it returns
     /// pUsuario. Example: Supervisor "S" and pUsuario "A" give "S" on the first read and "A" on
     /// every later read. GetAccess(string) reads this property, so each access check uses up the
     /// override.
     /// </summary>
     public static string usuario
     {	    
         get 
          {
            string retval = null;
            if (RallaTor.Utils.Helpers.ObjToStr(Supervisor) != string.Empty)
            {
              retval =  Supervisor;
              Supervisor = null;
            }
            else
              retval = pUsuario;
            return retval;

          }
         set 
         {
             pUsuario = value;
         }
     }

		#endregion


    #region password
    /// <summary>
    /// Both branches return pPassword. When Supervisor is non-empty the getter also clears
    /// pPassword, so the next read gets null. This getter does not clear Supervisor, so reading
    /// usuario first leaves pPassword intact.
    /// </summary>
    public static string password
    {
        get 
        {
            string retval = null;
            if (RallaTor.Utils.Helpers.ObjToStr(Supervisor) != string.Empty)
            {
                retval = pPassword;
                pPassword = null;
            }
            else
                retval = pPassword;
            return retval;

        }
        set 
        {
            pPassword = value;
        }
    }
    #endregion
    /// <summary>
    /// Filled by ValidateAccess from the "seguridad" lookup of the typed password; it becomes ""
    /// when that lookup returns null.
    /// </summary>
    public static string Sup;
		#region Appearances Designers Initializer
		/// <summary>
		/// Each path is ExeDir joined directly to a file name with no separator added, so ExeDir
		/// must already be set and end with its separator.
		/// </summary>
		public static void InitSkinsDesigners()
		{
		xsGrid = new DevExpress.XtraGrid.Design.XAppearances(CApp.ExeDir + "DevExpress.XtraGrid.Appearances.xml");
		xsVGrid = new DevExpress.XtraVerticalGrid.Design.XAppearances(CApp.ExeDir + "DevExpress.XtraVerticalGrid.Appearances.xml");
		xsTree = new DevExpress.XtraTreeList.Design.XAppearances(CApp.ExeDir + "DevExpress.XtraTreeList.Appearances.xml");
			
		}
		#endregion
		#region public static void SetSkins(string SkinName)
		/// <summary>
		/// The five listed names map to built-in DevExpress styles; any other name is passed on as
		/// a skin name. SkinFormat goes back to "(Default)" on each call and changes only for
		/// Office2003.
		/// </summary>
		public static void SetSkins(string SkinName)
		{
      CApp.SkinName = SkinName;
			SkinFormat = "(Default)";

			switch (SkinName)
			{
				case "Default":
					UserLookAndFeel.Default.SetDefaultStyle();
					break;
				case "WindowsXP":
					UserLookAndFeel.Default.SetWindowsXPStyle();
					break;
				case "Office2000":
					UserLookAndFeel.Default.SetFlatStyle();
					break;
				case "OfficeXP":
					UserLookAndFeel.Default.SetUltraFlatStyle();
					break;
				case "Office2003":
					SkinFormat = "Blue Office";
					UserLookAndFeel.Default.SetOffice2003Style();
					break;
				default:
					UserLookAndFeel.Default.SetSkinStyle(CApp.SkinName);
					break;
			}
		}
		#endregion

    #region public static frmBase CreateForm(Type pFormBaseType, string pText)
    public static frmBase CreateForm(Type pFormBaseType, string pText)
    {
      return CreateForm(pFormBaseType, pText, false);
    }
    #endregion

    #region public static frmBase CreateForm(Type pFormBaseType, bool pOpenModal)
    /// <summary>
    /// Calls the full overload with no caption, no single-instance check and no arguments.
    /// </summary>
    public static frmBase CreateForm(Type pFormBaseType, bool pOpenModal)
    {
      return CreateForm(pFormBaseType, null, false, null, pOpenModal);
    }
    #endregion

    #region public static frmBase CreateForm(Type pFormBaseType, bool pOpenModal, bool ShowMainForm)
    /// <summary>
    /// The inner two-argument call binds to the (Type, bool) overload, because C# prefers an
    /// overload that needs no default values, so it does not recurse. ShowMainForm set to true
    /// forces a non-modal MDI child even when pOpenModal is true.
    /// </summary>
    public static frmBase CreateForm(Type pFormBaseType, bool pOpenModal = false, bool ShowMainForm = false)
    {
      return CreateForm(pFormBaseType, pOpenModal && !ShowMainForm);
    }
    #endregion

    #region public static frmBase CreateForm(Type pFormBaseType, string pText, bool pOneInstance)
    public static frmBase CreateForm(Type pFormBaseType, string pText, bool pOneInstance)
    {
      return CreateForm(pFormBaseType, pText, pOneInstance, null);
    }
    #endregion

    #region public static frmBase CreateForm(Type pFormBaseType, string pText, object[] pArgs)
    public static frmBase CreateForm(Type pFormBaseType, string pText, object[] pArgs)
    {
      return CreateForm(pFormBaseType, pText, false, pArgs);
    }
    #endregion

    #region public static frmBase CreateForm(Type pFormBaseType, string pText, bool pOneInstance, object[] pArgs)
    public static frmBase CreateForm(Type pFormBaseType, string pText, bool pOneInstance, object[] pArgs)
    {
      return CreateForm(pFormBaseType, pText, pOneInstance, pArgs, false);
    }
    #endregion

    #region public static frmBase CreateForm(Type pFormBaseType, string pText, bool pOneInstance, object[] pArgs, bool pOpenModal)
    /// <summary>
    /// All CreateForm overloads end here. The wait cursor is restored in finally, even on an early
    /// return. Any failure while building or showing the form is shown to the user and gives null,
    /// so callers must handle null.
    /// </summary>
    public static frmBase CreateForm(Type pFormBaseType, string pText, bool pOneInstance, object[] pArgs, bool pOpenModal)
    {
      Cursor OldCursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        frmBase form;

        // Only an exact type match is reused; a subclass of pFormBaseType does not count. If the
        // scan throws, for example when an MDI child is not a frmBase or MainForm is null, the
        // error is swallowed and a new form is created.
        if (pOneInstance)
        {
          try
          {
            foreach (frmBase f in MainForm.MdiChildren)
              if (f.GetType() == pFormBaseType)
              {
                f.Activate();
                return f;
              }
          }
          catch { }
        }
        try
        {
        form = (frmBase)Activator.CreateInstance(pFormBaseType);
        if (pText != null)
          form.Text = pText;
        // Init receives pArgs before the form is shown, so the form can set itself up from them;
        // pArgs may be null.
        form.Init(pArgs);
        if (pOpenModal)
        {
          // ShowDialog blocks, so in modal mode the form returned has already been closed.
          form.ShowDialog();
        }
        else
        {
          form.MdiParent = MainForm;
          form.Show();
        }

        return form;
        }
        catch (Exception e)
        {
          DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
          return null;

        }
      }
      finally
      {
        Cursor.Current = OldCursor;
      }
    }
    #endregion

    #region ValidateAccess

    public static bool ValidateAccess(string pModule, string pDescription)
    {
        return ValidateAccess(pModule, pDescription, false);
    }
    /// <summary>
    /// The module key is ModulePrefix plus pModule, for example "POS-" + "CAJA" gives "POS-CAJA".
    /// If the module is not registered and CreateModules is false, access is granted at once.
    /// Otherwise the module is inserted under SolutionModule and the user is checked. On denial,
    /// restrictedAccess true shows a translated error and returns false. When it is false, the
    /// password dialog decides the result through its DialogResult.
    /// </summary>
    public static bool ValidateAccess(string pModule, string pDescription, bool restrictedAccess)
    {
        long moduleExists = 0;
        QueryParams queryParams = new QueryParams();
        queryParams.AddReplaceParam("MODULO", CApp.ModulePrefix + pModule);
        moduleExists = Helpers.ObjToInt64(bll.GetSingleValue("MODULEEXISTS", queryParams , "General"));

        if (moduleExists == 0)
        {
            if (!CApp.CreateModules)
                return true;

            // Reuses queryParams, so the MODULO value set above also goes to InsertModule.
            queryParams.AddReplaceParam("PADRE", CApp.SolutionModule);
            queryParams.AddReplaceParam("DESCRIPCION", pDescription);
            bll.ExecuteSql("InsertModule", queryParams, "General");
        }

        if (!GetAccess(CApp.ModulePrefix + pModule))
        {
            if (!restrictedAccess)
            {
                frmPassword password = new frmPassword();
                password.Init(new object[] { CApp.ModulePrefix + pModule, pDescription });
                password.ShowDialog();
                // The "seguridad" lookup runs only when text was typed. It only fills CApp.Sup;
                // the return value below depends on the dialog result alone.
                if (password.textEdit1.Text != "")
                    if (password.textEdit1.Text != null)
                    {
                        queryParams = new QueryParams();
                        queryParams.AddReplaceParam("PASSWORD", password.textEdit1.Text);
                        CApp.Sup = Helpers.Nvl(bll.GetSingleValue("seguridad", queryParams, "General"), "").ToString();
                    }

                if (password.DialogResult == DialogResult.OK)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
            else
            {
                ShowMessage("El usuario no tiene acceso a esta opción", pDescription, true);
                return false;
            }
        }
        else
            return true;
    }
    #endregion

    #region GetAccess
    /// <summary>
    /// Reads usuario, so any pending Supervisor is checked here and then cleared.
    /// </summary>
    public static bool GetAccess(string pModule)
    {
      return GetAccess(pModule, usuario);
    }
    #endregion

    #region GetAccess
    /// <summary>
    /// Access is granted when the USERINMODULE query returns a non-zero number for this user and
    /// module pair.
    /// </summary>
    public static bool GetAccess(string pModule, string pUserId)
    {
        QueryParams queryParams = new QueryParams();
        queryParams.AddReplaceParam("USUARIO", pUserId);
        queryParams.AddReplaceParam("MODULO", pModule);
        long userInModule = Helpers.ObjToInt64(bll.GetSingleValue("USERINMODULE", queryParams, "General"));

        if (userInModule == 0)
            return false;
        else
            return true;
    }
    #endregion

    #region GetAccessByPassword
    /// <summary>
    /// Same check keyed by password instead of user id, through the USERINMODULEBYPWD query.
    /// </summary>
    public static bool GetAccessByPassword(string pModule, string pPassword)
    {
        QueryParams queryParams = new QueryParams();
        queryParams.AddReplaceParam("PASSWORD", pPassword);
        queryParams.AddReplaceParam("MODULO", pModule);
        long userInModule = Helpers.ObjToInt64(bll.GetSingleValue("USERINMODULEBYPWD", queryParams, "General", true));

        if (userInModule == 0)
            return false;
        else
            return true;
    }
    #endregion

    #region public static void ShowMessage(string Message, string Title, bool isError)
    /// <summary>
    /// All texts of the shared dialog are overwritten on each call, because earlier calls may have
    /// changed them. The title, message and button caption are translated only when isError is
    /// true. DialogResult is reset to None before showing so a stale result is not left over. The
    /// Cancel button is hidden, giving a single-button box.
    /// </summary>
    public static void ShowMessage(string Message, string Title, bool isError = false) 
		{
			if (messageBoxForm == null)
				messageBoxForm = new dlgMessageBox();
			messageBoxForm.Title.Text = Title;
			messageBoxForm.Message.Text = Message;
      messageBoxForm.btnAceptar.Text = "[F12]                                                                  " + "&Aceptar";
			if (isError)
			{
				messageBoxForm.Title.Text		  = TraducirPalabra(Title);
				messageBoxForm.Message.Text		= TraducirPalabra(Message); 
				messageBoxForm.btnAceptar.Text = TraducirPalabra(messageBoxForm.btnAceptar.Text);
			}
			messageBoxForm.DialogResult = System.Windows.Forms.DialogResult.None;
			Form padre = messageBoxForm.FindForm();

			try
			{
				// Setting Parent can throw for a top-level form; the error is ignored.
				messageBoxForm.Parent = padre;
			}
			catch
			{ }

			messageBoxForm.btnCancelar.Visible = false;
			try
			{
				// If showing with padre as owner fails, the dialog is shown again with no owner.
				messageBoxForm.ShowDialog(padre);
			}
			catch
			{
				messageBoxForm.ShowDialog();
			}
		}
		#endregion

    #region public static DialogResult ShowMessage(string Message, string Title, bool traducir, bool yesNo)
    /// <summary>
    /// Chooses Si/No captions when yesNo is true and Aceptar/Cancelar otherwise. All four captions
    /// are translated first when traducir is true. Cancel is made visible again because the other
    /// overload hides it. The return value is whatever DialogResult the dialog set when it closed.
    /// </summary>
    public static DialogResult ShowMessage(string Message, string Title, bool traducir, bool yesNo) 
		{
			string btnPositiveCaption = "[F12]                                                                  " + "&Si";
			string btnNegativeCaption = "[Esc]                                                                  " + "&No";
			string btnPositiveCaption2 = "[F12]                                                                  " + "&Aceptar";
			string btnNegativeCaption2 = "[Esc]                                                                  " + "&Cancelar";


			if (messageBoxForm == null)
				messageBoxForm = new dlgMessageBox();

			messageBoxForm.Title.Text = Title;
			messageBoxForm.Message.Text = Message;
			if (traducir)
			{
				messageBoxForm.Title.Text = TraducirPalabra(Title);
				messageBoxForm.Message.Text = TraducirPalabra(Message);
				btnPositiveCaption = TraducirPalabra(btnPositiveCaption);
				btnNegativeCaption = TraducirPalabra(btnNegativeCaption);
				btnPositiveCaption2 = TraducirPalabra(btnPositiveCaption2);
				btnNegativeCaption2 = TraducirPalabra(btnNegativeCaption2);
			}
			if (yesNo)
			{
				messageBoxForm.btnAceptar.Text = btnPositiveCaption;
				messageBoxForm.btnCancelar.Text = btnNegativeCaption;
			}
			else
			{
				messageBoxForm.btnAceptar.Text = btnPositiveCaption2;
				messageBoxForm.btnCancelar.Text = btnNegativeCaption2;
			}
			messageBoxForm.DialogResult = System.Windows.Forms.DialogResult.None;
			Form padre = messageBoxForm.FindForm();
			try
			{
				messageBoxForm.Parent = padre;
			}
			catch{}
      messageBoxForm.btnCancelar.Visible = true;
			try
			{
				messageBoxForm.ShowDialog(padre);
			}
			catch
			{
				messageBoxForm.ShowDialog();
			}
			return messageBoxForm.DialogResult;
		}
		#endregion

		#region GetParam
		public static object GetParam(string paramName)
		{
			QueryParams queryParams = new QueryParams();
			queryParams.AddReplaceParam("Param", paramName);
			// Returns the raw query result unconverted; callers do their own conversion.
			return bll.GetSingleValue("GetParam", queryParams, "General");
		}
		#endregion
		#region SetParam
		public static void SetParam(string paramName, string pValue)
		{
			QueryParams queryParams = new QueryParams();
			queryParams.AddReplaceParam("Param", paramName);
			queryParams.AddReplaceParam("Value",pValue);
			bll.ExecuteSql("SetParam", queryParams , "General");
		}
		#endregion
		#region GetSequence
		/// <summary>
		/// Alias that forwards to GetSecuence; both run the "SECUENCIA" query.
		/// </summary>
		public static object GetSequence(string pSequence)
		{
			return GetSecuence(pSequence);
		}

    #endregion

    #region public static object GetSecuence(string pSequence)
    public static object GetSecuence(string pSequence)
		{
			QueryParams queryParams = new QueryParams();
			queryParams.AddReplaceParam("SECUENCIA", pSequence);
			return bll.GetSingleValue("SECUENCIA", queryParams, "General");
		}
		#endregion
		#region GetCurrencySymbol
		public static string GetCurrencySymbol(string moneda)
		{
			QueryParams queryParams = new QueryParams();
			queryParams.AddReplaceParam("MONEDA", moneda);
			// ToString is called directly on the result, so this requires the query to return a
			// value; a null result throws NullReferenceException.
			string simbolomoneda = bll.GetSingleValue("SimboloMoneda", queryParams, "General").ToString();
					

			return  simbolomoneda;
		}
		#endregion
		#region Significado
		public static string GetMeaning(string domain, string valor) 
		{
			QueryParams queryParams = new QueryParams();
			queryParams.AddReplaceParam("DOMAIN", domain);
			queryParams.AddReplaceParam("VALUE", valor);
			// Same rule as GetCurrencySymbol: the "Significado" query must return a value for this
			// domain and value pair.
			string significado = bll.GetSingleValue("Significado", queryParams, "General").ToString();

			return  significado;
		}
		#endregion
		#region bll OnBLLError
		/// <summary>
		/// ERROR rows are joined, each followed by "\n", and MESSAGES rows are shown at once in a
		/// box owned by MainForm; rows of any other type are ignored. Example: two ERROR rows "A"
		/// and "B" raise one exception with the message "A\nB\n". The table is cleared only when an
		/// exception is thrown, so a message-only list keeps its rows.
		/// </summary>
		public static void bll_OnBllError(Errors errors)
		{
			string Message = null;
			foreach (Errors.BLLErrorsRow error in errors.BLLErrors.Rows)
				if(error.ErrorType == "ERROR")
					Message += error.Message + "\n";
				else
					if (error.ErrorType == "MESSAGES")
						DevExpress.XtraEditors.XtraMessageBox.Show(MainForm, error.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			if (Message != null)
			{
				errors.BLLErrors.Clear();
				throw new Exception(Message);
			}
		}
		#endregion
		#region RunProcedure
		public static void RunProcedure(string pProcedureName, string pModule, string pTitle)
		{
			RunProcedure(pProcedureName, pModule, pTitle, null);
		}
		#endregion
    #region public static void RunProcedure(string pProcedureName, string pModule, string pTitle, QueryParams pQueryParams)
    public static void RunProcedure(string pProcedureName, string pModule, string pTitle, QueryParams pQueryParams)
		{
			// Validates using pProcedureName as the module name and pTitle as the description.
			if (ValidateAccess(pProcedureName, pTitle))
			{
			}
		}
		#endregion

    #region public static string GetLineasDocumento()
    /// <summary>
    /// Reads the LineasDocumento value for the current user. It returns "" when the key or the
    /// value is missing; the key is opened with write access.
    /// </summary>
    public static string GetLineasDocumento()
    {
      RegistryKey reg = Registry.CurrentUser;
      reg = reg.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", true);
      if (reg == null)
        return "";
      string S = reg.GetValue("LineasDocumento", "").ToString();
      
      return S;


    }
    #endregion
    #region VALIDATE LICENCE
    public static bool ValidateLicence()
    {
        bool resultado = true;

        return resultado;
    }
    #endregion
    #region TRADUCIR
    /// <summary>
    /// Each overload builds a new Idioma for the current CApp.idioma and passes the target controls
    /// to its Traducir method.
    /// </summary>
    public static void TraducirForm(Form form)
    {
        Idioma idioma = new Idioma(CApp.idioma);
        idioma.Traducir(form);
    }

    public static void TraducirForm(UserControl form)
    {
        Idioma idioma = new Idioma(CApp.idioma);
        idioma.Traducir(form);
    }

    public static void TraducirForm(LLToolbar form)
    {
        Idioma idioma = new Idioma(CApp.idioma);
        idioma.Traducir(form);
    }

    public static void TraducirForm(UserControl form, LLToolbar toolbar)
    {
        Idioma idioma = new Idioma(CApp.idioma);
        idioma.Traducir(form, toolbar);
    }

    public static void TraducirForm(Form form, LLToolbar toolbar)
    {
        Idioma idioma = new Idioma(CApp.idioma);
        idioma.Traducir(form, toolbar);
    }

    public static void TraducirForm(Form form, DevExpress.XtraBars.BarManager manager)
    {
        Idioma idioma = new Idioma(CApp.idioma);
        idioma.Traducir(form, manager);
    }

    /// <summary>
    /// Translates a single string with the current language; ShowMessage uses it for titles,
    /// messages and button captions.
    /// </summary>
    public static string TraducirPalabra(string palabra)
    {
        Idioma idioma = new Idioma(CApp.idioma);
        return idioma.traduccion(palabra);
    }

    #endregion
  }
}
