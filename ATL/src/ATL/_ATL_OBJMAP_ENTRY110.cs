/*
 * Opaque 64-byte native C++ class; Size pads beyond its one named long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL {
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x40)]
    internal struct _ATL_OBJMAP_ENTRY110 {
        private long _data;
    }
}
