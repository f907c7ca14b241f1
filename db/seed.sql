-- The least that lets the program start: one user (ADMIN, password "admin") holding the root module
-- under which CApp creates the modules it finds missing (CApp.SolutionModule as Program.Main sets it),
-- and the language of the screens (CApp.idioma "es").
SET sql_mode=ORACLE;

INSERT IGNORE INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('ADMIN', 'Administrador', SHA2('admin', 256));
INSERT IGNORE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('RALLATOR_TIENDA', NULL, 'Punto de venta');
INSERT IGNORE INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('ADMIN', 'RALLATOR_TIENDA');
INSERT IGNORE INTO sfa_idiomas (IDIOMA, NOMBRE) VALUES (1, 'es');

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
