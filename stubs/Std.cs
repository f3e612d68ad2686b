// Stand-in for the C++ library's list<CHito*> (std.HitoList) and list<CCurry*> (std.CurryList): 12 bytes,
// head node at +4, size at +8; their iterators (4 bytes: the node), nodes (12: next, prev, value), allocators
// and the area's EnemyPosList (std.PositionList), which the module only keeps.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct HitoList
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
        internal struct allocator_type { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CurryList
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
        internal struct allocator_type { }
    }
    internal struct PositionList { }
}

internal partial class Module
{
    public unsafe static std.HitoList *InitList(std.HitoList *list) {
        byte *head = (byte *)@new(12u);
        *(int *)head = (int)head;
        *(int *)((nint)head + 4) = (int)head;
        *(int *)((nint)list + 4) = (int)head;
        *(int *)((nint)list + 8) = 0;
        return list;
    }
    public unsafe static std.CurryList *InitList(std.CurryList *list) {
        InitList((std.HitoList*)list);
        return list;
    }
}
