-- Schema of the Idioma module: the phrases that the screens show (the dictionary), the languages, and the
-- translation of each phrase into each language. Idioma (RallaTorGUI) records a phrase it finds no translation for
-- and exports the translated ones (sfa_v_traduccion) into its dictionary file. The code names these objects
-- in lower case, and MariaDB on Linux tells table names by case.
SET sql_mode=ORACLE;

CREATE TABLE IF NOT EXISTS sfa_diccionario (
  ID NUMBER(18) NOT NULL PRIMARY KEY,
  FRASE VARCHAR2(2000) NOT NULL
);

CREATE TABLE IF NOT EXISTS sfa_idiomas (
  IDIOMA NUMBER(18) NOT NULL PRIMARY KEY,
  NOMBRE VARCHAR2(60) NOT NULL UNIQUE
);

CREATE TABLE IF NOT EXISTS sfa_traducciones (
  ID NUMBER(18) NOT NULL,
  IDIOMA NUMBER(18) NOT NULL,
  TRADUCCION VARCHAR2(2000),
  PRIMARY KEY (ID, IDIOMA)
);

CREATE SEQUENCE IF NOT EXISTS sfa_s_diccionario;

CREATE OR REPLACE VIEW sfa_v_traduccion AS
  SELECT D.ID, D.FRASE, T.IDIOMA, T.TRADUCCION
  FROM sfa_diccionario D, sfa_traducciones T
  WHERE T.ID = D.ID;
