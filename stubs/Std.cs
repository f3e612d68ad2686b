// Stand-in for the C++ library's list<CHito*> (std.cw) and list<CCurry*> (std.cx): 12 bytes, head node at +4,
// size at +8; their iterators (4 bytes: the node), nodes (12: next, prev, value), allocators and the area's
// EnemyPosList (std.ah), which the module only keeps.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct cw
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct cx
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    internal struct da
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }
    internal struct dc
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }
    internal struct cz { }
    internal struct db { }
    internal struct ah { }
}

internal partial class Module
{
    public unsafe static std.cw *aqf(std.cw *list) {
        byte *head = (byte *)@new(12u);
        *(int *)head = (int)head;
        *(int *)((nint)head + 4) = (int)head;
        *(int *)((nint)list + 4) = (int)head;
        *(int *)((nint)list + 8) = 0;
        return list;
    }
    public unsafe static std.cx *aqk(std.cx *list) {
        aqf((std.cw*)list);
        return list;
    }
}
