-- The least that lets the program start: one user (ADMIN, password "admin") holding the root module
-- under which CApp creates the modules it finds missing (CApp.SolutionModule as Program.Main sets it),
-- and the language of the screens (CApp.idioma "es").
SET sql_mode=ORACLE;

INSERT IGNORE INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('ADMIN', 'Administrador', SHA2('admin', 256));
INSERT IGNORE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('RALLATOR_TIENDA', NULL, 'Punto de venta');
INSERT IGNORE INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('ADMIN', 'RALLATOR_TIENDA');
INSERT IGNORE INTO sfa_idiomas (IDIOMA, NOMBRE) VALUES (1, 'es');

-- payments1 (frmPayments): the base currency, and the payment types with their names (the payment list
-- shows them); the store takes cash and card, the other types wait to be switched on (RV_HIGH_VALUE).
INSERT IGNORE INTO CG_MONEDAS (MONEDA, DESCRIPCION, SIMBOLO, BASE, FACTOR, CLUB) VALUES (1, 'Colones', '₡', 'S', 1, 'S');
INSERT IGNORE INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_HIGH_VALUE, RV_MEANING) VALUES
  ('TIPO PAGO', '0', 'N', 'Enganche'), ('TIPO PAGO', '1', 'S', 'Tarjeta'), ('TIPO PAGO', '3', 'S', 'Efectivo'),
  ('TIPO PAGO', '4', 'N', 'Cheque'), ('TIPO PAGO', '5', 'N', 'Crédito'), ('TIPO PAGO', '6', 'N', 'Vales y Certificados'),
  ('TIPO PAGO', '8', 'N', 'Pronto Pago'), ('TIPO PAGO', '10', 'N', 'Depósito'), ('TIPO PAGO', '12', 'N', 'Exención de Impuestos'),
  ('TIPO PAGO', '14', 'N', 'Gift Card'), ('TIPO PAGO', '15', 'N', 'Anticipos'), ('TIPO PAGO', '16', 'N', 'Puntos'),
  ('TIPO PAGO', '24', 'N', 'Nota de Crédito'), ('TIPO PAGO', '25', 'N', 'Transferencia'), ('TIPO PAGO', '30', 'N', 'Apartado'),
  ('TIPO PAGO', '31', 'N', 'Asociaciones'), ('TIPO PAGO', '32', 'N', 'Credix'), ('TIPO PAGO', '33', 'N', 'Monedero Alo'),
  ('TIPO PAGO', '34', 'N', 'CrediCuotas EK'), ('TIPO PAGO', '35', 'N', 'Flexi'), ('TIPO PAGO', '37', 'N', 'SINPE Móvil'),
  ('TIPO PAGO', '40', 'N', 'Zunify');
