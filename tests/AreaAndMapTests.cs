/*
 * Checks two set-ups through raw offsets: InitArea must keep the three lists it is handed and a
 * pointer into the global instance, and leave its own two lists empty, while a mesh manager, read
 * as a map table, must reach both entries added to it.
 */
using Xunit;

public unsafe class AreaAndMapTests
{
    [Fact]
    public void AreaSetupKeepsItsListsAndLeavesItsOwnListsEmpty() {
        CArea *area = (CArea *)Module.@new((uint)sizeof(CArea));
        std.HitoList *hitoCalu = (std.HitoList *)Module.@new(12u);
        std.CurryList *curryCalu = (std.CurryList *)Module.@new(12u);
        std.PositionList *enemyPosList = (std.PositionList *)Module.@new(12u);
        Module.InitArea(area, hitoCalu, curryCalu, enemyPosList);

        Assert.Equal((int)hitoCalu, *(int *)((nint)area + 24));
        Assert.Equal((int)curryCalu, *(int *)((nint)area + 20));
        Assert.Equal((int)enemyPosList, *(int *)((nint)area + 68));
        // GetInstance hands back the same block once made, so the area's field at 52 must point 80
        // bytes into it.
        Assert.Equal((int)((nint)Module.GetInstance() + 80), *(int *)((nint)area + 52));
        foreach (int list in new[] { 28, 40 }) {
            // An empty list's head node links to itself as both next (+0) and prev (+4), with size
            // 0 at +8, as InitList builds it.
            int head = *(int *)((nint)area + list + 4);
            Assert.Equal(head, *(int *)head);
            Assert.Equal(head, *(int *)(head + 4));
            Assert.Equal(0, *(int *)((nint)area + list + 8));
        }
    }

    [Fact]
    public void MeshRegistryReachesEveryAddedEntry() {
        CStaticMeshManager *manager = Module.InitStaticMeshManager((CStaticMeshManager *)Module.@new((uint)sizeof(CStaticMeshManager)));
        Alumina.Map.Table *map = (Alumina.Map.Table *)manager;
        sbyte *body = Memory.Text("body.x"), head = Memory.Text("head.x");
        CXFile *bodyFile = (CXFile *)Module.@new(4u), headFile = (CXFile *)Module.@new(4u);
        Module.Add(map, body, bodyFile);
        Module.Add(map, head, headFile);

        Assert.Equal(2u, Module.GetCount(map));
        var entries = new System.Collections.Generic.List<(int, int)>();
        for (int entry = *(int *)Module.GetEntries(map); entry != 0; entry = *(int *)entry) {
            entries.Add((*(int *)(entry + 4), *(int *)(entry + 8)));
        }
        // The newest entry comes first; the key is read at 4 and the value at 8.
        Assert.Equal(new[] { ((int)head, (int)headFile), ((int)body, (int)bodyFile) }, entries);
    }
}
