/*
 * Opaque 8-byte native C++ class; its one long fills the declared size exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL {
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct IAtlStringMgr {
        private long _data;
    }
}
