using System.Runtime.InteropServices;

// The project's own types: opaque blocks of the sizes that the offsets in Module.cs reach.
[StructLayout(LayoutKind.Sequential, Size = 192)]
internal struct CHito { }
/// <summary>
/// Holds the given lists at 20, 24 and 68, its own lists at 28 and 40, and an instance pointer at
/// 52.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct CArea { }
// Only pointed at.
internal struct CCurry { }
/// <summary>
/// Only pointed at, like CCurry.
/// </summary>
internal struct CXFile { }
/// <summary>
/// Begins with its Alumina.Map.Table, so the tests cast one to the other.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CStaticMeshManager { }
/// <summary>
/// The skin it reads is at 160.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 164)]
internal struct CBoneObject { }
/// <summary>
/// Root frame at 44, bone matrix buffer at 56, and that buffer's bone count at 60.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 76)]
internal struct CSkinXFile { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CAllocateHierarchy { }
// _D3DXFRAME (80), then the combined matrix at 80.
[StructLayout(LayoutKind.Sequential, Size = 144)]
internal struct D3DXFRAME_DERIVED { }
// _D3DXMESHCONTAINER (36), then the bone matrix pointers at 36 and the bone offset matrices at 40.
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct D3DXMESHCONTAINER_DERIVED { }
// The map's entries, the first at +0.
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct MapEntries { }

namespace Alumina.Map
{
    // Entries at +4, count at +16.
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct Table { }
    // Next entry 0, key 4, value 8.
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Entry { }
}

namespace Alumina.Math
{
    /// <summary>
    /// Row-major floats, as the products in MathTests show.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Matrix2x2 { }
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    internal struct Matrix3x3 { }
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct Matrix4x4 { }
}
