/*
 * Holds the license signature and its length as compile-time string constants.
 */
namespace SolveRo
{
    internal static class Sig
    {
        #region "License signature"
        public const string SIGNATURE = "LICENSE_SIGNATURE_PLACEHOLDER";
        public const string SIGLEN = "LICENSE_SIGLEN_PLACEHOLDER";
        #endregion
    }
}
