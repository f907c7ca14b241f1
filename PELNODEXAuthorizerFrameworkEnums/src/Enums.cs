// Namespace imported by clsWSRequestData (PELNODEXAuthorizerFrameworkStreamFormats); none of the project's code uses a type of it.
namespace PELNODEX.Authorizer.Framework.Enums
{
}
