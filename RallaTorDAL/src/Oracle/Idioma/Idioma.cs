namespace RallaTor.DAL.Oracle.Idioma
{
    /// <summary>DAL module Idioma: its named queries (the translation dictionary) are the CG_QUERIES rows of DALMODULE 'Idioma'.</summary>
    public class Idioma : OracleDAL
    {
    }
}
