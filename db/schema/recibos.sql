-- The printed text of the receipts of the services sold at the till (frmPagoServicios: phone top-ups,
-- Nicaragua top-ups, Western Union, the CNFL, AyA and DHL bills), which GENERAR_IMPRESION_POS writes
-- for imprimir.bat when it is handed a receipt in its receipt type's format (TDA_F_TEXTO_DOCUMENTO).
SET sql_mode=ORACLE;
SET NAMES utf8mb4;

DELIMITER //
-- The text of a service receipt in its format, as TDA_F_TEXTO_DOCUMENTO writes a document's: the fixed
-- texts (1), the receipt's number (813), date (802), customer (804), phone (806), the service paid with
-- its reference, authorization and amount (810, under the line's text), total (809) and cashier (819).
-- The receipts are those of TDA_RECIBOS_SERV, and the Western Union sends and payouts invoiced (RWU),
-- whose customer is the sender of a send and the beneficiary of a payout, and whose amount is the amount
-- with its charges, as the shift report gives them. A RapiBAC receipt (RBC) prints in the format of its
-- convention (PROVEEDOR): 12 card payment RTBAC, 13 deposit RDBAC, 14 withdrawal RRBAC; a reversed RapiBAC
-- movement (TDA_BAC_MOVIMIENTOS, by its consecutive) prints as RABAC, the movement with its reference, number
-- and amount, reversed by whom; a RapiBAC currency exchange (TDA_BAC_MESA_CAMBIO) as RTCBAC, its rate,
-- conversion and the amount handed over. NULL when the document is no receipt of a type that
-- prints in this format (CG_REF_CODES "DOCUMENTOS TIENDA", RV_MPCC02).
CREATE OR REPLACE FUNCTION TDA_F_TEXTO_RECIBO_SERV(p_documento NUMBER, p_formato NUMBER) RETURN LONGTEXT AS
  v_texto LONGTEXT;
  v_linea VARCHAR2(2000);
BEGIN
  FOR r IN (SELECT R.DOCUMENTO, R.FECHA, R.SERVICIO, R.CLIENTE, R.TELEFONO, R.REFERENCIA, R.AUTORIZACION, R.TOTAL,
                   (SELECT MAX(U.NOMBRE) FROM CG_USUARIOS U WHERE U.USUARIO = R.USUARIO) CAJERO
              FROM (SELECT S.DOCUMENTO, DECODE(S.TIPO, 'RBC', DECODE(S.PROVEEDOR, '12', 'RTBAC', '13', 'RDBAC', '14', 'RRBAC', S.TIPO), S.TIPO) TIPO, S.FECHA, NVL(S.OPERADOR, S.SERVICIO) SERVICIO, S.CLIENTE, S.TELEFONO,
                           NVL(S.REFERENCIA, S.TELEFONO) REFERENCIA, S.ID_TRANS AUTORIZACION, S.TOTAL, S.USUARIO
                      FROM TDA_RECIBOS_SERV S
                    UNION ALL
                    SELECT W.DOCUMENTO, 'RWU', W.FECHA, DECODE(W.TIPO, 'E', 'Envio', 'Pago'), DECODE(W.TIPO, 'E', W.REMITENTE, W.BENEFICIARIO),
                           NULL, W.MTCN, NULL, W.MONTO + NVL(W.CARGOS, 0), W.USUARIO_FACT
                      FROM WU_TRANSACCIONES W
                    UNION ALL
                    SELECT M.CONSECUTIVO, 'RABAC', M.FECHA_REVERSION, M.NOMBRE_CONVENIO, M.CLIENTE, NULL, M.REFERENCIA,
                           CAST(M.CONSECUTIVO AS CHAR), NVL(M.MONTO_CONVERS, NVL(M.MONTO_RETIRO, M.TOTAL)), M.REVERSADO_POR
                      FROM TDA_BAC_MOVIMIENTOS M WHERE M.ESTADO = 'R'
                    UNION ALL
                    SELECT T.DOCUMENTO, 'RTCBAC', T.FECHA, TDA_F_MONTO(T.TIPO_CAMBIO), T.CLIENTE, NULL, TDA_F_MONTO(T.CONVERSION),
                           NULL, T.MONTO, T.CAJERO
                      FROM TDA_BAC_MESA_CAMBIO T) R
             WHERE R.DOCUMENTO = p_documento
               AND EXISTS (SELECT 1 FROM CG_REF_CODES C WHERE C.RV_DOMAIN = 'DOCUMENTOS TIENDA' AND C.RV_LOW_VALUE = R.TIPO AND C.RV_MPCC02 = p_formato)
             LIMIT 1) LOOP
    v_texto := '';
    FOR f IN (SELECT F.VARIABLE, F.VALOR,
                     (SELECT NVL(MIN(C.ENCABEZADO), '') FROM PAR_COLUMNAS_FORMATO C WHERE C.FORMATO = F.FORMATO AND C.SECUENCIA = F.SECUENCIA AND C.COLUMNA = 1) ENCABEZADO
                FROM PAR_FORMATO_IMPRESIONES F WHERE F.FORMATO = p_formato AND F.LINEA_PADRE IS NULL ORDER BY F.SECUENCIA) LOOP
      v_linea := CASE f.VARIABLE
        WHEN 1 THEN f.VALOR
        WHEN 813 THEN f.ENCABEZADO || r.DOCUMENTO
        WHEN 802 THEN f.ENCABEZADO || TO_CHAR(r.FECHA, 'DD/MM/YYYY')
        WHEN 804 THEN f.ENCABEZADO || ' ' || r.CLIENTE
        WHEN 806 THEN f.ENCABEZADO || ' ' || r.TELEFONO
        WHEN 810 THEN f.VALOR || CHR(10) || RPAD(NVL(r.SERVICIO, ' '), 14) || ' ' || RPAD(NVL(r.REFERENCIA, ' '), 16) ||
                      NVL2(r.AUTORIZACION, ' ' || r.AUTORIZACION, '') || ' ' || LPAD(TDA_F_MONTO(r.TOTAL), 12)
        WHEN 809 THEN f.ENCABEZADO || ' ' || TDA_F_MONTO(r.TOTAL)
        WHEN 819 THEN f.ENCABEZADO || ' ' || r.CAJERO
      END;
      IF v_linea IS NOT NULL THEN
        v_texto := v_texto || v_linea || CHR(10);
      END IF;
    END LOOP;
  END LOOP;
  RETURN v_texto;
END;
//
DELIMITER ;
