-- Named queries of the card payments on the bank terminal (FrmEmisor2, the voids of frmPayments and
-- FrmMarchamos): the register's terminal and the log of card transactions (db/schema/tarjetas.sql).
SET sql_mode=ORACLE;

REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'HayDatos',
 'SELECT COUNT(1) FROM TDA_TERMINALES_TARJETA WHERE CAJA = &CAJA&'),
('PDV', 'ObtDatosB',
 'SELECT HOST, PUERTO, LLAVE FROM TDA_TERMINALES_TARJETA WHERE CAJA = &CAJA& AND EMISOR = &EMISOR&'),
('PDV', 'ObtDatosBNCR',
 'SELECT HOST, PUERTO, LLAVE FROM TDA_TERMINALES_TARJETA WHERE CAJA = &CAJA& AND EMISOR = 2'),
('PDV', 'Sig_Id_tr_tarj',
 'SELECT TDA_S_LOG_TARJETAS.NEXTVAL FROM DUAL'),
('PDV', 'Ini_Log_Tarjetas',
 'INSERT INTO TDA_LOG_TARJETAS (ID_TR_TARJ, CAJA, JORNADA, TIPO, USUARIO, EMISOR, MONTO, ESTADO, FECHA) VALUES (&ID_TR_TARJ&, &CAJA&, CAST(NULLIF(''&JORNADA&'', '''') AS DECIMAL(18)), ''&TIPO&'', ''&USUARIO&'', &EMISOR&, &MONTO&, ''&ESTADO&'', SYSDATE)'),
('PDV', 'Ini_Log_Tarjetas_Anul',
 'INSERT INTO TDA_LOG_TARJETAS (ID_TR_TARJ, DOCUMENTO, CAJA, JORNADA, TIPO, USUARIO, EMISOR, MONTO, ESTADO, FECHA) VALUES (&ID_TR_TARJ&, CAST(NULLIF(''&DOCUMENTO&'', '''') AS DECIMAL(18)), &CAJA&, CAST(NULLIF(''&JORNADA&'', '''') AS DECIMAL(18)), ''&TIPO&'', ''&USUARIO&'', &EMISOR&, &MONTO&, ''&ESTADO&'', SYSDATE)'),
('PDV', 'Fin_Log_Tarjetas',
 'UPDATE TDA_LOG_TARJETAS SET TARJETA = ''&TARJETA&'', AUTORIZACION = ''&AUTORIZACION&'', REFERENCIA = ''&REFERENCIA&'', ESTADO = ''&ESTADO&'', ERRORES = ''&ERRORES&'', FECHA_FIN = SYSDATE WHERE ID_TR_TARJ = &ID_TR_TARJ&'),
('PDV', 'Fin_Log_TarjetasBNCR',
 'UPDATE TDA_LOG_TARJETAS SET TARJETA = ''&TARJETA&'', AUTORIZACION = ''&AUTORIZACION&'', REFERENCIA = ''&REFERENCIA&'', ESTADO = ''&ESTADO&'', ERRORES = ''&ERRORES&'', INVOICE = ''&pINVOICE&'', TRAMA = ''&pTRAMA&'', FECHA_FIN = SYSDATE WHERE ID_TR_TARJ = &ID_TR_TARJ&'),
('PDV', 'Act_Log_Tarjetas',
 'UPDATE TDA_LOG_TARJETAS SET DOCUMENTO = &DOCUMENTO& WHERE ID_TR_TARJ = &ID_TR_TARJ&'),
('PDV', 'MontoTrans',
 'SELECT MAX(MONTO) FROM TDA_LOG_TARJETAS WHERE TARJETA = ''&TARJETA&'' AND AUTORIZACION = ''&AUTORIZACION&'' AND REFERENCIA = ''&REFERENCIA&'' AND TIPO = ''Venta'' AND ESTADO = ''Aprobada''');

-- Mis Puntos: the holders kept at the till (WMS_CLIENTES_MIS_PUNTOS) that frmNumTarjeta and frmAfiliacion
-- read, whether their data must be brought up to date (PTSA S: always when the e-mail is missing or wrong;
-- else when the holder lacks an e-mail or an id), the PLUS club message of a card or id, the technology
-- products that points may not pay, the points a payment may take (no more than what the order still
-- owes), and the PelroTra credit customer behind a card (the holder's id when the holder belongs to
-- PelroTra).
REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'GET_ACTUALIZA_VALUE',
 'SELECT NVL((SELECT VALOR FROM CG_PARAMETERS WHERE PARAMETRO = ''PTSA''), ''N'') FROM DUAL'),
('PDV', 'GET_ACTUALIZA_PERT',
 'SELECT CASE WHEN EXISTS (SELECT 1 FROM WMS_CLIENTES_MIS_PUNTOS WHERE TARJETA = ''&TARJETA&'' AND (NVL(EMAIL, '''') = '''' OR NVL(CEDULA, '''') = '''')) THEN ''S'' ELSE ''N'' END FROM DUAL'),
('PDV', 'GET_ACTUALIZA_PERC',
 'SELECT CASE WHEN EXISTS (SELECT 1 FROM WMS_CLIENTES_MIS_PUNTOS WHERE CEDULA = ''&CEDULA&'' AND NVL(EMAIL, '''') = '''') THEN ''S'' ELSE ''N'' END FROM DUAL'),
('PDV', 'ConsultaEmailxTarjeta',
 'SELECT NVL(EMAIL, '''') FROM WMS_CLIENTES_MIS_PUNTOS WHERE TARJETA = ''&TARJETA&'''),
('PDV', 'ConsultaEmail',
 'SELECT NVL(EMAIL, '''') FROM WMS_CLIENTES_MIS_PUNTOS WHERE CEDULA = ''&CEDULA&'' ORDER BY FECHA_CREACION DESC LIMIT 1'),
('PDV', 'MSJPLUSC',
 'SELECT MAX(''Cliente con membresía PLUS activa'') FROM PLUS_TARJETAS WHERE ESTADO = ''A'' AND (TARJETA = ''&pTARJETA&'' OR CEDULA = ''&pCEDULA&'')'),
('PDV', 'WMS_F_CHEQUEA_SI_E_TECNO',
 'SELECT CASE WHEN EXISTS (SELECT 1 FROM WMS_SKUS_X_DOCUMENTO L, WMS_SKUS K WHERE L.DOCUMENTO = &pDocumento& AND K.SKU = L.SKU AND NVL(K.TECNOLOGIA, ''N'') = ''S'' AND L.USUARIO_ANULO IS NULL) THEN 1 ELSE 0 END FROM DUAL'),
('PDV', 'POS_F_APROBACION_PTS',
 'SELECT CASE WHEN &pTOTAL_PTS& <= 0 THEN ''El monto a pagar con puntos debe ser mayor a cero'' WHEN &pTOTAL_PTS& <= (SELECT TOTAL FROM WMS_DOCUMENTOS WHERE DOCUMENTO = &pDOCUMENTO&) - &pTOTAL_X_ABONAR& THEN ''1'' ELSE ''El monto a pagar con puntos excede el saldo del pedido'' END FROM DUAL'),
('PDV', 'IXSAVIO_F_CLIENTE_PELROTRA',
 'SELECT MAX(CEDULA) FROM WMS_CLIENTES_MIS_PUNTOS WHERE TARJETA = ''&TARJETA&'' AND PERTENECE_A = ''PelroTra''');

-- Mis Puntos at invoicing: the service's redemption kept with the invoice (WMS_IIDMAESTRO), the points the
-- invoice earned (WMS_IPtsFACTURA), the holder whose birthday is today (CUMPLEPTS, '0' else), the products
-- sent to earn points (FacturaMisPuntos one row a product, FacturaDMisPuntos one a line: for the baby club's
-- cards, TarjetaDPts).
REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'WMS_IIDMAESTRO',
 'INSERT INTO PTS_REDENCIONES (DOCUMENTO, ID_MAESTRO, FECHA) VALUES (&pDOCUMENTO&, ''&pIDMAESTRO&'', SYSDATE)'),
('PDV', 'WMS_IPtsFACTURA',
 'UPDATE WMS_DOCUMENTOS SET PUNTOS = &pPTSGANA& WHERE DOCUMENTO = &pDOCUMENTO&'),
('PDV', 'CUMPLEPTS',
 'SELECT NVL(MAX(CASE WHEN DATE_FORMAT(STR_TO_DATE(FECHA_NAC, ''%m/%d/%Y''), ''%m%d'') = DATE_FORMAT(SYSDATE, ''%m%d'') THEN CONCAT_WS('' '', NOMBRE, APELLIDO1) END), ''0'') FROM WMS_CLIENTES_MIS_PUNTOS WHERE TARJETA = ''&pTARJETA&'''),
('PDV', 'TarjetaDPts',
 'SELECT COUNT(1) FROM PTS_TARJETAS WHERE TARJETA = ''&pTarj&'' AND NVL(CLUB_BEBE, ''N'') = ''S'''),
('PDV', 'FacturaMisPuntos',
 'SELECT K.SKU_ALTERNO, MAX(K.DESCRIPCION), ''GENERAL'', ROUND(SUM(L.CANTIDAD * (L.PRECIO_UNITARIO + NVL(L.IMPUESTO, 0))), 2) FROM WMS_SKUS_X_DOCUMENTO L, WMS_SKUS K WHERE L.DOCUMENTO = &pDocumento& AND K.SKU = L.SKU GROUP BY K.SKU_ALTERNO ORDER BY K.SKU_ALTERNO'),
('PDV', 'FacturaDMisPuntos',
 'SELECT K.SKU_ALTERNO, K.DESCRIPCION, ''GENERAL'', ROUND(L.CANTIDAD * (L.PRECIO_UNITARIO + NVL(L.IMPUESTO, 0)), 2) FROM WMS_SKUS_X_DOCUMENTO L, WMS_SKUS K WHERE L.DOCUMENTO = &pDocumento& AND K.SKU = L.SKU ORDER BY L.LINEA');

-- Gift cards: one issued on an order (FrmOpciones, F9 in billing) is kept for its activation at invoicing
-- (GiftCards); a gift-card payment keeps the service's redemption as its authorization (WMS_AIDGIFTCARD).
REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'GiftCardPedido',
 'INSERT INTO TDA_GIFTCARDS_X_DOCUMENTO (DOCUMENTO, TARJETA, TIPO, MONTO) VALUES (&pDOCPEDIDO&, ''&pTARJETA&'', ''A'', &pMONTO&)'),
('PDV', 'WMS_AIDGIFTCARD',
 'UPDATE WMS_PAGO_DOCUMENTOS SET AUTORIZACION = ''&pIDMAESTRO&'' WHERE DOCUMENTO = &pDOCUMENTO& AND TIPO_PAGO = 14 AND TARJETA = ''&pTARJETA&'' AND VALOR = &pVALOR&');
