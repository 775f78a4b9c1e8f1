/*
 * Declares opaque value types that mirror native records. Each explicit StructLayout Size gives
 * the byte size the native side expects. The single private field only sets alignment and is never
 * read. Managed code reaches these types only through pointers, so each Size must match the native
 * definition. The wrappers pass 352 to delete for ZwOWSLayer and 176 for
 * ZwOWSServiceMetadataObtain, which equal the sizes declared here.
 */
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct LargeNativeRecord
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct SmallNativeRecord
{
    private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct NativeRecordWide
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct NativeRecordExtended
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ZcDbDatabase
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct ZcDbHostApplicationServices
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct ZcDbObject
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ZcDbObjectId
{
    private long _data;
}

/// <summary>
/// The double field gives 8-byte alignment, and the explicit Size sets the full 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct ZcGePoint3d
{
    private double _data;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CyvovelUndoForDummyCmd
{
    private long _data;
}

/// <summary>
/// Like ZcGePoint3d, this uses a double field for alignment, with the explicit Size setting 48
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct ZwOWSExtents
{
    private double _data;
}

/// <summary>
/// Public because ZwOWSManagedLayer exposes pointers to it in its public constructor, GetDataPtr
/// and GetParent. The 352-byte size must stay equal to the count passed to delete in its
/// ReleaseNative.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 352)]
[NativeCppClass]
public struct ZwOWSLayer
{
    private long _data;
}

/// <summary>
/// Public for the same reason: ZwOWSManagedLayerData exposes pointers to it through public members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 216)]
[NativeCppClass]
public struct ZwOWSLayerData
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct ZwOWSMapData
{
    private long _data;
}

/// <summary>
/// Size 176 equals the byte count passed to delete when ZwOWSManagedServiceMetadataObtain releases
/// its pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)]
[NativeCppClass]
internal struct ZwOWSServiceMetadataObtain
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ZaldelixMainAppServices
{
    private long _data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
    private long _data;
}

/// <summary>
/// Both GUID declarations are 16 bytes with an int field, giving 4-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _GUID
{
    private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct __s_GUID
{
    private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct __std_exception_data
{
    private long _data;
}

/// <summary>
/// The three RTTI descriptor types use int fields, so they align to 4 bytes. Their sizes, 36, 20
/// and 36, are not multiples of 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct _s__RTTIBaseClassDescriptor
{
    private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct _s__RTTIClassHierarchyDescriptor
{
    private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
    private int _data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandle
{
    private long _data;
}


namespace b
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct LanguageSupport
    {
        private long _data;
    }
}

namespace std
{
    /// <summary>
    /// Managed counterpart of the C++ standard exception type, declared here as 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct exception
    {
        private long _data;
    }
}

#pragma warning restore 1591
