/*
 * Declares a 24-byte opaque native value type whose assignment and release are handed entirely to
 * native helpers that take raw pointers to the instances.
 */
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct ZcString
{
    [SpecialName]
    public static unsafe void  Assign(ZcString * target, ZcString * source)
    {
        Module1.em(target, source);
    }

    [SpecialName]
    public static unsafe void  Release(ZcString * target)
    {
        Module1.eg(target);
    }
}

#pragma warning restore 1591
