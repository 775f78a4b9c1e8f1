/*
 * Wraps a raw pointer to a 352-byte native layer record and frees it on Dispose. The pointer is
 * stored exactly as the constructor receives it, or left null by the parameterless constructor.
 * GetParent wraps whatever pointer the native lookup returns in a new, separate wrapper. Native
 * memory is released only through Dispose, because the class declares no finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace ZwGeoManaged
{
    public class ZwOWSManagedLayer : IDisposable
    {
        #region 数据成员

        private unsafe ZwOWSLayer* m_layer;

        #endregion

        #region 公共函数
        public unsafe ZwOWSManagedLayer(ZwOWSLayer* layer)
        {
            m_layer = layer;
        }

        public unsafe ZwOWSManagedLayer()
        {
            m_layer = null;
        }

        public unsafe ZwOWSLayer* GetDataPtr()
        {
            return m_layer;
        }

        #endregion

        #region 实现IDisposable的虚函数

        /// <summary>
        /// Runs a native cleanup call, then deletes the block as 352 bytes. Resetting the field to
        /// null makes a second Dispose do nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            ZwOWSLayer* pLayer = m_layer;
            if (pLayer != null)
            {
                Module1.fs(pLayer);
                Module1.delete(pLayer, 352ul);
                m_layer = null;
            }
        }

        /// <summary>
        /// Each call builds a new wrapper around the returned pointer, and disposing that wrapper
        /// deletes the pointer as a 352-byte layer.
        /// </summary>
        public unsafe ZwOWSManagedLayer GetParent()
        {
            return new ZwOWSManagedLayer(Module1.fj(m_layer));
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

        #endregion
    }
}
