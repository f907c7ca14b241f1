-- Named queries of the service-payment screen frmPagoServicios (module PDV) that its Telefonía panel adds:
-- the receipt of a phone top-up made through the provider's web service (tables in db/schema/servicios.sql).
SET sql_mode=ORACLE;

REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('PDV', 'WMS_P_RECIBORECARGA',
 'INSERT INTO TDA_RECIBOS_SERV (DOCUMENTO, TIPO, SERVICIO, ID_LOG, CAJA, USUARIO, TOTAL, JORNADA, ID_TRANS, TELEFONO, PROVEEDOR, OPERADOR, IMPRESIONES, FECHA) VALUES (&pDocumento&, ''REC'', ''RECARGA'', NULLIF(''&pID&'', ''''), NULLIF(''&pCaja&'', ''''), ''&pUsuario&'', NULLIF(''&pTotal&'', ''''), NULLIF(''&pJornada&'', ''''), ''&pIdTRans&'', ''&pTelefono&'', ''&pProveedor&'', ''&pOperador&'', 0, SYSDATE)');
