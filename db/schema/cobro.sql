-- Receivables paid through the payment screen (frmPagoCredito, F8 of the log-in, hands the invoices
-- chosen to frmPayments): the credit invoices of one payment session, read back by FacturasAlCredito.
SET sql_mode=ORACLE;

CREATE SEQUENCE IF NOT EXISTS TDA_S_SESION_COBRO START WITH 1;

CREATE TABLE IF NOT EXISTS TDA_FACTURAS_SESION (
  SESION NUMBER(18) NOT NULL,
  DOCUMENTO NUMBER(18) NOT NULL,
  PRIMARY KEY (SESION, DOCUMENTO)
);
