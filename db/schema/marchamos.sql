-- Schema of the vehicle-tax (marchamo) receipts of FrmMarchamos (frmMainPOS Alt+T, frmPagoServicios'
-- Marchamos button): the receipts a cashier takes to bill (AM_RECIBOS, in servicios.sql), the manual ones,
-- the receipt document that billing one writes (a WMS_DOCUMENTOS row of type R, subtype AM, whose parent is
-- the order, with its payments in WMS_PAGO_DOCUMENTOS) and its void.
SET sql_mode=ORACLE;

-- The receipts a cashier takes to bill, as servicios.sql has them (this file is read first), with what a
-- receipt entered by hand (F10) keeps: its id from AM_S_REC_MANUAL, the register and who authorised it; and
-- who voided a receipt and when.
CREATE SEQUENCE IF NOT EXISTS AM_S_REC_MANUAL START WITH 1;
CREATE TABLE IF NOT EXISTS AM_RECIBOS (
  ID VARCHAR2(50) NOT NULL PRIMARY KEY,
  MONTO NUMBER(18,4),
  NOMBRECLIENTE VARCHAR2(200),
  DESCRIPCION VARCHAR2(200),
  NO_PROVE VARCHAR2(50),
  REFERENCIA VARCHAR2(100),
  EMPRESA VARCHAR2(100),
  MONEDA VARCHAR2(10),
  CREADO_EL DATE,
  CREADO_POR VARCHAR2(30),
  ESTADO VARCHAR2(1) DEFAULT 'P',
  DOCUMENTO NUMBER(18),
  RECIBO VARCHAR2(50)
);
ALTER TABLE AM_RECIBOS ADD COLUMN IF NOT EXISTS MANUAL VARCHAR2(1) DEFAULT 'N';
ALTER TABLE AM_RECIBOS ADD COLUMN IF NOT EXISTS CAJA NUMBER(18);
ALTER TABLE AM_RECIBOS ADD COLUMN IF NOT EXISTS AUTORIZADO_POR VARCHAR2(30);
ALTER TABLE AM_RECIBOS ADD COLUMN IF NOT EXISTS ANULADO_POR VARCHAR2(30);
ALTER TABLE AM_RECIBOS ADD COLUMN IF NOT EXISTS ANULADO_EL DATE;

DELIMITER //
-- Voids a charged receipt: the receipt document is annulled (SITUACION 11) and the marchamo is marked
-- voided (A) by the user given.
CREATE OR REPLACE PROCEDURE AM_P_ANUL_RECIBO(p_documento NUMBER, p_id VARCHAR2, p_usuario VARCHAR2) AS
BEGIN
  UPDATE WMS_DOCUMENTOS SET SITUACION = 11 WHERE DOCUMENTO = p_documento AND TIPO_DOCUMENTO = 'R';
  UPDATE AM_RECIBOS SET ESTADO = 'A', ANULADO_POR = p_usuario, ANULADO_EL = SYSDATE WHERE ID = p_id AND ESTADO = 'C';
END;
//
DELIMITER ;
