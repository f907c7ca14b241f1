// Namespace imported by clsWSRequestData (003); none of the project's code uses a type of it.
namespace PELNODEX.Authorizer.Framework.Enums
{
}
