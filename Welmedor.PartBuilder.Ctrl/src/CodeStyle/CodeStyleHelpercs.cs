/*
 * An empty internal class whose parameterless constructor does nothing and which holds no state.
 */
namespace Welmedor.PartBuilder.Ctrl.CodeStyle
{
    class CodeStyleHelpercs
    {
        public CodeStyleHelpercs()
        {
        }
    }
}
