using System;
using System.Collections.Generic;

namespace RallaTor.Reports.BaseReports
{
    #region Delegates.
    /// <summary>
    /// Event to refer to <code>OnAfterChangeInfo</code>
    /// </summary>
    /// <param name="FieldName">Name Field changed.</param>
    /// <param name="FieldNewValue">New value of Field.</param>
    /// <param name="FieldOldValue">Old value of Field.</param>
    /// <param name="Cancel">Determine if the cancel data not.</param>
    public delegate void AfterChangeInfo(string FieldName, object FieldNewValue, object FieldOldValue, ref Boolean Cancel);
    #endregion

    /// <summary>
    /// Class to represent the information for report.
    /// </summary>
    public class XRInfo
    {
        #region Variables
        /// <summary>
        /// No. Report to print.
        /// </summary>
        private int m_iReportID = -1;
        /// <summary>
        /// No. copies to print.
        /// </summary>
        private Int32 m_iCopies = 1;
        /// <summary>
        /// Preview report.
        /// </summary>
        private Boolean m_bPreview = false;
        /// <summary>
        /// Name printer to print.
        /// </summary>
        private string m_sPrinterName = "";
        /// <summary>
        /// Type printer to print.
        /// </summary>
        private string m_sTipo = "";
        /// <summary>
        /// Sesion ID.
        /// </summary>
        private string m_sSession = "";
        /// <summary>
        /// Base report class.
        /// </summary>
        private string m_sBaseReport = "";
        /// <summary>
        /// Code report.
        /// </summary>
        private string m_sCodeReport = "";
        /// <summary>
        /// User data.
        /// </summary>
        private Object m_oTag = null;
        /// <summary>
        /// Docto
        /// </summary>
        private XRDocto m_oDocto = new XRDocto();
        #endregion

        #region Constructores
        /// <summary>
        /// Ctor Default
        /// </summary>
        public XRInfo()
        {
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="ReportID">No. report.</param>
        public XRInfo(int ReportID)
        {
            // The constructors write fields directly, so OnAfterChangeInfo is never raised and no
            // value can be vetoed here.
            m_iReportID = ReportID;
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="ReportID">No. report.</param>
        /// <param name="Copies">No. copies to print.</param>
        public XRInfo(int ReportID, Int32 Copies)
        {
            m_iReportID = ReportID;
            m_iCopies = Copies;
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="ReportID">No. report.</param>
        /// <param name="Copies">No. copies to print.</param>
        /// <param name="Preview">Preview report.</param>
        public XRInfo(int ReportID, Int32 Copies, Boolean Preview)
        {
            m_iReportID = ReportID;
            m_iCopies = Copies;
            m_bPreview = Preview;
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="ReportID">No. report.</param>
        /// <param name="Copies">No. copies to print.</param>
        /// <param name="Preview">Preview report.</param>
        /// <param name="PrinterName">Name printer.</param>
        public XRInfo(int ReportID, int Copies, bool Preview, string PrinterName)
        {
            m_iReportID = ReportID;
            m_iCopies = Copies;
            m_bPreview = Preview;
            m_sPrinterName = PrinterName;
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="ReportID">No. report.</param>
        /// <param name="Copies">No. copies to print.</param>
        /// <param name="Preview">Preview report.</param>
        /// <param name="PrinterName">Name printer.</param>
        /// <param name="Tipo">Type Printer.</param>
        public XRInfo(int ReportID, int Copies, bool Preview, string PrinterName, string Tipo)
        {
            m_iReportID = ReportID;
            m_iCopies = Copies;
            m_bPreview = Preview;
            m_sPrinterName = PrinterName;
            m_sTipo = Tipo;
        }
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// No. Report to print.
        /// </summary>
        public int ReportID 
        { 
            get
            {
                return m_iReportID;
            }
            set
            {
                // Every setter follows the same pattern: listeners see the new and old values
                // first and may set Cancel to true to keep the old value.
                Boolean bCancel = false;
                // Although the event is named "After", it fires before the field is written. A
                // listener that reads ReportID still sees the old value.
                changeData("ReportID", value, m_iReportID, ref bCancel);
                if(!bCancel)
                    m_iReportID = value;
            }
        }
        /// <summary>
        /// No. copies to print.
        /// </summary>
        public int Copies 
        { 
            get
            {
                return m_iCopies;
            }
            set
            {
                Boolean bCancel = false;
                changeData("Copies", value, m_iCopies, ref bCancel);
                if(!bCancel)
                    m_iCopies = value;
            }
        }
        /// <summary>
        /// Preview report.
        /// </summary>
        public bool Preview 
        { 
            get
            {
                return m_bPreview;
            }
            set
            {
                Boolean bCancel = false;
                changeData("Preview", value, m_bPreview, ref bCancel);
                if(!bCancel)
                    m_bPreview = value;
            }
        }
        /// <summary>
        /// Name printer to print.
        /// </summary>
        public string PrinterName 
        { 
            get
            {
                return m_sPrinterName;
            }
            set
            {
                Boolean bCancel = false;
                changeData("PrinterName", value, m_sPrinterName, ref bCancel);
                if(!bCancel)
                    m_sPrinterName = value;
            }
        }
        /// <summary>
        /// Type printer to print.
        /// </summary>
        public string Tipo 
        { 
            get
            {
                return m_sTipo;
            }
            set
            {
                Boolean bCancel = false;
                changeData("Tipo", value, m_sTipo, ref bCancel);
                if(!bCancel)
                    m_sTipo = value;
            }
        }
        /// <summary>
        /// Sesion ID.
        /// </summary>
        public string Sesion 
        {
            get
            {
                return m_sSession;
            }
            set
            {
                Boolean bCancel = false;
                // The field name reported to listeners is "Session", not the property name
                // "Sesion". Listeners must match on this string.
                changeData("Session", value, m_sSession, ref bCancel);
                if(!bCancel)
                    m_sSession = value;
            }
        }
        /// <summary>
        /// Base report class.
        /// </summary>
        public string BaseReport 
        { 
            get
            {
                return m_sBaseReport;
            }
            set
            {
                Boolean bCancel = false;
                changeData("BaseReport", value, m_sBaseReport, ref bCancel);
                if(!bCancel)
                    m_sBaseReport = value;
            }
        }
        /// <summary>
        /// Code report.
        /// </summary>
        public string CodeReport
        {
            get
            {
                return m_sCodeReport;
            }
            set
            {
                Boolean bCancel = false;
                changeData("CodeReport", value, m_sCodeReport, ref bCancel);
                if (!bCancel)
                    m_sCodeReport = value;
            }
        }
        /// <summary>
        /// User data
        /// </summary>
        public Object Tag
        {
            get
            {
                return m_oTag;
            }
            set
            {
                Boolean bCancel = false;
                // Tag is passed as the old and new value by reference. Listeners receive the
                // objects themselves, not copies.
                changeData("Tag", value, m_oTag, ref bCancel);
                if (!bCancel)
                    m_oTag = value;
            }
        }
        /// <summary>
        /// Docto
        /// </summary>
        public XRDocto Docto
        {
            get
            {
                // The property is read-only, so callers edit the contained XRDocto in place. Clone
                // copies it with CopyTo rather than replacing it.
                return m_oDocto;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clone this XRInfo
        /// </summary>
        public XRInfo Clone()
        {
            // The new instance has no subscribers, so the property assignments below can never be
            // cancelled. Event handlers are not carried over to the clone.
            XRInfo oRes = new XRInfo();

            oRes.ReportID = m_iReportID;
            oRes.Copies = m_iCopies;
            oRes.Preview = m_bPreview;
            oRes.PrinterName = m_sPrinterName;
            oRes.Tipo = m_sTipo;
            oRes.Sesion = m_sSession;
            oRes.BaseReport = m_sBaseReport;
            oRes.CodeReport = m_sCodeReport;
            oRes.Tag = m_oTag;
            // CopyTo runs the destination's setters on a fresh XRDocto whose fields are all -1.
            // Min and max are applied first, so start and end are checked against the copied
            // bounds.
            m_oDocto.CopyTo(oRes.Docto);

            return oRes;
        }
        #endregion

        #region METODOS Y EVENTOS
        /// <summary>
        /// Event launched after changed in any field.
        /// </summary>
        public event AfterChangeInfo OnAfterChangeInfo;
        /// <summary>
        /// After changed data, launched event with new data.
        /// </summary>
        /// <param name="FieldName">Name Field changed.</param>
        /// <param name="FieldNewValue">New value of Field.</param>
        /// <param name="FieldOldValue">Old value of Field.</param>
        /// <param name="Cancel">Determine if the cancel data not.</param>
        private void changeData(string FieldName, object FieldNewValue, object FieldOldValue, ref Boolean Cancel)
        {
            // When there are no subscribers, Cancel keeps the caller's false and the change is
            // always applied.
            if (OnAfterChangeInfo != null)
            {
                // With several handlers, all of them share the same ref Cancel in subscription
                // order, so a later handler can overwrite an earlier handler's veto.
                OnAfterChangeInfo(FieldName, FieldNewValue, FieldOldValue, ref Cancel);
            }
        }
        #endregion
    }
}
