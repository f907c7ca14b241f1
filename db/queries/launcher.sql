-- Named queries of the launcher screens of frmLogin and of the screens nothing opens that the catalogue
-- lacked (procedures in db/schema/launcher.sql).
SET sql_mode=ORACLE;

REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
-- frmCancelInvoice: annuls the invoice chosen, refusing one unknown or already annulled.
('PDV', 'AnularFacturaCaja',
 'BEGIN POS_P_ANULAR_FACTURA(&DOCUMENTO&, ''&USUARIO&''); END;'),
-- FrmBitacora: the attendance marks (TDA_MARCAS) entered on a date, with the user's name; the date comes as
-- DateTime.ToString() of the program's culture, here the invariant one (MM/dd/yyyy HH:mm:ss).
('PDV', 'C_MARCAS_FECHA',
 'SELECT M.CONSECUTIVO, M.USUARIO EMAIL, U.NOMBRE NOMBRES, CAST(NULL AS VARCHAR2(30)) TIPO_USUARIO, M.ENTRADA, CAST(NULL AS VARCHAR2(30)) TIPO_ENTRADA, M.SALIDA, CAST(NULL AS VARCHAR2(30)) TIPO_SALIDA, CAST(NULL AS VARCHAR2(1)) MARCA_JEFE, CAST(NULL AS DATE) ENTRADA_JEFE, CAST(NULL AS DATE) SALIDA_JEFE, M.OBSERVACIONES, M.ENTRADA CREADO_EL FROM TDA_MARCAS M LEFT JOIN CG_USUARIOS U ON U.USUARIO = M.USUARIO WHERE M.ENTRADA >= STR_TO_DATE(SUBSTRING_INDEX(''&fecha&'', '' '', 1), ''%m/%d/%Y'') AND M.ENTRADA < ADDDATE(STR_TO_DATE(SUBSTRING_INDEX(''&fecha&'', '' '', 1), ''%m/%d/%Y''), 1) ORDER BY M.ENTRADA');
