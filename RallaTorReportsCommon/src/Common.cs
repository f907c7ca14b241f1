// The namespace RallaTor.Reports.Common, which XRBase imports and takes no type from.
namespace RallaTor.Reports.Common
{
}
