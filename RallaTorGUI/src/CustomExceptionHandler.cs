using System;

using System.Windows.Forms;
using RallaTor.BLL;
using RallaTor.GUI.Dialogs;
using RallaTor.GUI.FormBases;
using RallaTor.GUI.Dialogs.MessageBoxes;
using DevExpress.LookAndFeel;
using System.Threading;
using RallaTor.Model;
using RallaTor.Utils;
using RallaTor.Controls;


namespace RallaTor.GUI
{
public class CustomExceptionHandler
{
  #region Custom exception handler
    /// <summary>
    /// Shows the error dialog. If showing it throws, the error is logged and shown in a plain box,
    /// and the application then exits. The application also exits when the dialog returns Abort.
    /// </summary>
    public void OnThreadException(object sender, ThreadExceptionEventArgs t)
    {
        DialogResult result = DialogResult.Cancel;
        try
        {
            result = ShowThreadExceptionDialog(t.Exception);
        }
        catch
        {
            try
            {
                CApp.EventLog.WriteLog(t.Exception);
                DevExpress.XtraEditors.XtraMessageBox.Show("Ocurrió un Error en la Aplicación: \r\n" + t.Exception.Message + "\r\nRepórtelo a su Departamento de Soporte", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                Application.Exit();
            }
        }

        // Exits the program when the user clicks Abort.
        if (result == DialogResult.Abort)
            Application.Exit();
    }

    // Creates the error message and displays it.
    private DialogResult ShowThreadExceptionDialog(Exception e)
    {
        CApp.EventLog.WriteLog(e);

        // For ORA-20000 messages, only the text between the code prefix and the next "ORA-" is
        // shown as a translated warning. The slice starts 11 characters after the code. It ends one
        // character before that next "ORA-", or at the end of the message if none follows. A thrown
        // exception sends control to the fallback in OnThreadException.
        if (e.Message.IndexOf("ORA-20000") >= 0)
        {
            int start = Math.Min(e.Message.IndexOf("ORA-20000") + 11, e.Message.Length);
            int next = e.Message.IndexOf("ORA-", start);
            string text = next >= 0 ? e.Message.Substring(start, Math.Max(next - start - 1, 0)) : e.Message.Substring(start);
            CApp.ShowMessage(text, "Advertencia", true);
            return DialogResult.OK;
        }

        DialogResult rs = DevExpress.XtraEditors.XtraMessageBox.Show("Ocurrió un Error en la Aplicación: \r\n" + e.Message + "\r\nRepórtelo a su Departamento de Soporte", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        return rs;
        
    }

  #endregion
}
}
