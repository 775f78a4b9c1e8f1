/*
 * Holds a pointer to a native layer-data record and answers two boolean status queries by passing
 * that pointer to native calls. The pointer is stored as given, with no null check before the
 * queries. Cleanup runs only through the explicit Dispose path.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace ZwGeoManaged
{
    public partial class ZwOWSManagedLayerData : IDisposable
    {
        private unsafe ZwOWSLayerData* m_layerData;

        public unsafe ZwOWSManagedLayerData(ZwOWSLayerData* layerData)
        {
            m_layerData = layerData;
        }

        public unsafe ZwOWSManagedLayerData()
        {
            m_layerData = null;
        }

        public unsafe ZwOWSLayerData* GetDataPtr()
        {
            return m_layerData;
        }

        /// <summary>
        /// The result comes back from native code as a one-byte boolean, and the queried record
        /// must still be alive.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetLayerDynamicStatus()
        {
            return Module1.fg(m_layerData);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetLayerShowStatus()
        {
            return Module1.ff(m_layerData);
        }

        /// <summary>
        /// Cleanup happens only for explicit disposal; with false the call does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                go();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
