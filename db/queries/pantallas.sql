-- screens: named queries of the screens that the log-in opens besides billing (reprints, e-commerce,
-- shift close). The warranty certificates: the invoice's missing warranties are made first
-- (WMS_P_GENERAR_GARANTIAS), then read; a SKU sent as the literal text SKU (no product chosen) takes
-- every product of the invoice.
SET sql_mode=ORACLE;

REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('Reports', 'DsRepPreimpresos.TDA_V_REP_PREIMPRESOS',
 'SELECT DOCUMENTO, SERIE, NO_DOCUMENTO, FECHA_EMISION, NOMBRE, NIT, TOTAL, CUOTAS FROM TDA_V_REP_PREIMPRESOS WHERE DOCUMENTO = &DOCUMENTO&'),
('Reports', 'ExecImpresionGarantias',
 'CALL WMS_P_GENERAR_GARANTIAS(&DOCUMENTO&)'),
('Reports', 'dsGarantias.TDA_V_IMPRESION_GARANTIAS',
 'SELECT DOCUMENTO, SKU, GARANTIA, FACTURA, NOMBRE, DESCRIPCION, SERIE, VENCIMIENTO FROM TDA_V_IMPRESION_GARANTIAS WHERE DOCUMENTO = &DOCUMENTO& AND SKU = &SKU& ORDER BY GARANTIA');
