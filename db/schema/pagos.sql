-- Schema of the payment screen's invoicing (frmPayments F12 → PDV.Facturacion): what the posting of an
-- invoice does after its rows are written (numbering from the register's invoice book, stock, points,
-- vouchers, serials), the gift cards sold on an order, the PLUS membership cards, the raffles, and the
-- text file of a document that GENERAR_IMPRESION_POS* writes for imprimir.bat to print.
SET sql_mode=ORACLE;
SET NAMES utf8mb4;

-- The gift cards sold on an order: activated (TIPO 'A') or reloaded (TIPO 'R') by the points service
-- when the order is invoiced (ID_MAESTRO, the service's transaction), with the invoice that sold them and
-- the balance the service gave back.
CREATE TABLE IF NOT EXISTS TDA_GIFTCARDS_X_DOCUMENTO (
  DOCUMENTO NUMBER(18) NOT NULL,
  TARJETA VARCHAR2(40) NOT NULL,
  TIPO VARCHAR2(1) NOT NULL,
  MONTO NUMBER(18,4),
  ID_MAESTRO VARCHAR2(40),
  FACTURA NUMBER(18),
  SALDO NUMBER(18,4),
  MODIFICADO_POR VARCHAR2(30),
  PRIMARY KEY (DOCUMENTO, TARJETA, TIPO)
);

-- The points taken off an invoice's lines while it is paid with points (cleared when it is invoiced).
CREATE TABLE IF NOT EXISTS TDA_DESCUENTOS_PTS (
  DOCUMENTO NUMBER(18) NOT NULL,
  LINEA NUMBER(18) NOT NULL,
  PUNTOS NUMBER(18,4),
  MONTO NUMBER(18,4),
  PRIMARY KEY (DOCUMENTO, LINEA)
);

-- The raffles of the store: from FECHA_INICIO to FECHA_FIN every CADA-th invoice of at least
-- MONTO_MINIMO wins a voucher of MONTO_VALE; the winning invoices, and the prizes not handed over.
CREATE TABLE IF NOT EXISTS TDA_RIFAS (
  RIFA NUMBER(18) NOT NULL PRIMARY KEY,
  DESCRIPCION VARCHAR2(200),
  FECHA_INICIO DATE,
  FECHA_FIN DATE,
  MONTO_MINIMO NUMBER(18,4),
  CADA NUMBER(18),
  MONTO_VALE NUMBER(18,4),
  ESTADO VARCHAR2(1)
);
CREATE TABLE IF NOT EXISTS TDA_RIFAS_GANADORES (
  DOCUMENTO NUMBER(18) NOT NULL PRIMARY KEY,
  RIFA NUMBER(18),
  SOCIO NUMBER(18),
  VALE NUMBER(18),
  ESTADO VARCHAR2(1),
  CAJA NUMBER(18),
  USUARIO VARCHAR2(30),
  FECHA DATE
);

DELIMITER //
-- The posting of an invoice (wms_p_documentos.procesar_facturas_in, in the invoicing's transaction): the
-- invoice takes the next number of its register's active invoice book (an error when the book is used
-- up or expired; the document number when the register has no book), its order and the order's lines
-- are marked invoiced, and the stock of each line's warehouse goes down.
CREATE OR REPLACE PROCEDURE WMS_P_PROCESAR_FACTURA(p_documento NUMBER) AS
  v_caja NUMBER;
  v_pedido NUMBER;
  v_serie VARCHAR2(20);
  v_numero NUMBER;
  v_libros NUMBER;
BEGIN
  SELECT CAJA, DOCUMENTO_PADRE INTO v_caja, v_pedido FROM WMS_DOCUMENTOS WHERE DOCUMENTO = p_documento;
  IF (SELECT NO_DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = p_documento) IS NULL THEN
    SELECT COUNT(*) INTO v_libros FROM TDA_TALONARIOS WHERE CAJA = v_caja AND NVL(ACTIVO, 'S') = 'S';
    IF v_libros = 0 THEN
      UPDATE WMS_DOCUMENTOS SET NO_DOCUMENTO = p_documento WHERE DOCUMENTO = p_documento;
    ELSE
      SELECT MIN(SERIE) INTO v_serie FROM TDA_TALONARIOS
       WHERE CAJA = v_caja AND NVL(ACTIVO, 'S') = 'S' AND NVL(VENCE, SYSDATE) >= CURDATE()
         AND NVL(ACTUAL, NUMERO_INICIAL - 1) < NUMERO_FINAL;
      IF v_serie IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El talonario de facturas de la caja esta agotado o vencido';
      END IF;
      UPDATE TDA_TALONARIOS SET ACTUAL = NVL(ACTUAL, NUMERO_INICIAL - 1) + 1 WHERE CAJA = v_caja AND SERIE = v_serie;
      SELECT ACTUAL INTO v_numero FROM TDA_TALONARIOS WHERE CAJA = v_caja AND SERIE = v_serie;
      UPDATE WMS_DOCUMENTOS SET SERIE = v_serie, NO_DOCUMENTO = v_numero WHERE DOCUMENTO = p_documento;
    END IF;
  END IF;
  UPDATE WMS_SKUS_X_DOCUMENTO P SET FACTURADO = CANTIDAD WHERE P.DOCUMENTO = v_pedido AND P.USUARIO_ANULO IS NULL;
  UPDATE WMS_EXISTENCIAS E SET EXISTENCIA = EXISTENCIA -
         (SELECT SUM(L.CANTIDAD) FROM WMS_SKUS_X_DOCUMENTO L WHERE L.DOCUMENTO = p_documento AND L.SKU = E.SKU AND L.BODEGA = E.BODEGA)
   WHERE EXISTS (SELECT 1 FROM WMS_SKUS_X_DOCUMENTO L WHERE L.DOCUMENTO = p_documento AND L.SKU = E.SKU AND L.BODEGA = E.BODEGA);
END;
//

-- The points an invoice earns its customer: one point for each PTSV of its total (none without PTSV).
CREATE OR REPLACE PROCEDURE WMS_P_CALCULA_PUNTOS(p_documento NUMBER) AS
  v_valor NUMBER;
BEGIN
  SELECT MAX(CAST(VALOR AS DECIMAL(18,4))) INTO v_valor FROM CG_PARAMETERS WHERE PARAMETRO = 'PTSV' AND VALOR <> '';
  IF v_valor > 0 THEN
    UPDATE WMS_SOCIOS S SET PUNTOS = NVL(PUNTOS, 0) + (SELECT FLOOR(D.TOTAL / v_valor) FROM WMS_DOCUMENTOS D WHERE D.DOCUMENTO = p_documento)
     WHERE S.SOCIO = (SELECT D.SOCIO FROM WMS_DOCUMENTOS D WHERE D.DOCUMENTO = p_documento);
  END IF;
END;
//

-- The raffle an invoice wins (0 when none): the open raffle whose minimum it reaches and of which it is
-- the CADA-th invoice since the raffle began.
CREATE OR REPLACE FUNCTION TDA_F_GANA_RIFA(p_documento NUMBER) RETURN NUMBER AS
  v_rifa NUMBER := 0;
BEGIN
  SELECT NVL(MIN(R.RIFA), 0) INTO v_rifa
    FROM TDA_RIFAS R, WMS_DOCUMENTOS D
   WHERE D.DOCUMENTO = p_documento AND R.ESTADO = 'A' AND SYSDATE BETWEEN R.FECHA_INICIO AND R.FECHA_FIN
     AND D.TOTAL >= NVL(R.MONTO_MINIMO, 0) AND NVL(R.CADA, 0) > 0
     AND MOD((SELECT COUNT(*) FROM WMS_DOCUMENTOS F WHERE F.TIPO_DOCUMENTO = 'F' AND NVL(F.SITUACION, 0) <> 11
               AND F.FECHA_EMISION >= R.FECHA_INICIO AND F.DOCUMENTO <= p_documento AND F.TOTAL >= NVL(R.MONTO_MINIMO, 0)), R.CADA) = 0;
  RETURN v_rifa;
END;
//

-- An amount as the printed documents show it: two decimals, no thousands separator.
CREATE OR REPLACE FUNCTION TDA_F_MONTO(p_monto NUMBER) RETURN VARCHAR2 AS
BEGIN
  RETURN CAST(CAST(ROUND(NVL(p_monto, 0), 2) AS DECIMAL(18,2)) AS CHAR);
END;
//

-- The text of a printed document in one of the formats of PAR_FORMATO_IMPRESIONES (its fixed texts, the
-- invoice number, customer, lines, total, payments and change), one line of text for each line of
-- the format (a line with rows, one for each), as GENERAR_IMPRESION_POS writes it to a file.
CREATE OR REPLACE FUNCTION TDA_F_TEXTO_DOCUMENTO(p_documento NUMBER, p_formato NUMBER) RETURN LONGTEXT AS
  v_texto LONGTEXT := '';
  v_linea VARCHAR2(2000);
BEGIN
  FOR f IN (SELECT F.SECUENCIA, F.VARIABLE, F.VALOR,
                   (SELECT NVL(MIN(C.ENCABEZADO), '') FROM PAR_COLUMNAS_FORMATO C WHERE C.FORMATO = F.FORMATO AND C.SECUENCIA = F.SECUENCIA AND C.COLUMNA = 1) ENCABEZADO
              FROM PAR_FORMATO_IMPRESIONES F WHERE F.FORMATO = p_formato AND F.LINEA_PADRE IS NULL ORDER BY F.SECUENCIA) LOOP
    v_linea := NULL;
    IF f.VARIABLE = 1 THEN
      v_linea := f.VALOR;
    ELSIF f.VARIABLE = 813 THEN
      SELECT f.ENCABEZADO || NVL2(SERIE, SERIE || '-', '') || NO_DOCUMENTO INTO v_linea FROM WMS_DOCUMENTOS WHERE DOCUMENTO = p_documento;
    ELSIF f.VARIABLE = 802 THEN
      SELECT f.ENCABEZADO || TO_CHAR(FECHA_EMISION, 'DD/MM/YYYY') INTO v_linea FROM WMS_DOCUMENTOS WHERE DOCUMENTO = p_documento;
    ELSIF f.VARIABLE = 804 THEN
      SELECT f.ENCABEZADO || ' ' || MAX(S.NOMBRE) INTO v_linea FROM WMS_DOCUMENTOS D, WMS_SOCIOS S WHERE D.DOCUMENTO = p_documento AND S.SOCIO = D.SOCIO;
    ELSIF f.VARIABLE = 819 THEN
      SELECT f.ENCABEZADO || ' ' || MAX(U.NOMBRE) INTO v_linea FROM WMS_DOCUMENTOS D, CG_USUARIOS U WHERE D.DOCUMENTO = p_documento AND U.USUARIO = D.CREADO_POR;
    ELSIF f.VARIABLE = 810 THEN
      v_linea := f.VALOR;
      FOR l IN (SELECT L.CANTIDAD, K.DESCRIPCION, L.CANTIDAD * (L.PRECIO_UNITARIO + NVL(L.IMPUESTO, 0)) - NVL(L.DESCUENTO, 0) TOTAL
                  FROM WMS_SKUS_X_DOCUMENTO L LEFT JOIN WMS_SKUS K ON K.SKU = L.SKU WHERE L.DOCUMENTO = p_documento ORDER BY L.LINEA) LOOP
        v_linea := v_linea || CHR(10) || TDA_F_MONTO(l.CANTIDAD) || ' ' || RPAD(NVL(l.DESCRIPCION, ' '), 30) || ' ' || LPAD(TDA_F_MONTO(l.TOTAL), 12);
      END LOOP;
    ELSIF f.VARIABLE = 809 THEN
      SELECT f.ENCABEZADO || ' ' || TDA_F_MONTO(TOTAL) INTO v_linea FROM WMS_DOCUMENTOS WHERE DOCUMENTO = p_documento;
    ELSIF f.VARIABLE = 814 THEN
      v_linea := f.VALOR;
      FOR p IN (SELECT NVL(R.RV_MEANING, P.TIPO_PAGO) TIPO, P.VALOR FROM WMS_PAGO_DOCUMENTOS P LEFT JOIN CG_REF_CODES R ON R.RV_DOMAIN = 'TIPO PAGO' AND R.RV_LOW_VALUE = P.TIPO_PAGO
                 WHERE P.DOCUMENTO IN (SELECT A.RECIBO FROM DOC_ABONO_DOCUMENTOS A WHERE A.DOCUMENTO = p_documento) ORDER BY P.DOCUMENTO, P.LINEA) LOOP
        v_linea := v_linea || CHR(10) || RPAD(p.TIPO, 30) || ' ' || LPAD(TDA_F_MONTO(p.VALOR), 12);
      END LOOP;
    ELSIF f.VARIABLE = 2 THEN
      SELECT f.ENCABEZADO || ' ' || TDA_F_MONTO(NVL(SUM(NVL(P.PAGADO, 0) - NVL(P.VALOR, 0) - NVL(P.DONADO, 0)), 0)) INTO v_linea
        FROM WMS_PAGO_DOCUMENTOS P WHERE P.DOCUMENTO IN (SELECT A.RECIBO FROM DOC_ABONO_DOCUMENTOS A WHERE A.DOCUMENTO = p_documento);
    ELSIF f.VARIABLE = 846 THEN
      SELECT F_LETRAS(TOTAL) INTO v_linea FROM WMS_DOCUMENTOS WHERE DOCUMENTO = p_documento;
    END IF;
    IF v_linea IS NOT NULL THEN
      v_texto := v_texto || v_linea || CHR(10);
    END IF;
  END LOOP;
  RETURN v_texto;
END;
//

-- The voucher of a card transaction (TDA_LOG_TARJETAS): card, approval, reference and amount.
CREATE OR REPLACE FUNCTION TDA_F_TEXTO_VOUCHER(p_id NUMBER) RETURN LONGTEXT AS
  v_texto LONGTEXT := '';
BEGIN
  FOR t IN (SELECT TARJETA, AUTORIZACION, REFERENCIA, MONTO FROM TDA_LOG_TARJETAS WHERE ID_TR_TARJ = p_id) LOOP
    v_texto := 'VOUCHER TARJETA' || CHR(10) || 'Tarjeta: ' || t.TARJETA || CHR(10) || 'Autorizacion: ' || t.AUTORIZACION || CHR(10) ||
               'Referencia: ' || t.REFERENCIA || CHR(10) || 'Monto: ' || TDA_F_MONTO(t.MONTO) || CHR(10);
  END LOOP;
  RETURN v_texto;
END;
//

-- Writes a text to a print file of the print folder (parameter RIMP, /tmp/rallator/ when unset).
CREATE OR REPLACE PROCEDURE TDA_P_ESCRIBIR_IMPRESION(p_nombre VARCHAR2, p_texto LONGTEXT) AS
  v_carpeta VARCHAR2(400);
BEGIN
  SELECT NVL(MAX(VALOR), '/tmp/rallator/') INTO v_carpeta FROM CG_PARAMETERS WHERE PARAMETRO = 'RIMP' AND VALOR <> '';
  SET @texto_documento = p_texto;
  EXECUTE IMMEDIATE 'SELECT @texto_documento INTO DUMPFILE ''' || REPLACE(v_carpeta || p_nombre, '''', '') || '''';
END;
//

-- The invoice with the voucher of a card transaction that paid it, in the invoice's file.
CREATE OR REPLACE PROCEDURE GENERAR_IMPRESION_POSV(p_documento NUMBER, p_formato NUMBER, p_usuario VARCHAR2, p_id NUMBER) AS
BEGIN
  TDA_P_ESCRIBIR_IMPRESION(CAST(p_documento AS CHAR) || '.txt', TDA_F_TEXTO_DOCUMENTO(p_documento, p_formato) || CHR(10) || TDA_F_TEXTO_VOUCHER(p_id));
END;
//

-- The voucher of a card transaction alone, in a file named after the transaction; in the formats of the
-- CrediCuotas vouchers (DOCUMENTOS TIENDA VFCE, CAFC) the CrediCuotas purchase p_id instead.
CREATE OR REPLACE PROCEDURE WMS_P_GENERAR_IMPRVO(p_id NUMBER, p_formato NUMBER, p_usuario VARCHAR2) AS
  v_credicuotas NUMBER;
BEGIN
  SELECT COUNT(*) INTO v_credicuotas FROM CG_REF_CODES
   WHERE RV_DOMAIN = 'DOCUMENTOS TIENDA' AND RV_LOW_VALUE IN ('VFCE', 'CAFC') AND RV_MPCC02 = CAST(p_formato AS CHAR);
  IF v_credicuotas > 0 THEN
    TDA_P_ESCRIBIR_IMPRESION(CAST(p_id AS CHAR) || '.txt', TDA_F_TEXTO_VOUCHER_CREDITOEK(p_id, p_formato));
  ELSE
    TDA_P_ESCRIBIR_IMPRESION(CAST(p_id AS CHAR) || '.txt', TDA_F_TEXTO_VOUCHER(p_id));
  END IF;
END;
//

-- Writes a document's text (TDA_F_TEXTO_DOCUMENTO) to the file that imprimir.bat prints: the folder of
-- the print files (parameter RIMP, /tmp/rallator/ when unset), named after the document, or after the
-- user when TTXT is "U" (the names the program hands imprimir.bat).
CREATE OR REPLACE PROCEDURE GENERAR_IMPRESION_POS(p_documento NUMBER, p_formato NUMBER, p_usuario VARCHAR2) AS
  v_carpeta VARCHAR2(400);
  v_archivo VARCHAR2(400);
BEGIN
  SELECT NVL(MAX(VALOR), '/tmp/rallator/') INTO v_carpeta FROM CG_PARAMETERS WHERE PARAMETRO = 'RIMP' AND VALOR <> '';
  SELECT v_carpeta || CASE WHEN MAX(VALOR) = 'U' THEN p_usuario ELSE CAST(p_documento AS CHAR) END || '.txt'
    INTO v_archivo FROM CG_PARAMETERS WHERE PARAMETRO = 'TTXT';
  SET @texto_documento = NVL(TDA_F_TEXTO_RECIBO_SERV(p_documento, p_formato), TDA_F_TEXTO_DOCUMENTO(p_documento, p_formato));
  EXECUTE IMMEDIATE 'SELECT @texto_documento INTO DUMPFILE ''' || REPLACE(v_archivo, '''', '') || '''';
END;
//
DELIMITER ;

-- The voucher that invoicing prints (report VALE, base XRVale): its number, amount, expiry and the
-- customer it was issued to.
CREATE OR REPLACE VIEW TDA_V_VALES AS
  SELECT V.VALE, V.MONTO, V.VENCE_EL, S.NOMBRE
  FROM DOC_VALES V LEFT JOIN WMS_SOCIOS S ON S.SOCIO = V.SOCIO;
