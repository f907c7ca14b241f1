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
-- marchamo: the BN service payments of frmPagoServicios (the Agua panel): the bank, agency and channel codes
-- the BN service is asked with (BNBC, BNAG, BNCA), its user (BNUS, BNPW), the extra copies of a receipt (BNCI)
-- and the pause between them in milliseconds (BNCT); the receipt prints with the format of DOCUMENTOS TIENDA /
-- RBN.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('BNBC', '151', 'Servicios BN: código del banco'),
('BNAG', '1', 'Servicios BN: código de la agencia'),
('BNCA', 'POS', 'Servicios BN: tipo de canal'),
('BNUS', 'POS', 'Servicios BN: usuario del servicio'),
('BNPW', '', 'Servicios BN: clave del servicio'),
('BNCI', '0', 'Servicios BN: copias adicionales del recibo'),
('BNCT', '0', 'Servicios BN: pausa entre copias (ms)');
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02) VALUES
('DOCUMENTOS TIENDA', 'RBN', 'Recibo de servicios BN', 'PDF', '5030', 1);
-- marchamo: the product a marchamo is billed as (SKMA, its code; the price is the receipt's amount) and the
-- customer its order is billed to (CLMA).
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('SKMA', '900005', 'Producto del marchamo'),
('CLMA', '900004', 'Cliente de los marchamos');
INSERT IGNORE INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO)
VALUES (900005, '900005', 'MARCHAMO', 0, 0, 0, 'A');
INSERT IGNORE INTO WMS_SOCIOS (SOCIO, NOMBRE, NIT, CLIENTE) VALUES (900004, 'MARCHAMOS', '900004', 'S');
-- billeteras: the CrediCuotas voucher (DOCUMENTOS TIENDA / VFCE, format 1301) printed as a text file.
SET NAMES utf8mb4;
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02) VALUES
('DOCUMENTOS TIENDA', 'VFCE', 'Voucher CrediCuotas', 'PDF', '1301', 1);
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(1301, 1, 0, 1, 'TIENDA', 'DejaVu Sans', 9, '', NULL),
(1301, 2, 0, 1, 'COMPROBANTE CREDICUOTAS', 'DejaVu Sans', 9, '', NULL);
-- tender (frmPayments F12): the parameters the invoicing reads (MDSE "SI" checks the customer's tax
-- exemption, UMDG "X" prints the generated warranties, TTXT "U" names the print files after the user,
-- TEID the wait in milliseconds before imprimir.bat prints, RIMP the folder of the print files), the
-- in-store payment types the store takes, and the invoice (DOCUMENTOS TIENDA / FAC) printed as a ticket
-- on the PDF printer in format 1101: the store, the invoice number, the customer, the lines, the
-- total, the payments, the change and the total in words.
SET NAMES utf8mb4;
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('MDSE', 'NO', 'SI: marca las facturas de clientes no exentos'),
('UMDG', 'N', 'X: imprime las garantias generadas'),
('TTXT', 'D', 'U: archivo de impresion por usuario; otro valor: por documento'),
('TEID', '200', 'Espera en milisegundos antes de imprimir el archivo de texto'),
('RIMP', '/tmp/rallator/', 'Carpeta de los archivos de impresion');
INSERT IGNORE INTO WMS_TIPOS_PAGO (TIPO, DESCRIPCION) VALUES
('0', 'Enganche'), ('4', 'Cheque'), ('5', 'Crédito'), ('6', 'Vales y Certificados'), ('8', 'Pronto Pago'),
('10', 'Depósito'), ('12', 'Exención de Impuestos'), ('15', 'Anticipos'), ('25', 'Transferencia');
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02) VALUES
('DOCUMENTOS TIENDA', 'FAC', 'Factura', 'PDF', '1101', 1);
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(1101, 1, 0, 1, 'TIENDA', 'DejaVu Sans', 9, '', NULL),
(1101, 2, 0, 813, '', 'DejaVu Sans', 8, '', NULL),
(1101, 3, 1, 804, '', 'DejaVu Sans', 8, '', NULL),
(1101, 4, 2, 810, 'Detalle', 'DejaVu Sans', 8, 'HCh', NULL),
(1101, 5, 1, 809, '', 'DejaVu Sans', 8, '', NULL),
(1101, 6, 2, 814, 'Pagos', 'DejaVu Sans', 8, 'C', NULL),
(1101, 7, 1, 2, '', 'DejaVu Sans', 8, '', NULL),
(1101, 8, 0, 846, '', 'DejaVu Sans', 8, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(1101, 1, 1, '', 1, 200, 0, 'DejaVu Sans', 9, 1, 200, 'DejaVu Sans', 9),
(1101, 2, 1, 'Factura: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(1101, 3, 1, 'Cliente:', 0, 150, 0, 'DejaVu Sans', 8, 0, 150, 'DejaVu Sans', 8),
(1101, 4, 1, 'Cant', 0, 30, 0, 'DejaVu Sans', 8, 0, 30, 'DejaVu Sans', 8),
(1101, 4, 2, 'Descripcion', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8),
(1101, 4, 3, 'Precio', 2, 60, 0, 'DejaVu Sans', 8, 2, 60, 'DejaVu Sans', 8),
(1101, 4, 4, 'Total', 2, 60, 0, 'DejaVu Sans', 8, 2, 60, 'DejaVu Sans', 8),
(1101, 5, 1, 'Total:', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8),
(1101, 6, 1, 'Pago', 0, 110, 0, 'DejaVu Sans', 8, 0, 110, 'DejaVu Sans', 8),
(1101, 6, 2, 'Monto', 2, 90, 0, 'DejaVu Sans', 8, 2, 90, 'DejaVu Sans', 8),
(1101, 7, 1, 'Vuelto:', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8),
(1101, 8, 1, '', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8);
-- card: the card payment on the bank terminal (frmPayments F2 → FrmEmisor2): the virtual card payment on
-- (TVAC S) through the Banco Nacional (EMI BNCR), and register 1's BN terminal (issuer 2) on 127.0.0.1.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('TVAC', 'S', 'Pago con tarjeta virtual (S)'),
('EMI', 'BNCR', 'Emisor de las tarjetas: BNCR Banco Nacional, otro Banco de Costa Rica');
INSERT IGNORE INTO TDA_TERMINALES_TARJETA (CAJA, EMISOR, HOST, PUERTO, LLAVE) VALUES (1, 2, '127.0.0.1', '5810', 'BNCR0001');
-- card: the tenders points (16) and gift card (14) of the payment screen (Alt+O, Alt+G), paid through the
-- "Mis Puntos" service (C_PPTS: http://127.0.0.1:8090/ when its parameters are unset).
INSERT IGNORE INTO WMS_TIPOS_PAGO (TIPO, DESCRIPCION) VALUES ('16', 'Puntos'), ('14', 'Gift Card');

-- billeteras: the CrediCuotas (Genesis) web service that C_PGEN names: its user, password and address, the
-- stand-in stubs/Genesis on 127.0.0.1:8212 (the port App.config gives wsGenesis).
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('GENU', 'genesis', 'Usuario del servicio CrediCuotas (Genesis)'),
('GENC', 'genesis', 'Clave del servicio CrediCuotas (Genesis)'),
('GENW', 'http://127.0.0.1:8212/ws_genesis/service.asmx', 'Dirección del servicio CrediCuotas (Genesis)');
-- billeteras: the SINPE Móvil (C_PSINPE: SNPU, SNPC) and Zunify (C_PZUNIFY: ZUNM, ZUNK) credentials of the
-- store; their addresses stay the queries' defaults, the stand-ins stubs/SinpeMovil (127.0.0.1:8092) and
-- stubs/Zunify (127.0.0.1:8093).
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('SNPU', 'sinpe', 'Usuario del comercio en el servicio SINPE Móvil'),
('SNPC', 'sinpe', 'Clave del comercio en el servicio SINPE Móvil'),
('ZUNM', 'comercio', 'Comercio en el servicio Zunify'),
('ZUNK', 'llave', 'Llave del comercio en el servicio Zunify');
-- marchamo: the receipt of a marchamo billed (format 5025, also its reprint) and of its void (5026), printed
-- by GENERAR_IMPRESION_POS from the receipt document: its number, date, customer, total and cashier.
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(5025, 1, 0, 1, 'RECIBO DE MARCHAMO', 'DejaVu Sans', 9, '', NULL),
(5025, 2, 0, 813, '', 'DejaVu Sans', 8, '', NULL),
(5025, 3, 0, 802, '', 'DejaVu Sans', 8, '', NULL),
(5025, 4, 1, 804, '', 'DejaVu Sans', 8, '', NULL),
(5025, 5, 1, 809, '', 'DejaVu Sans', 8, '', NULL),
(5025, 6, 1, 819, '', 'DejaVu Sans', 8, '', NULL),
(5026, 1, 0, 1, 'ANULACION DE MARCHAMO', 'DejaVu Sans', 9, '', NULL),
(5026, 2, 0, 813, '', 'DejaVu Sans', 8, '', NULL),
(5026, 3, 1, 809, '', 'DejaVu Sans', 8, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(5025, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(5025, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(5025, 4, 1, 'Cliente:', 0, 150, 0, 'DejaVu Sans', 8, 0, 150, 'DejaVu Sans', 8),
(5025, 5, 1, 'Total:', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8),
(5025, 6, 1, 'Cajero:', 0, 150, 0, 'DejaVu Sans', 8, 0, 150, 'DejaVu Sans', 8),
(5026, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(5026, 3, 1, 'Total:', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8);
