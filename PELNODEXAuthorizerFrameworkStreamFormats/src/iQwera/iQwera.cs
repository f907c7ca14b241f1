// Namespace imported by DALTALIN/ExecuteTransactionsResponse.cs; none of the project's code uses a type of it.
namespace PELNODEX.Authorizer.Framework.StreamFormats.iQwera
{
}
