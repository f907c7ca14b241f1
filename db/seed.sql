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
