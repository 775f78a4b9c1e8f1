/*
 * Opaque 72-byte native C++ class; Size pads beyond its one named long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL {
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x48)]
    internal struct CAtlComModule {
        private long _data;
    }
}
