/*
 * Opaque 24-byte native C++ class; Size pads beyond its one named long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RalraTix {
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x18)]
    internal struct CyvovelMacroAlia {
        private long _data;
    }
}
