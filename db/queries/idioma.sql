-- Named queries of the DAL module Idioma (Idioma.traduccion records the phrases it cannot translate).
-- "&NAME&" is the place of the QueryParams value NAME; the caller's value goes in as it is.
SET sql_mode=ORACLE;

REPLACE INTO CG_QUERIES (DALMODULE, QUERYNAME, QUERY) VALUES
('Idioma', 'ExistePalabra',
 'SELECT COUNT(1) FROM sfa_diccionario WHERE FRASE = ''&frase&'''),
('Idioma', 'InsertIdioma',
 'INSERT INTO sfa_diccionario (ID, FRASE) VALUES (&id&, ''&frase&'')'),
('Idioma', 'CodigoIdioma',
 'SELECT IDIOMA FROM sfa_idiomas WHERE NOMBRE = ''&idioma&'''),
('Idioma', 'InsertIdiomaTraduccion',
 'INSERT INTO sfa_traducciones (ID, IDIOMA) VALUES (&id&, &idioma&)'),
('Idioma', 'CodigoFrase',
 'SELECT ID FROM sfa_diccionario WHERE FRASE = ''&frase&'''),
('Idioma', 'ExisteTraduccion',
 'SELECT COUNT(1) FROM sfa_traducciones WHERE ID = &id& AND IDIOMA = &idioma&');
