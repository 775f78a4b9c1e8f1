/*
 * Lists the kinds of node in a parameter tree: root, folder and parameter.
 */
namespace Welmedor.PartBuilder.Ctrl
{
    public enum ParaTreeNodeType
    {
        Root = 0,
        Dir = 1,
        Para = 2
    }
}
