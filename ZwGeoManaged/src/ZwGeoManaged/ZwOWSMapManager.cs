/*
 * Creating an instance runs one native call. Disposal adds nothing, because the release routine is
 * empty, so Dispose in effect only suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace ZwGeoManaged
{
    public class ZwOWSMapManager : IDisposable
    {
        #region 公共函数

        public ZwOWSMapManager()
        {
            // The native call runs on every construction, with no guard against repeated
            // instances.
            Module1.fu();
        }
        //!公共函数

        #endregion

        #region 实现IDisposable的虚函数

        private void ReleaseNative()
        {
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
