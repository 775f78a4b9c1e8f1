/*
 * Two static boolean queries, each forwarding straight to a native call with no managed logic of
 * its own.
 */
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace ZwGeoManaged
{
    public class ZwGeoCmdsUtilManaged
    {
        /// <summary>
        /// The native result crosses the boundary as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsInModelSpace()
        {
            return Module1.ef();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsTopDownView()
        {
            return Module1.ee();
        }
    }
}

#pragma warning restore 1591
