/*
 * Lists the kinds of node in a point tree: root, folder and point.
 */
namespace Welmedor.PartBuilder.Ctrl
{
    public enum PointTreeNodeType
    {
        Root = 0,
        Dir = 1,
        Point = 2
    }
}
