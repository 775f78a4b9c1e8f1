/*
 * Lists the kinds of node in a part tree, numbered 0 to 3.
 */
namespace Welmedor.PartBuilder.Ctrl
{
    public enum PartTreeNodeType
    {
        INIRoot = 0,
        SPBRoot = 1,
        Directory = 2,
        Part = 3
    }
}
