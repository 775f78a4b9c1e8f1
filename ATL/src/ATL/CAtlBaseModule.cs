/*
 * Opaque 96-byte native C++ class; Size pads beyond its one named long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL {
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 96)]
    internal struct CAtlBaseModule {
        private long _data;
    }
}
