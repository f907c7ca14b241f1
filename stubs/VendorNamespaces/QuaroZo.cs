// Stand-in for the outside library QuaroZo, whose namespace QuaroZo.Model.Messages the payment screen imports and
// uses no type of: the namespace is all that stands here.
namespace QuaroZo.Model.Messages
{
    public static class QuaroZoModelMessagesNamespace
    {
    }
}
