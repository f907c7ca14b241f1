-- The launcher screens of frmLogin (cancel invoices, receivables, prepayments, credit notes, consolidation,
-- vouchers, sales by vendor, exchange rates) and the screens nothing opens (FrmBitacora, FrmDepositos,
-- Frm_FE_Buscar_Proveedor): what their named queries (db/queries/launcher.sql) call. Only procedures here:
-- this file loads before pdv.sql, whose tables they use.
SET sql_mode=ORACLE;

DELIMITER //
-- Cancels (annuls) an invoice (frmCancelInvoice): it leaves the invoices that count (SITUACION 11, so that
-- neither the shift close, the sales by vendor, the receivables nor the credit notes count it), its lines
-- keep who annulled them and the vouchers it issued that no invoice cashed are voided, as the cancel of an
-- order voids them. An unknown invoice, or one already annulled or not yet invoiced, is refused.
CREATE OR REPLACE PROCEDURE POS_P_ANULAR_FACTURA(p_documento NUMBER, p_usuario VARCHAR2) AS
  v_situacion NUMBER;
BEGIN
  SELECT MAX(SITUACION) INTO v_situacion FROM WMS_DOCUMENTOS WHERE DOCUMENTO = p_documento AND TIPO_DOCUMENTO = 'F';
  IF v_situacion IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La factura no existe';
  END IF;
  IF v_situacion = 11 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'La factura ya está anulada';
  END IF;
  IF v_situacion <> 3 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El documento no es una factura emitida';
  END IF;
  UPDATE WMS_DOCUMENTOS SET SITUACION = 11 WHERE DOCUMENTO = p_documento;
  UPDATE WMS_SKUS_X_DOCUMENTO SET USUARIO_ANULO = p_usuario WHERE DOCUMENTO = p_documento;
  UPDATE DOC_VALES SET ESTADO = 'N' WHERE DOCUMENTO = p_documento AND FACTURA_COBRO IS NULL;
END;
//
DELIMITER ;
