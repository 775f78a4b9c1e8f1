/*
 * Exposes one static entry point that makes three native calls in a fixed order, passing the
 * regeneration flag only to the middle call.
 */
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace ZwGeoManaged
{
    public class ZwGeoCRSManaged
    {
        public static void UpdateCRSandMap([MarshalAs(UnmanagedType.U1)] bool bRegen)
        {
            Module1.ek();
            Module1.ej(bRegen);
            Module1.ei();
        }
    }
}

#pragma warning restore 1591
