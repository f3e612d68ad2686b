/*
 * Builds the two-frame skeleton from Memory and checks the skinning code through raw offsets:
 * names at frame offset 0, local matrices at 4, combined matrices at 80, a container's bone
 * pointers at 36, and the skin's shared bone buffer at 56 with its size at 60. Skinned drawing is
 * checked after Update, bone pointer setup and buffer allocation have run in that order.
 */
using Xunit;

public unsafe class SkinTests
{
    /// <summary>
    /// Takes a matrix address as an int; translation floats 12 to 14 start 48 bytes in.
    /// </summary>
    static float Translation(int matrix, int axis) {
        return *(float *)(matrix + 48 + axis * 4);
    }

    [Fact]
    public void AllocateNameCopiesAndDestroyFrameFreesTheName() {
        D3DXFRAME_DERIVED *frame = Memory.Frame("bone", 0, 0, 0);
        Assert.Equal("bone", new string((sbyte *)*(int *)frame));
        Assert.Equal(0, Module.DestroyFrame(null, (_D3DXFRAME *)frame));
        Assert.Equal(0, *(int *)frame);

        // The slot starts as 1.0f, not zero, so reading zero back shows that AllocateName of a
        // null name wrote it.
        sbyte **name = (sbyte **)Memory.Floats(1);
        Assert.Equal(0, Module.AllocateName(null, name));
        Assert.Equal(0, *(int *)name);
    }

    [Fact]
    public void BoneObjectFindsCombinedAndOwnMatrices() {
        CSkinXFile *skin = Memory.Skeleton();
        CBoneObject *bone = (CBoneObject *)Module.@new((uint)sizeof(CBoneObject));
        *(int *)((nint)bone + 160) = (int)skin;
        // The bone object reaches its skin through offset 160; Update with (0, 0, 3) gives the arm
        // a combined translation of (0, 2, 0) + (1, 0, 0) + (0, 0, 3) = (1, 2, 3).
        Module.Update(skin, (_D3DXMATRIXA16 *)Memory.Translation(0, 0, 3));
        D3DXMATRIX *combined = null, own = null, missing = null;
        Module.GetCombinedBoneMatrix(bone, Memory.Text("arm"), &combined);
        Module.GetBoneMatrix(bone, Memory.Text("arm"), &own);
        Module.GetCombinedBoneMatrix(bone, Memory.Text("leg"), &missing);

        Assert.Equal((nint)Memory.Arm(skin) + 80, (nint)combined);
        Assert.Equal(new[] { 1f, 2f, 3f }, new[] { Translation((int)combined, 0), Translation((int)combined, 1), Translation((int)combined, 2) });
        Assert.Equal((nint)Memory.Arm(skin) + 4, (nint)own);
        Assert.Equal(2f, Translation((int)own, 1));
        // An unknown name leaves the out pointer null.
        Assert.True(missing == null);
    }

    [Fact]
    public void BonePointersAreTheNamedFramesCombinedMatrices() {
        CSkinXFile *skin = Memory.Skeleton();
        _D3DXFRAME *root = (_D3DXFRAME *)Memory.Root(skin);
        // Bone order, not hierarchy order, sets the pointer order: arm first, then root; no Update
        // is needed since only addresses are checked.
        D3DXMESHCONTAINER_DERIVED *container = Memory.Container(null, 0, "arm", "root");
        *(int *)((nint)root + 68) = (int)container;

        Assert.Equal(0, Module.SetupBoneMatrixPointers(root, root));
        int pointers = *(int *)((nint)container + 36);
        Assert.Equal((int)Memory.Arm(skin) + 80, *(int *)pointers);
        Assert.Equal((int)root + 80, *(int *)(pointers + 4));

        *(int *)((nint)root + 68) = (int)Memory.Container(null, 0, "arm", "leg");
        // One unknown name makes the whole setup fail.
        Assert.Equal(-2147467259, Module.SetupBoneMatrixPointers(root, root));
    }

    [Fact]
    public void DrawingAPlainContainerSetsTheFrameAsWorld() {
        CSkinXFile *skin = Memory.Skeleton();
        ID3DXMesh *mesh = (ID3DXMesh *)Module.@new((uint)sizeof(ID3DXMesh));
        IDirect3DDevice9 *device = (IDirect3DDevice9 *)Module.@new((uint)sizeof(IDirect3DDevice9));
        *(int *)((nint)Memory.Arm(skin) + 68) = (int)Memory.Container(mesh, 3);
        Module.Update(skin, (_D3DXMATRIXA16 *)Memory.Translation(0, 0, 3));
        Module.Draw(skin, device);

        Assert.Equal(256, device->State);
        // Without skin info the world state 256 gets the arm's own combined matrix, and each of
        // the 3 subsets is drawn.
        Assert.Equal((int)Memory.Arm(skin) + 80, device->Matrix);
        Assert.Equal(3, mesh->SubsetsDrawn);
    }

    [Fact]
    public void DrawingASkinnedContainerFillsTheBoneMatrices() {
        CSkinXFile *skin = Memory.Skeleton();
        _D3DXFRAME *root = (_D3DXFRAME *)Memory.Root(skin);
        ID3DXMesh *mesh = (ID3DXMesh *)Module.@new((uint)sizeof(ID3DXMesh));
        IDirect3DDevice9 *device = (IDirect3DDevice9 *)Module.@new((uint)sizeof(IDirect3DDevice9));
        D3DXMESHCONTAINER_DERIVED *container = Memory.Container(mesh, 1, "root", "arm");
        int offsets = (int)Module.@new(128u);
        // The offsets cancel the combined translations except for x: root (1, 0, 3) with (0, 0,
        // -3) gives (1, 0, 0), and arm (1, 2, 3) with (-1, -2, -3) gives (0, 0, 0).
        Module.memcpy((void *)offsets, Memory.Translation(0, 0, -3), 64u);
        Module.memcpy((void *)(offsets + 64), Memory.Translation(-1, -2, -3), 64u);
        *(int *)((nint)container + 40) = offsets;
        *(int *)((nint)root + 68) = (int)container;
        Module.Update(skin, (_D3DXMATRIXA16 *)Memory.Translation(0, 0, 3));
        Module.SetupBoneMatrixPointers(root, root);
        Module.AllocateBoneMatrices(skin, root);
        Module.Draw(skin, device);

        int buffer = *(int *)((nint)skin + 56);
        Assert.Equal(2, *(int *)((nint)skin + 60));
        Assert.Equal(new[] { 1f, 0f, 0f }, new[] { Translation(buffer, 0), Translation(buffer, 1), Translation(buffer, 2) });
        Assert.Equal(new[] { 0f, 0f, 0f }, new[] { Translation(buffer + 64, 0), Translation(buffer + 64, 1), Translation(buffer + 64, 2) });
        // The last SetTransform is for bone 1, state 256 + 1, with the buffer's second matrix.
        Assert.Equal(257, device->State);
        Assert.Equal(buffer + 64, device->Matrix);
        Assert.Equal(1, mesh->SubsetsDrawn);
    }

    [Fact]
    public void ReleaseLetsGoOfTheHierarchy() {
        CSkinXFile *skin = Memory.Skeleton();
        Module.DestroySkinXFile(skin);

        // Release clears the root pointer at offset 44.
        Assert.Equal(0, *(int *)((nint)skin + 44));
    }
}
