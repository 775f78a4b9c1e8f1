/*
 * Owns a pointer to a 176-byte native metadata-fetch object and connects managed wrappers to it.
 * Each public method unwraps its managed argument through GetDataPtr and passes both raw pointers
 * to one native call. GetMetadataIsSuccess returns the native boolean, while GetLayerData wraps
 * the returned pointer in a new ZwOWSManagedLayerData. Dispose runs native cleanup, deletes the
 * block and clears the field.
 */
using System;

namespace ZwGeoManaged
{
    public class ZwOWSManagedServiceMetadataObtain : IDisposable
    {
        #region 数据成员

        private unsafe ZwOWSServiceMetadataObtain* m_serviceMetadataObtain;

        #endregion

        #region 实现IDisposable的虚函数

        private unsafe void ReleaseNative()
        {
            ZwOWSServiceMetadataObtain* pServiceMetadataObtain = m_serviceMetadataObtain;
            if (pServiceMetadataObtain != null)
            {
                // The order matters here: cleanup first, then a delete sized at 176 bytes, then
                // null so later calls see no pointer.
                Module1.er(pServiceMetadataObtain);
                Module1.delete(pServiceMetadataObtain, 176ul);
                m_serviceMetadataObtain = null;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool GetMetadataIsSuccess(ZwOWSManagedMapServiceData mapServiceData)
        {
            // A null mapServiceData throws NullReferenceException before any native call is made.
            return Module1.eq(m_serviceMetadataObtain, mapServiceData.GetDataPtr());
        }

        public unsafe ZwOWSManagedLayerData GetLayerData(ZwOWSManagedLayer layer)
        {
            // A null layer throws NullReferenceException before the native call, and each call
            // creates a new wrapper.
            return new ZwOWSManagedLayerData(Module1.eo(m_serviceMetadataObtain, layer.GetDataPtr()));
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
