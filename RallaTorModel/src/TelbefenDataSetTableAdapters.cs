// CApp imports this namespace and uses no type of it; the namespace is all that stands here.
namespace RallaTor.Model.TelbefenDataSetTableAdapters
{
}
