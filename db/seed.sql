-- The least that lets the program start: one user (ADMIN, password "admin") holding the root module
-- under which CApp creates the modules it finds missing (CApp.SolutionModule as Program.Main sets it),
-- and the language of the screens (CApp.idioma "es").
SET sql_mode=ORACLE;

INSERT IGNORE INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('ADMIN', 'Administrador', SHA2('admin', 256));
INSERT IGNORE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('RALLATOR_TIENDA', NULL, 'Punto de venta');
INSERT IGNORE INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('ADMIN', 'RALLATOR_TIENDA');
INSERT IGNORE INTO sfa_idiomas (IDIOMA, NOMBRE) VALUES (1, 'es');

-- payments1 (frmPayments): the base currency, the names of the payment types (the payment list shows
-- them), and the types the store takes: cash and card.
INSERT IGNORE INTO CG_MONEDAS (MONEDA, DESCRIPCION, SIMBOLO, BASE, TASA_CAMBIO, CLUB) VALUES (1, 'Colones', '₡', 'S', 1, 'S');
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES
  ('TIPO PAGO', '0', 'Enganche'), ('TIPO PAGO', '1', 'Tarjeta'), ('TIPO PAGO', '3', 'Efectivo'), ('TIPO PAGO', '4', 'Cheque'),
  ('TIPO PAGO', '5', 'Crédito'), ('TIPO PAGO', '6', 'Vales y Certificados'), ('TIPO PAGO', '8', 'Pronto Pago'),
  ('TIPO PAGO', '10', 'Depósito'), ('TIPO PAGO', '12', 'Exención de Impuestos'), ('TIPO PAGO', '14', 'Gift Card'),
  ('TIPO PAGO', '15', 'Anticipos'), ('TIPO PAGO', '16', 'Puntos'), ('TIPO PAGO', '24', 'Nota de Crédito'),
  ('TIPO PAGO', '25', 'Transferencia'), ('TIPO PAGO', '30', 'Apartado'), ('TIPO PAGO', '31', 'Asociaciones'),
  ('TIPO PAGO', '32', 'Credix'), ('TIPO PAGO', '33', 'Monedero Alo'), ('TIPO PAGO', '34', 'CrediCuotas EK'),
  ('TIPO PAGO', '35', 'Flexi'), ('TIPO PAGO', '37', 'SINPE Móvil'), ('TIPO PAGO', '40', 'Zunify');
INSERT IGNORE INTO WMS_TIPOS_PAGO (TIPO, DESCRIPCION) VALUES ('1', 'Tarjeta'), ('3', 'Efectivo');
-- login: what the start and the log-in read. The parameters (CG_PARAMETERS) at their plainest: the shift
-- is looked up by user and register (VJSC N), a shift of another day only warns (MMJF NO), the session
-- stays logged in after entering (DASO N), the billing option set of frmMainPOS (MAFD 1), the voucher and
-- tax-exemption buttons shown in billing (FOVC, FOEI D), points enabled (DPTS N), no logo (LOGO, LOG1).
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('VJSC', 'N', 'Jornada por usuario sin caja (S) o por usuario y caja'),
('MAFD', '1', 'Modo de facturacion'),
('FOVC', 'D', 'Vales y cupones en facturacion (D) o en pagos (P)'),
('FOEI', 'D', 'Exencion de impuestos en facturacion (D) o en pagos (P)'),
('DASO', 'N', 'Cerrar la sesion al entrar a una opcion (X)'),
('MMJF', 'NO', 'Jornada de otro dia: SI impide facturar, VA advierte'),
('DPTS', 'N', 'Deshabilitar puntos (S)'),
('LOGO', '', 'Logo de la pantalla de ingreso'),
('LOG1', '', 'Logo alterno de la pantalla de ingreso');
-- The regular expressions the screens check their entries with.
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES
('EXPRESIONES REGULARES', 'DEFAULT', '[a-zA-Z0-9() @.ñÑáéíóúÁÉÍÓÚ,"/#_-]+'),
('EXPRESIONES REGULARES', 'NIT', '[a-zA-Z0-9-]+'),
('EXPRESIONES REGULARES', 'DIRECCION', '[a-zA-Z0-9() @.ñÑáéíóúÁÉÍÓÚ,"/#_-]+'),
('EXPRESIONES REGULARES', 'EMAIL', '[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+[.][a-zA-Z]{2,}'),
('EXPRESIONES REGULARES', 'TELEFONO', '[0-9 ()+-]+'),
('EXPRESIONES REGULARES', 'TARJETA', '[0-9]{13,19}'),
('EXPRESIONES REGULARES', 'CHEQUE', '[0-9]+');
-- Register 1 (the registry's Caja), the version of the POS it runs (the version the log-in shows), the
-- company, and the module whose holders have a shift (Program.Jornada reads TDA_Payments).
INSERT IGNORE INTO TDA_CAJAS (CAJA, DESCRIPCION, VERSION_POS) VALUES (1, 'Caja 1', '8.0.0');
INSERT IGNORE INTO WMS_EMPRESAS (EMPRESA, NOMBRE, NIT, DIRECCION, TELEFONO) VALUES (1, 'Tienda', '0000000000', 'San Jose', '0000-0000');
INSERT IGNORE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('TDA_Payments', 'RALLATOR_TIENDA', 'Pagos');
-- The billing screen (frmMainPOS): the parameters its opening reads (TPEE the name of company cash, PCCP
-- "X" to ask the customer's data at each new order, BEBF "N" to hide the FONABE returns), the customer
-- of a new order (NSCF, the final consumer), the state of a new line (TDDF, 1 automatic dispatch), the
-- gift-certificate product (SPIV) that vouchers and gift certificates are sold and redeemed as, and the
-- refund types of a return.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('TPEE', 'Efectivo Empresa', 'Nombre del efectivo empresa'),
('PCCP', 'N', 'X: pide los datos del cliente al empezar un pedido'),
('BEBF', 'S', 'N: oculta las devoluciones FONABE'),
('NSCF', '1', 'Socio consumidor final'),
('TDDF', '1', 'Situación de una línea nueva'),
('SPIV', '900001', 'Producto certificado de regalo');
INSERT IGNORE INTO WMS_SOCIOS (SOCIO, NOMBRE, NIT, CLIENTE) VALUES (1, 'CONSUMIDOR FINAL', 'CF', 'S');
INSERT IGNORE INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO)
VALUES (900001, '900001', 'CERTIFICADO DE REGALO', 0, 0, 0, 'A');
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES
('TIPO DEVOLUCION', 'EF', 'Efectivo'),
('TIPO DEVOLUCION', 'NC', 'Nota de Crédito'),
('TIPO DEVOLUCION', 'VA', 'Vale');
-- billing1: the daily exchange-rate prompt of billing (TCID "X" asks for the rates once a day; UFTC, the
-- day they were last asked, is stamped by billing and must be there to keep the stamp).
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('TCID', 'N', 'X: pide las tasas de cambio al entrar a facturar, una vez al dia'),
('UFTC', '', 'Fecha del ultimo ingreso de las tasas de cambio');
-- billing3: the gift receipt of an invoice (frmConstanciaRegalo, Alt+F4 in billing) prints with the format
-- of the reference row DOCUMENTOS TIENDA / CR (printer RV_MPCC00, format RV_MPCC02, copies RV_MPNC02): its
-- title, the invoice number and the products with their quantities, without prices.
SET NAMES utf8mb4;
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02) VALUES
('DOCUMENTOS TIENDA', 'CR', 'Constancia de regalo', 'PDF', '1201', 1);
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(1201, 1, 0, 1, 'CONSTANCIA DE REGALO', 'DejaVu Sans', 9, '', NULL),
(1201, 2, 0, 813, '', 'DejaVu Sans', 8, '', NULL),
(1201, 3, 0, 802, '', 'DejaVu Sans', 8, '', NULL),
(1201, 4, 2, 810, '', 'DejaVu Sans', 8, 'Ch', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(1201, 1, 1, '', 1, 200, 0, 'DejaVu Sans', 9, 1, 200, 'DejaVu Sans', 9),
(1201, 2, 1, 'Factura: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(1201, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(1201, 4, 1, 'Cant', 0, 40, 0, 'DejaVu Sans', 8, 0, 40, 'DejaVu Sans', 8),
(1201, 4, 2, 'Descripcion', 0, 160, 0, 'DejaVu Sans', 8, 0, 160, 'DejaVu Sans', 8);
-- billing3: the donation item (SADO) that a donation (Alt+O in billing) is added to the order as, at the
-- amount the customer gives.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES ('SADO', '900002', 'Producto de donación');
INSERT IGNORE INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO)
VALUES (900002, '900002', 'DONACION', 0, 0, 0, 'A');
-- billing3: the customer PelroTra (CPTR), the credit company that Alt+W in billing makes the order's customer.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES ('CPTR', '900003', 'Cliente PelroTra');
INSERT IGNORE INTO WMS_SOCIOS (SOCIO, NOMBRE, NIT, CLIENTE) VALUES (900003, 'PELROTRA', '900003', 'S');
-- billing2: the quotation (frmMainPOS, Alt+C) is the report COTI, shown in the preview: the base report
-- of a printed document (XRDocumento), one copy, printed on the PDF printer from the preview.
INSERT IGNORE INTO WMS_POSDOCTOS (CODIGO, FORMATO, BASE_FORMATO, CODIGO_FORMATO, NO_COPIAS, PREIMPRESION, IMPRESORA, TIPO)
VALUES ('COTI', 9, 'XRDocumento', 'COTI', 1, 'X', 'PDF', 'COTIZACION');
-- billing2: the kinds of exoneration document of the electronic invoice (frmMainPOS, Alt+X).
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES
('TIPO EXONERACION', '01', 'Compras autorizadas'),
('TIPO EXONERACION', '02', 'Ventas exentas a diplomáticos'),
('TIPO EXONERACION', '03', 'Autorizado por ley especial'),
('TIPO EXONERACION', '04', 'Exenciones Dirección General de Hacienda'),
('TIPO EXONERACION', '05', 'Transitorio V'),
('TIPO EXONERACION', '06', 'Transitorio IX'),
('TIPO EXONERACION', '07', 'Transitorio XVII'),
('TIPO EXONERACION', '99', 'Otros');
-- rapibac: the RapiBAC screen (FrmRapibac). Its company (BACE) and conventions (12 card payments,
-- 13 deposits, 14 withdrawals) with their kinds of key (13 card number typed, 14 account by card or
-- number, 15 withdrawal by card); the service's transactions by the codes the screen asks for; the
-- currencies and kinds of id it lists; the register's terminal, user and password at the service
-- (the stand-in stubs/RapiBac), copies and wait; the limits (RBAC deposit, BRMX withdrawal), the cash
-- fund (BFDO), the rates (TCVE sell, TCCO buy) and the PIN pad's working key (BLLV); the print
-- formats of its receipts (DOCUMENTOS TIENDA).
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES
('RAPIBAC', 'BACE', '1'),
('MONEDAS BAC', '1', 'Colon'),
('MONEDAS BAC', '2', 'Dolar'),
('MONEDAS RETIRO BAC', '1', 'Colon'),
('TIPO IDENTIFICACION BAC', '1', 'Cédula física'),
('TIPO IDENTIFICACION BAC', '2', 'Cédula jurídica'),
('TIPO IDENTIFICACION BAC', '3', 'DIMEX');
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02) VALUES
('DOCUMENTOS TIENDA', 'RTBAC', 'Pago de tarjeta RapiBAC', 'PDF', '3041', 1),
('DOCUMENTOS TIENDA', 'RDBAC', 'Depósito RapiBAC', 'PDF', '3042', 1),
('DOCUMENTOS TIENDA', 'RRBAC', 'Retiro RapiBAC', 'PDF', '3043', 1),
('DOCUMENTOS TIENDA', 'RTCBAC', 'Mesa de cambio RapiBAC', 'PDF', '3045', 1),
('DOCUMENTOS TIENDA', 'RABAC', 'Reversión RapiBAC', 'PDF', '3046', 1);
INSERT IGNORE INTO TDA_BAC_CONVENIOS (COD_EMPRESA, NOMBRE_EMPRESA, COD_CONVENIO, NOMBRE_CONVENIO) VALUES
(1, 'BAC CREDOMATIC', 12, 'Pago de tarjetas'),
(1, 'BAC CREDOMATIC', 13, 'Depósitos a cuenta'),
(1, 'BAC CREDOMATIC', 14, 'Retiros de cuenta');
INSERT IGNORE INTO TDA_BAC_LLAVES (COD_EMPRESA, COD_CONVENIO, TIPO_LLAVE, DESCRIPCION) VALUES
(1, 12, 13, 'Número de tarjeta'),
(1, 13, 14, 'Cuenta (tarjeta o número)'),
(1, 14, 15, 'Tarjeta de débito');
INSERT IGNORE INTO TDA_BAC_TRANSACCIONES (CODIGO, ID, NOMBRE, INTEGRADO) VALUES
('APTE', 1, 'AperturaTerminal', 'N'),
('DECU', 100, 'ConsultaCuentaBancaria', 'S'),
('DEPO', 103, 'DepositoCuentaBancaria', 'S'),
('CRCB', 104, 'ConsultaRetiroCuentaBancaria', 'S'),
('RECU', 105, 'RetiroCuentaBancaria', 'S'),
('COPA', 120, 'ConsultaPagoTarjetaCredito', 'S'),
('PATA', 121, 'PagoTarjetaCredito', 'S'),
('COTA', 123, 'ConsultaDocumentosTarjeta', 'N'),
('RPATA', 122, 'ReversarPagoTarjetaCredito', 'N');
INSERT IGNORE INTO TDA_BAC_PARAMETROS (CAJA, TERMINAL, TIENDA, USUARIO, CLAVE, CANT_IMPRESIONES, TIEMPO) VALUES
(1, 'T0000001', 'TIENDA 1', 'rapibac', 'rapibac', 1, 0);
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('RBAC', '1000000', 'Monto máximo de depósito RapiBAC'),
('BRMX', '200000', 'Monto máximo de retiro RapiBAC'),
('BFDO', '500000', 'Fondo de la caja para RapiBAC'),
('TCVE', '520', 'Tipo de cambio de venta'),
('TCCO', '510', 'Tipo de cambio de compra'),
('BLLV', '0123456789ABCDEFFEDCBA9876543210', 'Llave de trabajo de las pistas del PIN pad RapiBAC');
