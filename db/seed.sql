-- The least that lets the program start: one user (ADMIN, password "admin") holding the root module
-- under which CApp creates the modules it finds missing (CApp.SolutionModule as Program.Main sets it),
-- and the language of the screens (CApp.idioma "es").
SET sql_mode=ORACLE;

INSERT IGNORE INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('ADMIN', 'Administrador', SHA2('admin', 256));
INSERT IGNORE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('RALLATOR_TIENDA', NULL, 'Punto de venta');
INSERT IGNORE INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('ADMIN', 'RALLATOR_TIENDA');
INSERT IGNORE INTO sfa_idiomas (IDIOMA, NOMBRE) VALUES (1, 'es');
