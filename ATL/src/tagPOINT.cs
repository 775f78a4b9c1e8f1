/*
 * Opaque 8-byte native C++ class; Size pads beyond its four-byte int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct tagPOINT
{
    private int _data;
}
