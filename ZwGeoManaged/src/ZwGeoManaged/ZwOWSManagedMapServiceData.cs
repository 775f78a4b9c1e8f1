/*
 * Holds a pointer to a 168-byte native map-service record and releases it on Dispose. Release runs
 * a native cleanup call and then a delete sized to that record. A null check plus a reset to null
 * make repeated Dispose calls harmless.
 */
using System;
using System.Runtime.InteropServices;

namespace ZwGeoManaged
{
    public class ZwOWSManagedMapServiceData : IDisposable
    {
        #region 数据成员

        private unsafe ZwOWSMapServiceData* m_mapServiceData;

        #endregion

        #region 公共函数

        /// <summary>
        /// The raw pointer is handed out without transferring ownership, so it stays valid only
        /// until this object is disposed.
        /// </summary>
        public unsafe ZwOWSMapServiceData* GetDataPtr()
        {
            return m_mapServiceData;
        }
        //!公共函数

        #endregion

        #region 实现IDisposable的虚函数

        private unsafe void ReleaseNative()
        {
            ZwOWSMapServiceData* pMapServiceData = m_mapServiceData;
            if (pMapServiceData != null)
            {
                // Cleanup must run before delete, because the delete call frees the 168-byte block
                // that the cleanup call is given.
                Module1.br(pMapServiceData);
                Module1.delete(pMapServiceData, 168ul);
                m_mapServiceData = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }
        //!IDisposable接口
        #endregion

        #region 实现IDisposable的非虚函数

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //!IDisposable接口
        #endregion
    }
}
