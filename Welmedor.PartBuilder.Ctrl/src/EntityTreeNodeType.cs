/*
 * Lists the kinds of node an entity tree can hold, numbered 0 to 5.
 */
namespace Welmedor.PartBuilder.Ctrl
{
    public enum EntityTreeNodeType
    {
        Entity = 0,
        EntityType = 1,
        EntityDirectory = 2,
        EntityPart = 3,
        Dir = 4,
        Root =5,
    }
}
