-- Schema of the card payments on the bank terminal (frmPayments F2 → FrmEmisor2, the voids of
-- frmPayments and FrmMarchamos): the terminal of each register and the log of card transactions.
SET sql_mode=ORACLE;

-- The bank terminal of a register, by issuer (EMISOR 2 the Banco Nacional, 3 the Banco de Costa Rica):
-- its address, port and key (ObtDatosB, ObtDatosBNCR), on 127.0.0.1 here.
CREATE TABLE IF NOT EXISTS TDA_TERMINALES_TARJETA (
  CAJA NUMBER(18) NOT NULL,
  EMISOR NUMBER(18) NOT NULL,
  HOST VARCHAR2(100),
  PUERTO VARCHAR2(10),
  LLAVE VARCHAR2(200),
  PRIMARY KEY (CAJA, EMISOR)
);

-- The log of card transactions: a row is written Pendiente before the terminal is called
-- (Ini_Log_Tarjetas, Ini_Log_Tarjetas_Anul for a void), closed Aprobada/Denegada with the terminal's
-- card, approval and reference (Fin_Log_Tarjetas, Fin_Log_TarjetasBNCR with its invoice number and raw
-- answer), and tied to its order once the payment is on the receipt (Act_Log_Tarjetas).
CREATE SEQUENCE IF NOT EXISTS TDA_S_LOG_TARJETAS START WITH 1;

CREATE TABLE IF NOT EXISTS TDA_LOG_TARJETAS (
  ID_TR_TARJ NUMBER(18) NOT NULL PRIMARY KEY,
  DOCUMENTO NUMBER(18),
  CAJA NUMBER(18),
  JORNADA NUMBER(18),
  TIPO VARCHAR2(20),
  USUARIO VARCHAR2(30),
  EMISOR NUMBER(18),
  MONTO NUMBER(18,4),
  ESTADO VARCHAR2(20),
  TARJETA VARCHAR2(30),
  AUTORIZACION VARCHAR2(30),
  REFERENCIA VARCHAR2(30),
  ERRORES VARCHAR2(400),
  INVOICE VARCHAR2(30),
  TRAMA VARCHAR2(2000),
  FECHA DATE,
  FECHA_FIN DATE
);

-- Mis Puntos at invoicing: the service's redemptions (ID_MAESTRO) of points paid on an invoice.
CREATE TABLE IF NOT EXISTS PTS_REDENCIONES (
  DOCUMENTO NUMBER(18) NOT NULL,
  ID_MAESTRO VARCHAR2(40) NOT NULL,
  FECHA DATE,
  PRIMARY KEY (DOCUMENTO, ID_MAESTRO)
);
