-- Schema of the third-party credit and wallets of the payment screen (frmPayments): the log of the
-- CrediCuotas EK charges made at the Genesis service.
SET sql_mode=ORACLE;

-- One row per CrediCuotas purchase charged at invoicing (its TDA_PAGOS_CREDICUOTSEK id, ID_PAGO): the
-- request as sent (WMS_P_CREDITOEK_ICPAGS), then the service's answer (WMS_P_CREDITOEK_IRPAGS: ESTADO
-- 'C' approved, 'E' refused, with the provider's transaction number ID_TRANS_PROV).
CREATE TABLE IF NOT EXISTS TDA_CREDITOEK_PAGOS (
  ID_PAGO NUMBER(18) NOT NULL PRIMARY KEY,
  REFERENCIA VARCHAR2(30),
  SUCURSAL VARCHAR2(30),
  USUARIO VARCHAR2(30),
  CAJA NUMBER(18),
  JORNADA NUMBER(18),
  ID_CLIENTE VARCHAR2(30),
  VALOR_COMPRA NUMBER(18,4),
  FECHA_SOLICITUD DATE,
  COD_COMPRA VARCHAR2(10),
  DESC_COMPRA VARCHAR2(400),
  COD_ERROR VARCHAR2(10),
  DESC_ERROR VARCHAR2(400),
  ID_TRANS_PROV VARCHAR2(40),
  NIT_CLIENTE VARCHAR2(30),
  NOMBRE VARCHAR2(200),
  FECHA_TRANS VARCHAR2(40),
  VALOR_TRANS NUMBER(18,4),
  LEYENDA VARCHAR2(400),
  ESTADO VARCHAR2(1),
  DOCUMENTO NUMBER(18),
  FECHA_RESPUESTA DATE
);
-- A purchase voided at the service the same day (FrmMarchamos: WMS_P_CREDITOEK_IAPAGS): ESTADO 'A', by
-- whom, and the service's void number.
ALTER TABLE TDA_CREDITOEK_PAGOS ADD COLUMN IF NOT EXISTS ANULADO_POR VARCHAR2(30);
ALTER TABLE TDA_CREDITOEK_PAGOS ADD COLUMN IF NOT EXISTS ID_TRANS_ANUL VARCHAR2(40);
ALTER TABLE TDA_CREDITOEK_PAGOS ADD COLUMN IF NOT EXISTS FECHA_ANULACION DATE;

-- The failures of a CrediCuotas call (no answer, an answer without data, the service's own error), by
-- operation (WS: PAGO, ANULACION).
CREATE SEQUENCE IF NOT EXISTS TDA_S_CREDITOEK_ERROR;
CREATE TABLE IF NOT EXISTS TDA_CREDITOEK_ERRORES (
  ID NUMBER(18) NOT NULL PRIMARY KEY,
  REFERENCIA VARCHAR2(30),
  ERR_COD_EST VARCHAR2(10),
  ERR_DESC VARCHAR2(400),
  COD_ESTADO VARCHAR2(10),
  DESC_ESTADO VARCHAR2(400),
  ERROR VARCHAR2(4000),
  WS VARCHAR2(30),
  JORNADA NUMBER(18),
  FECHA DATE
);

-- Layaways (frmPayments Alt+P): the discount a layaway may take, the customer's (TIPO 'C') or the
-- employee's ('E'), as a percentage of each line (DescuentosApartados).
CREATE TABLE IF NOT EXISTS TDA_DESCUENTOS_APARTADO (
  TIPO VARCHAR2(1) NOT NULL PRIMARY KEY,
  PORCENTAJE NUMBER(8,4) NOT NULL
);

-- The points cards' categories by rank (ORDEN): a card moves up to the highest one whose MONTO_MINIMO its
-- invoices of the last twelve months reach (PTS_P_SUBIR_CLI_CAT); each move is kept, and told once at the
-- till (PTS_F_ACTTIPO, then AVISADO 'S').
CREATE TABLE IF NOT EXISTS PTS_CATEGORIAS_MONTO (
  CATEGORIA VARCHAR2(20) NOT NULL PRIMARY KEY,
  ORDEN NUMBER(18) NOT NULL,
  MONTO_MINIMO NUMBER(18,4) NOT NULL
);
CREATE TABLE IF NOT EXISTS PTS_CAMBIOS_CATEGORIA (
  TARJETA VARCHAR2(40) NOT NULL,
  ANTERIOR VARCHAR2(20),
  NUEVA VARCHAR2(20),
  FECHA DATE,
  AVISADO VARCHAR2(1)
);

DELIMITER //
-- Moves the card up to the category its purchases reach (never down).
CREATE OR REPLACE PROCEDURE PTS_P_SUBIR_CLI_CAT(p_tarjeta VARCHAR2) AS
  v_compras NUMBER;
  v_actual VARCHAR2(20);
  v_orden NUMBER;
  v_nueva VARCHAR2(20);
BEGIN
  SELECT MAX(CATEGORIA) INTO v_actual FROM PTS_TARJETAS WHERE TARJETA = p_tarjeta;
  SELECT NVL(SUM(TOTAL), 0) INTO v_compras FROM WMS_DOCUMENTOS
   WHERE TARJETA1 = p_tarjeta AND TIPO_DOCUMENTO = 'F' AND NVL(SITUACION, 0) <> 11
     AND FECHA_EMISION >= ADD_MONTHS(CURDATE(), -12);
  SELECT NVL(MAX(ORDEN), 0) INTO v_orden FROM PTS_CATEGORIAS_MONTO WHERE CATEGORIA = v_actual;
  SELECT MAX(CATEGORIA) INTO v_nueva FROM PTS_CATEGORIAS_MONTO
   WHERE ORDEN = (SELECT MAX(ORDEN) FROM PTS_CATEGORIAS_MONTO WHERE MONTO_MINIMO <= v_compras);
  IF v_nueva IS NOT NULL AND (SELECT ORDEN FROM PTS_CATEGORIAS_MONTO WHERE CATEGORIA = v_nueva) > v_orden THEN
    UPDATE PTS_TARJETAS SET CATEGORIA = v_nueva, FECHA_MODIFICACION = SYSDATE WHERE TARJETA = p_tarjeta;
    INSERT INTO PTS_CAMBIOS_CATEGORIA (TARJETA, ANTERIOR, NUEVA, FECHA, AVISADO)
    VALUES (p_tarjeta, v_actual, v_nueva, SYSDATE, 'N');
  END IF;
END;
//
-- The category the card moved to and was not yet told at the till ('-1' for none); telling marks it told.
CREATE OR REPLACE FUNCTION PTS_F_ACTTIPO(p_tarjeta VARCHAR2) RETURN VARCHAR2 AS
  v_nueva VARCHAR2(20);
BEGIN
  SELECT MAX(NUEVA) INTO v_nueva FROM PTS_CAMBIOS_CATEGORIA WHERE TARJETA = p_tarjeta AND AVISADO = 'N';
  IF v_nueva IS NULL THEN
    RETURN '-1';
  END IF;
  UPDATE PTS_CAMBIOS_CATEGORIA SET AVISADO = 'S' WHERE TARJETA = p_tarjeta AND AVISADO = 'N';
  RETURN v_nueva;
END;
//
-- A layaway's discount: each line of the order takes the percentage of its kind (C customer, E
-- employee) instead of its own.
CREATE OR REPLACE PROCEDURE POS_P_DESCUENTOS_APARTADO(p_documento NUMBER, p_tipo VARCHAR2) AS
  v_porcentaje NUMBER(18,4);
BEGIN
  SELECT NVL(MAX(PORCENTAJE), 0) INTO v_porcentaje FROM TDA_DESCUENTOS_APARTADO WHERE TIPO = p_tipo;
  UPDATE WMS_SKUS_X_DOCUMENTO
     SET PORCENTAJE1 = v_porcentaje,
         DESCUENTO = ROUND(CANTIDAD * (NVL(PRECIO_UNITARIO, 0) + NVL(IMPUESTO, 0)) * v_porcentaje / 100, 2)
   WHERE DOCUMENTO = p_documento AND CANTIDAD > 0;
END;
//
DELIMITER ;

-- The CrediCuotas balance queries (Pelrotra.mObtener_Saldo, from frmNumTarjeta): each one's answer
-- (WMS_P_CREDITOEK_ICONS) or its failure (WMS_P_CREDITOEK_ECONS), under the query's reference.
CREATE SEQUENCE IF NOT EXISTS TDA_S_CREDITOEK_CONSULTA;
CREATE TABLE IF NOT EXISTS TDA_CREDITOEK_CONSULTAS (
  REFERENCIA NUMBER(18) NOT NULL,
  ERR_COD_ESTADO VARCHAR2(10),
  ERR_DESC VARCHAR2(400),
  COD_ESTADO VARCHAR2(10),
  DESC_ESTADO VARCHAR2(400),
  CEDULA VARCHAR2(30),
  NOMBRE VARCHAR2(200),
  SALDO_DISP NUMBER(18,4),
  SALDO_POST NUMBER(18,4),
  CUOTA NUMBER(18,4),
  MONTO NUMBER(18,4),
  ERROR VARCHAR2(4000),
  JORNADA NUMBER(18),
  FECHA DATE
);

DELIMITER //
-- The text of a CrediCuotas voucher (format p_formato of PAR_FORMATO_IMPRESIONES: its fixed texts, VARIABLE
-- 1, in order) for the purchase p_id of TDA_CREDITOEK_PAGOS: the customer, the service's transaction, the
-- amount and the date of the answer.
CREATE OR REPLACE FUNCTION TDA_F_TEXTO_VOUCHER_CREDITOEK(p_id NUMBER, p_formato NUMBER) RETURN LONGTEXT AS
  v_texto LONGTEXT := '';
BEGIN
  FOR f IN (SELECT VALOR FROM PAR_FORMATO_IMPRESIONES WHERE FORMATO = p_formato AND VARIABLE = 1 AND LINEA_PADRE IS NULL ORDER BY SECUENCIA) LOOP
    v_texto := v_texto || f.VALOR || CHR(10);
  END LOOP;
  FOR c IN (SELECT ID_CLIENTE, NOMBRE, ID_TRANS_PROV, NVL(VALOR_TRANS, VALOR_COMPRA) MONTO, FECHA_RESPUESTA, ESTADO
              FROM TDA_CREDITOEK_PAGOS WHERE ID_PAGO = p_id) LOOP
    v_texto := v_texto || 'Cliente: ' || c.ID_CLIENTE || ' ' || NVL(c.NOMBRE, '') || CHR(10)
            || 'Transaccion: ' || NVL(c.ID_TRANS_PROV, '') || CHR(10)
            || 'Monto: ' || CAST(CAST(ROUND(NVL(c.MONTO, 0), 2) AS DECIMAL(18,2)) AS CHAR) || CHR(10)
            || 'Fecha: ' || TO_CHAR(NVL(c.FECHA_RESPUESTA, SYSDATE), 'DD/MM/YYYY HH24:MI') || CHR(10)
            || CASE WHEN c.ESTADO = 'A' THEN 'ANULADA' || CHR(10) ELSE '' END;
  END LOOP;
  RETURN v_texto;
END;
//
-- Writes a voucher's text to the file that imprimir.bat prints: the folder of the print files (RIMP,
-- /tmp/rallator/ when unset), named after the voucher, or after the user when TTXT is "U".
CREATE OR REPLACE PROCEDURE WMS_P_GENERAR_IMPRVO(p_id NUMBER, p_formato NUMBER, p_usuario VARCHAR2) AS
  v_carpeta VARCHAR2(400);
  v_archivo VARCHAR2(400);
BEGIN
  SELECT NVL(MAX(VALOR), '/tmp/rallator/') INTO v_carpeta FROM CG_PARAMETERS WHERE PARAMETRO = 'RIMP' AND VALOR <> '';
  SELECT v_carpeta || CASE WHEN MAX(VALOR) = 'U' THEN p_usuario ELSE CAST(p_id AS CHAR) END || '.txt'
    INTO v_archivo FROM CG_PARAMETERS WHERE PARAMETRO = 'TTXT';
  SET @texto_voucher = TDA_F_TEXTO_VOUCHER_CREDITOEK(p_id, p_formato);
  EXECUTE IMMEDIATE 'SELECT @texto_voucher INTO DUMPFILE ''' || REPLACE(v_archivo, '''', '') || '''';
END;
//
DELIMITER ;
