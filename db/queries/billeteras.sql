-- Named queries of the third-party credit and wallets of the payment screen (frmPayments). Tables in
-- db/schema/billeteras.sql.
SET sql_mode=ORACLE;

-- CrediCuotas EK (Crear_Pago_CREDICUOTSEK): the request logged before the Genesis service is called, its
-- answer, and its failures.
REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'WMS_P_CREDITOEK_ICPAGS',
 'REPLACE INTO TDA_CREDITOEK_PAGOS (ID_PAGO, REFERENCIA, SUCURSAL, USUARIO, CAJA, JORNADA, ID_CLIENTE, VALOR_COMPRA, FECHA_SOLICITUD) VALUES (&pREFERENCIA&, ''&pID&'', ''&pSUCURSAL&'', ''&pUSUARIO&'', &pCAJA&, &pJORNADA&, ''&pIDCLIENTE&'', &pVALORCOMPRA&, SYSDATE)'),
('PDV', 'WMS_P_CREDITOEK_IRPAGS',
 'UPDATE TDA_CREDITOEK_PAGOS SET COD_COMPRA = ''&pCOD_COMPRA&'', DESC_COMPRA = ''&pDESC_COMPR&'', COD_ERROR = ''&pCOD_ERROR&'', DESC_ERROR = ''&pDESC_ERROR&'', ID_TRANS_PROV = ''&pID_TRANS_PROV&'', NIT_CLIENTE = ''&pNIT_CLIENTE&'', NOMBRE = ''&pNOMBRE&'', FECHA_TRANS = ''&pFECHA_TRANS&'', VALOR_TRANS = &pVALORCOMPRA&, LEYENDA = ''&pLEYENDA&'', ESTADO = ''&pESTADO&'', JORNADA = &pJORNADA&, DOCUMENTO = &pDOC&, FECHA_RESPUESTA = SYSDATE WHERE ID_PAGO = &pREFERENCIA&'),
('PDV', 'WMS_P_CREDITOEK_ERROR',
 'INSERT INTO TDA_CREDITOEK_ERRORES (ID, REFERENCIA, ERR_COD_EST, ERR_DESC, COD_ESTADO, DESC_ESTADO, ERROR, WS, JORNADA, FECHA) VALUES (TDA_S_CREDITOEK_ERROR.NEXTVAL, ''&pREFERENCIA&'', ''&pERR_COD_EST&'', ''&pERR_DESC&'', ''&pCOD_ESTADO&'', ''&pDESC_ESTADO&'', ''&pERROR&'', ''&pWS&'', &pJORNADA&, SYSDATE)');

-- Layaway (btnApartado_Click): the coupon and line discounts taken off the order, and the layaway's own
-- discount (tipo_descuento C customer, E employee).
REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'DeleteDiscountToDocument',
 'UPDATE WMS_SKUS_X_DOCUMENTO SET PORCENTAJE1 = 0, DESCUENTO = 0 WHERE DOCUMENTO = &DOCUMENTO&'),
('PDV', 'DescuentosApartados',
 'CALL POS_P_DESCUENTOS_APARTADO(&DOCUMENTO&, ''&tipo_descuento&'')');


-- The points card's category after an invoice (FrmCambCatTarj): moved up by its purchases, and the new one
-- told once.
REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'PTS_P_SUBIR_CLI_CAT',
 'CALL PTS_P_SUBIR_CLI_CAT(''&pTARJETA&'')'),
('PDV', 'PTS_F_ACTTIPO',
 'SELECT PTS_F_ACTTIPO(''&pTARJETA&'') FROM DUAL');
