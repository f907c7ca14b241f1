// Stand-in for the outside library DomainModel, whose namespace DomainModel.Entities DaviviendaUtils imports and
// uses no type of: the namespace is all that stands here.
namespace DomainModel.Entities
{
    public static class DomainModelEntitiesNamespace
    {
    }
}
