-- The least that lets the program start: one user (ADMIN, password "admin") holding the root module
-- under which CApp creates the modules it finds missing (CApp.SolutionModule as Program.Main sets it),
-- and the language of the screens (CApp.idioma "es").
SET sql_mode=ORACLE;

INSERT IGNORE INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('ADMIN', 'Administrador', SHA2('admin', 256));
INSERT IGNORE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('RALLATOR_TIENDA', NULL, 'Punto de venta');
INSERT IGNORE INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('ADMIN', 'RALLATOR_TIENDA');
INSERT IGNORE INTO sfa_idiomas (IDIOMA, NOMBRE) VALUES (1, 'es');

-- frmPayments: the base currency, the names of the payment types (the payment list shows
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
-- The daily exchange-rate prompt of billing (TCID "X" asks for the rates once a day; UFTC, the
-- day they were last asked, is stamped by billing and must be there to keep the stamp).
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('TCID', 'N', 'X: pide las tasas de cambio al entrar a facturar, una vez al dia'),
('UFTC', '', 'Fecha del ultimo ingreso de las tasas de cambio');
-- The gift receipt of an invoice (frmConstanciaRegalo, Alt+F4 in billing) prints with the format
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
-- The donation item (SADO) that a donation (Alt+O in billing) is added to the order as, at the
-- amount the customer gives.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES ('SADO', '900002', 'Producto de donación');
INSERT IGNORE INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO)
VALUES (900002, '900002', 'DONACION', 0, 0, 0, 'A');
-- The customer PelroTra (CPTR), the credit company that Alt+W in billing makes the order's customer.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES ('CPTR', '900003', 'Cliente PelroTra');
INSERT IGNORE INTO WMS_SOCIOS (SOCIO, NOMBRE, NIT, CLIENTE) VALUES (900003, 'PELROTRA', '900003', 'S');
-- The quotation (frmMainPOS, Alt+C) is the report COTI, shown in the preview: the base report
-- of a printed document (XRDocumento), one copy, printed on the PDF printer from the preview.
INSERT IGNORE INTO WMS_POSDOCTOS (CODIGO, FORMATO, BASE_FORMATO, CODIGO_FORMATO, NO_COPIAS, PREIMPRESION, IMPRESORA, TIPO)
VALUES ('COTI', 9, 'XRDocumento', 'COTI', 1, 'X', 'PDF', 'COTIZACION');
-- The kinds of exoneration document of the electronic invoice (frmMainPOS, Alt+X).
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES
('TIPO EXONERACION', '01', 'Compras autorizadas'),
('TIPO EXONERACION', '02', 'Ventas exentas a diplomáticos'),
('TIPO EXONERACION', '03', 'Autorizado por ley especial'),
('TIPO EXONERACION', '04', 'Exenciones Dirección General de Hacienda'),
('TIPO EXONERACION', '05', 'Transitorio V'),
('TIPO EXONERACION', '06', 'Transitorio IX'),
('TIPO EXONERACION', '07', 'Transitorio XVII'),
('TIPO EXONERACION', '99', 'Otros');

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
-- screens: the reprint of an invoice of subtype C (the fiscal credit invoice, frmRePrinting) and of a
-- consolidated invoice go on the pre-printed form (RV_MPNC03 1): the reports CFP and FCP, the base report of a
-- printed document on the PDF printer.
-- The e-commerce list (FrmListaEcom) filters its orders by state, and its search looks them up by order or
-- invoice number (the typed text stands in for @).
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC03, RV_MPNC03) VALUES
('DOCUMENTOS TIENDA', 'CF', 'Factura de crédito fiscal', 'CFP', 1),
('DOCUMENTOS TIENDA', 'FC', 'Factura consolidada', 'FCP', 1);
INSERT IGNORE INTO WMS_POSDOCTOS (CODIGO, FORMATO, BASE_FORMATO, CODIGO_FORMATO, NO_COPIAS, PREIMPRESION, IMPRESORA, TIPO)
VALUES ('CFP', 10, 'XRDocumento', 'CFP', 1, NULL, 'PDF', 'FACTURA'), ('FCP', 13, 'XRDocumento', 'FCP', 1, NULL, 'PDF', 'FACTURA CONSOLIDADA');
INSERT IGNORE INTO CG_USER_FILTERS (FILTER_NAME, WHERE_CLAUSE, USER_ID, MODULE_NAME) VALUES
('En tienda', 'AND CCOD_ESTADO = ''EI''', 'ADMIN', 'EnviosListadoPos'),
('Entregadas a cliente', 'AND CCOD_ESTADO = ''EC''', 'ADMIN', 'EnviosListadoPos'),
('Número de orden', 'AND CNUM_ORDEN = ''@''', 'ADMIN', 'EnviosListado_Combo'),
('Factura', 'AND CFACTURA = ''@''', 'ADMIN', 'EnviosListado_Combo');
-- screens: the promissory note (PAGARE) and the warranty certificate (CERG) print on the PDF printer.
INSERT IGNORE INTO WMS_POSDOCTOS (CODIGO, FORMATO, BASE_FORMATO, CODIGO_FORMATO, NO_COPIAS, PREIMPRESION, IMPRESORA, TIPO) VALUES
('PAGARE', 11, 'XRPagare', 'PAGARE', 1, NULL, 'PDF', 'PAGARE'),
('CERG', 12, 'XRGarantia', 'CERG', 1, NULL, 'PDF', 'GARANTIA');
-- screens: the text document of an e-commerce order delivered to its customer (FrmDetalleEcom,
-- FrmEntregaInmediata: format 3042, written by GENERAR_IMPRESION_POS and printed by imprimir.bat): the
-- invoice that billed the order, its date, customer, products and total.
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(3042, 1, 0, 1, 'CLICK AND COLLECT - ENTREGA', 'DejaVu Sans Mono', 9, '', NULL),
(3042, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(3042, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(3042, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(3042, 5, 0, 810, 'Cant Descripcion Total', 'DejaVu Sans Mono', 9, '', NULL),
(3042, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(3042, 2, 1, 'Factura: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3042, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3042, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3042, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9);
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
-- card: the card payment on the bank terminal (frmPayments F2 → FrmEmisor2): the virtual card payment on
-- (TVAC S) through the Banco Nacional (EMI BNCR), and register 1's BN terminal (issuer 2) on 127.0.0.1.
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('TVAC', 'S', 'Pago con tarjeta virtual (S)'),
('EMI', 'BNCR', 'Emisor de las tarjetas: BNCR Banco Nacional, otro Banco de Costa Rica');
INSERT IGNORE INTO TDA_TERMINALES_TARJETA (CAJA, EMISOR, HOST, PUERTO, LLAVE) VALUES (1, 2, '127.0.0.1', '5810', 'BNCR0001');
-- card: the tenders points (16) and gift card (14) of the payment screen (Alt+O, Alt+G), paid through the
-- "Mis Puntos" service (C_PPTS: http://127.0.0.1:8090/ when its parameters are unset).
INSERT IGNORE INTO WMS_TIPOS_PAGO (TIPO, DESCRIPCION) VALUES ('16', 'Puntos'), ('14', 'Gift Card');
-- marchamo: the product a marchamo is billed as (SKMA, its code; the price is the receipt's amount) and the
-- customer its order is billed to (CLMA).
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('SKMA', '900005', 'Producto del marchamo'),
('CLMA', '900004', 'Cliente de los marchamos');
INSERT IGNORE INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO)
VALUES (900005, '900005', 'MARCHAMO', 0, 0, 0, 'A');
INSERT IGNORE INTO WMS_SOCIOS (SOCIO, NOMBRE, NIT, CLIENTE) VALUES (900004, 'MARCHAMOS', '900004', 'S');
-- telco: the phone top-ups (frmPagoServicios, Telefonía): the provider whose top-ups go through the web service
-- WS_RecargasH2HSkt (QCARGA) and the operators; the Nicaragua top-ups (Claro NIC): the store's account at the
-- provider (HMUS user, HMPW key, HMSU branch), the least top-up in dollars (HMMI) and the dollar's buying and
-- selling rates (HMDC, HMDV); the receipt formats (DOCUMENTOS TIENDA, RV_MPCC02) of a phone top-up (REC), a
-- Nicaragua top-up (RHM), a Western Union transfer (RWU) and a bill of CNFL, AyA or DHL (RCN, RAY, RDH).
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES
('PROVEEDORES RECARGA', 'QCARGA', 'QCarga'),
('OPERADORES RECARGA', 'ICE', 'ICE Kolbi'),
('OPERADORES RECARGA', 'MOV', 'Movistar'),
('OPERADORES RECARGA', 'FM', 'Full Movil');
INSERT IGNORE INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES
('HMUS', 'TIENDA01', 'Recargas Nicaragua: usuario'),
('HMPW', 'clave01', 'Recargas Nicaragua: clave de acceso'),
('HMSU', '1', 'Recargas Nicaragua: cuenta de la sucursal'),
('HMMI', '1', 'Recargas Nicaragua: monto minimo en dolares'),
('HMDC', '530', 'Recargas Nicaragua: tipo de cambio de compra'),
('HMDV', '540', 'Recargas Nicaragua: tipo de cambio de venta');
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02) VALUES
('DOCUMENTOS TIENDA', 'REC', 'Recibo de recarga telefonica', 'PDF', '5101', 1),
('DOCUMENTOS TIENDA', 'RHM', 'Recibo de recarga Nicaragua', 'PDF', '5102', 1),
('DOCUMENTOS TIENDA', 'RWU', 'Comprobante Western Union', 'PDF', '5103', 1),
('DOCUMENTOS TIENDA', 'RCN', 'Recibo de pago CNFL', 'PDF', '5104', 1),
('DOCUMENTOS TIENDA', 'RAY', 'Recibo de pago AyA', 'PDF', '5105', 1),
('DOCUMENTOS TIENDA', 'RDH', 'Recibo de pago DHL', 'PDF', '5106', 1);
-- billeteras: the CrediCuotas voucher (DOCUMENTOS TIENDA / VFCE, format 1391) printed as a text file.
SET NAMES utf8mb4;
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02) VALUES
('DOCUMENTOS TIENDA', 'VFCE', 'Voucher CrediCuotas', 'PDF', '1391', 1);
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(1391, 1, 0, 1, 'TIENDA', 'DejaVu Sans', 9, '', NULL),
(1391, 2, 0, 1, 'COMPROBANTE CREDICUOTAS', 'DejaVu Sans', 9, '', NULL);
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
-- screens: the reprint console reads the print style of the invoice's reference row as a number (RV_MPNC03; 0
-- the ticket), where the payment screen takes a missing one as 0.
UPDATE CG_REF_CODES SET RV_MPNC03 = 0 WHERE RV_DOMAIN = 'DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FAC' AND RV_MPNC03 IS NULL;
-- screens: a credit note prints as a ticket on the PDF printer in format 1351 (frmRePrinting F6 and F8, the
-- payment screen after a return): its number, customer, lines and total.
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02, RV_MPNC03) VALUES
('DOCUMENTOS TIENDA', 'NC', 'Nota de crédito', 'PDF', '1351', 1, 0);
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(1351, 1, 0, 1, 'NOTA DE CREDITO', 'DejaVu Sans', 9, '', NULL),
(1351, 2, 0, 813, '', 'DejaVu Sans', 8, '', NULL),
(1351, 3, 1, 804, '', 'DejaVu Sans', 8, '', NULL),
(1351, 4, 2, 810, 'Detalle', 'DejaVu Sans', 8, 'HCh', NULL),
(1351, 5, 1, 809, '', 'DejaVu Sans', 8, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(1351, 1, 1, '', 1, 200, 0, 'DejaVu Sans', 9, 1, 200, 'DejaVu Sans', 9),
(1351, 2, 1, 'Nota de credito: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(1351, 3, 1, 'Cliente:', 0, 150, 0, 'DejaVu Sans', 8, 0, 150, 'DejaVu Sans', 8),
(1351, 4, 1, 'Cant', 0, 30, 0, 'DejaVu Sans', 8, 0, 30, 'DejaVu Sans', 8),
(1351, 4, 2, 'Descripcion', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8),
(1351, 4, 3, 'Precio', 2, 60, 0, 'DejaVu Sans', 8, 2, 60, 'DejaVu Sans', 8),
(1351, 4, 4, 'Total', 2, 60, 0, 'DejaVu Sans', 8, 2, 60, 'DejaVu Sans', 8),
(1351, 5, 1, 'Total:', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8);
-- screens: a receipt prints as a ticket on the PDF printer in format 1401 (frmRePrinting F10): its number,
-- customer and amount.
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPNC02, RV_MPNC03) VALUES
('DOCUMENTOS TIENDA', 'RP', 'Recibo', 'PDF', '1401', 1, 0);
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(1401, 1, 0, 1, 'RECIBO', 'DejaVu Sans', 9, '', NULL),
(1401, 2, 0, 813, '', 'DejaVu Sans', 8, '', NULL),
(1401, 3, 1, 804, '', 'DejaVu Sans', 8, '', NULL),
(1401, 4, 1, 809, '', 'DejaVu Sans', 8, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(1401, 1, 1, '', 1, 200, 0, 'DejaVu Sans', 9, 1, 200, 'DejaVu Sans', 9),
(1401, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(1401, 3, 1, 'Cliente:', 0, 150, 0, 'DejaVu Sans', 8, 0, 150, 'DejaVu Sans', 8),
(1401, 4, 1, 'Monto:', 0, 90, 0, 'DejaVu Sans', 8, 0, 90, 'DejaVu Sans', 8);
-- screens: an export invoice (subtype E) prints as the text document (RV_MPNC03 3) in the invoice's format 1101,
-- written by GENERAR_IMPRESION_POS and printed by imprimir.bat (or, with PIXV "NO", as the report CFP).
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING, RV_MPCC00, RV_MPCC02, RV_MPCC03, RV_MPNC02, RV_MPNC03) VALUES
('DOCUMENTOS TIENDA', 'EX', 'Factura de exportación', 'PDF', '1101', 'CFP', 1, 3);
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
-- The receipts of frmPagoServicios' services (formats 5101-5106 of DOCUMENTOS TIENDA REC, RHM, RWU, RCN,
-- RAY, RDH), written by GENERAR_IMPRESION_POS (TDA_F_TEXTO_RECIBO_SERV) and printed by imprimir.bat: the
-- receipt's number, date, customer, the service paid with its phone or reference, authorization and amount,
-- the total and the cashier.
SET NAMES utf8mb4;
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(5101, 1, 0, 1, 'RECARGA TELEFONICA', 'DejaVu Sans Mono', 9, '', NULL),
(5101, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(5101, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(5101, 4, 0, 810, 'Operador Telefono Autorizacion Monto', 'DejaVu Sans Mono', 9, '', NULL),
(5101, 5, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(5101, 6, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(5102, 1, 0, 1, 'RECARGA CLARO NICARAGUA', 'DejaVu Sans Mono', 9, '', NULL),
(5102, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(5102, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(5102, 4, 0, 810, 'Servicio Telefono Transaccion Monto US$', 'DejaVu Sans Mono', 9, '', NULL),
(5102, 5, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(5102, 6, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(5103, 1, 0, 1, 'WESTERN UNION', 'DejaVu Sans Mono', 9, '', NULL),
(5103, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(5103, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(5103, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(5103, 5, 0, 810, 'Tipo MTCN Monto', 'DejaVu Sans Mono', 9, '', NULL),
(5103, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(5103, 7, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(5104, 1, 0, 1, 'PAGO DE ELECTRICIDAD CNFL', 'DejaVu Sans Mono', 9, '', NULL),
(5104, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(5104, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(5104, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(5104, 5, 0, 810, 'Servicio NIS Monto', 'DejaVu Sans Mono', 9, '', NULL),
(5104, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(5104, 7, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(5105, 1, 0, 1, 'PAGO DE AGUA AyA', 'DejaVu Sans Mono', 9, '', NULL),
(5105, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(5105, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(5105, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(5105, 5, 0, 810, 'Servicio Numero de servicio Monto', 'DejaVu Sans Mono', 9, '', NULL),
(5105, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(5105, 7, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(5106, 1, 0, 1, 'PAGO DE ENVIOS DHL', 'DejaVu Sans Mono', 9, '', NULL),
(5106, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(5106, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(5106, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(5106, 5, 0, 810, 'Servicio Guia Monto', 'DejaVu Sans Mono', 9, '', NULL),
(5106, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(5106, 7, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(5101, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5101, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5101, 5, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5101, 6, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5102, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5102, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5102, 5, 1, 'Total US$:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5102, 6, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5103, 2, 1, 'Comprobante: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5103, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5103, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5103, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5103, 7, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5104, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5104, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5104, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5104, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5104, 7, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5105, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5105, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5105, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5105, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5105, 7, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5106, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5106, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5106, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5106, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5106, 7, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9);

-- The BN service receipt (DOCUMENTOS TIENDA RBN, format 5030), printed as the other service receipts are
-- (TDA_F_TEXTO_RECIBO_SERV): its number, date, customer, the service paid with its reference and amount,
-- the total and the cashier.
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(5030, 1, 0, 1, 'PAGO DE SERVICIOS BN', 'DejaVu Sans Mono', 9, '', NULL),
(5030, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(5030, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(5030, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(5030, 5, 0, 810, 'Servicio Recibo Monto', 'DejaVu Sans Mono', 9, '', NULL),
(5030, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(5030, 7, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(5030, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5030, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5030, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5030, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(5030, 7, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9);
-- The voucher issued at invoicing (VALE) prints on the PDF printer, base report XRVale.
INSERT IGNORE INTO WMS_POSDOCTOS (CODIGO, FORMATO, BASE_FORMATO, CODIGO_FORMATO, NO_COPIAS, PREIMPRESION, IMPRESORA, TIPO)
VALUES ('VALE', 14, 'XRVale', 'VALE', 1, NULL, 'PDF', 'VALE');

-- The RapiBAC receipts (TDA_RECIBOS_SERV RBC) in the formats of their convention, 3041 card payment
-- (RTBAC), 3044 deposit (RDBAC: 3042 is the e-commerce delivery's format, which FrmDetalleEcom names),
-- 3043 withdrawal (RRBAC), written by GENERAR_IMPRESION_POS
-- (TDA_F_TEXTO_RECIBO_SERV): the receipt's number, date, the company with the movement and its amount, the
-- total and the cashier.
SET NAMES utf8mb4;
UPDATE CG_REF_CODES SET RV_MPCC02 = '3044' WHERE RV_DOMAIN = 'DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'RDBAC';
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(3041, 1, 0, 1, 'PAGO DE TARJETA RAPIBAC', 'DejaVu Sans Mono', 9, '', NULL),
(3041, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(3041, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(3041, 4, 0, 810, 'Empresa Comprobante Monto', 'DejaVu Sans Mono', 9, '', NULL),
(3041, 5, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(3041, 6, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(3044, 1, 0, 1, 'DEPOSITO RAPIBAC', 'DejaVu Sans Mono', 9, '', NULL),
(3044, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(3044, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(3044, 4, 0, 810, 'Empresa Comprobante Monto', 'DejaVu Sans Mono', 9, '', NULL),
(3044, 5, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(3044, 6, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(3043, 1, 0, 1, 'RETIRO RAPIBAC', 'DejaVu Sans Mono', 9, '', NULL),
(3043, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(3043, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(3043, 4, 0, 810, 'Empresa Comprobante Monto', 'DejaVu Sans Mono', 9, '', NULL),
(3043, 5, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(3043, 6, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(3041, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3041, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3041, 5, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3041, 6, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3044, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3044, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3044, 5, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3044, 6, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3043, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3043, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3043, 5, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3043, 6, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9);
-- screens: the reprint console reprints a warranty (F11) as the print settings of its classification say
-- (every warranty is of classification 1): a ticket in format 1451 on the PDF printer, with the warranty's
-- number, product and serial.
INSERT IGNORE INTO WMS_GARANTIAS_X_CLASIFICACION (CLASIFICACION, TIPO_IMPRESION, FORMATO, IMPRESION, IMPRESION_FORMULARIO, IMPRESORA) VALUES
(1, '0', NULL, '1451', '1451', 'PDF');
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(1451, 1, 0, 1, 'GARANTIA', 'DejaVu Sans', 9, '', NULL),
(1451, 2, 0, 860, '', 'DejaVu Sans', 8, '', NULL),
(1451, 3, 1, 863, '', 'DejaVu Sans', 8, '', NULL),
(1451, 4, 1, 861, '', 'DejaVu Sans', 8, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(1451, 1, 1, '', 1, 200, 0, 'DejaVu Sans', 9, 1, 200, 'DejaVu Sans', 9),
(1451, 2, 1, 'Garantia: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8),
(1451, 3, 1, 'Producto: ', 0, 100, 0, 'DejaVu Sans', 8, 0, 100, 'DejaVu Sans', 8),
(1451, 3, 2, '', 0, 150, 0, 'DejaVu Sans', 8, 0, 150, 'DejaVu Sans', 8),
(1451, 4, 1, 'Serie: ', 0, 200, 0, 'DejaVu Sans', 8, 0, 200, 'DejaVu Sans', 8);
-- RapiBAC's reversal receipt (RABAC, format 3046) and currency exchange receipt (RTCBAC, format 3045), written
-- by GENERAR_IMPRESION_POS (TDA_F_TEXTO_RECIBO_SERV): the number, date, customer, the movement (or the
-- exchange's rate and conversion) with its amount, the total and the cashier.
INSERT IGNORE INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES
(3046, 1, 0, 1, 'REVERSION RAPIBAC', 'DejaVu Sans Mono', 9, '', NULL),
(3046, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(3046, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(3046, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(3046, 5, 0, 810, 'Movimiento Referencia Monto', 'DejaVu Sans Mono', 9, '', NULL),
(3046, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(3046, 7, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL),
(3045, 1, 0, 1, 'MESA DE CAMBIO RAPIBAC', 'DejaVu Sans Mono', 9, '', NULL),
(3045, 2, 0, 813, '', 'DejaVu Sans Mono', 9, '', NULL),
(3045, 3, 0, 802, '', 'DejaVu Sans Mono', 9, '', NULL),
(3045, 4, 0, 804, '', 'DejaVu Sans Mono', 9, '', NULL),
(3045, 5, 0, 810, 'Tipo de cambio Conversion Monto', 'DejaVu Sans Mono', 9, '', NULL),
(3045, 6, 0, 809, '', 'DejaVu Sans Mono', 9, '', NULL),
(3045, 7, 0, 819, '', 'DejaVu Sans Mono', 9, '', NULL);
INSERT IGNORE INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES
(3046, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3046, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3046, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3046, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3046, 7, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3045, 2, 1, 'Recibo: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3045, 3, 1, 'Fecha: ', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3045, 4, 1, 'Cliente:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3045, 6, 1, 'Total:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9),
(3045, 7, 1, 'Cajero:', 0, 200, 0, 'DejaVu Sans Mono', 9, 0, 200, 'DejaVu Sans Mono', 9);
