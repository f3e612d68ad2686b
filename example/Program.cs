// The library's example: a two-frame skeleton (Memory.cs builds it with the module's own calls) is updated,
// looked up, drawn skinned through the device stand-in and released. Everything that a 4-byte field points at comes from @new.
unsafe {
    CSkinXFile *skin = Memory.Skeleton();
    _D3DXFRAME *root = (_D3DXFRAME *)Memory.Root(skin);
    // Update runs before any lookup; the arm's combined translation becomes (0, 2, 0) + (1, 0, 0)
    // + (0, 0, 3) = (1, 2, 3).
    Module.Update(skin, (_D3DXMATRIXA16 *)Memory.Translation(0, 0, 3));
    D3DXMATRIX *arm = null;
    Module.GetCombinedBoneMatrix(skin, Memory.Text("arm"), &arm);
    float *combined = (float *)arm;
    System.Console.WriteLine($"arm: combined translation ({combined[12]}, {combined[13]}, {combined[14]})");

    ID3DXMesh *mesh = (ID3DXMesh *)Module.@new((uint)sizeof(ID3DXMesh));
    D3DXMESHCONTAINER_DERIVED *container = Memory.Container(mesh, 2, "root", "arm");
    // One 64-byte offset matrix per bone name, in the same order as the names.
    int offsets = (int)Module.@new(128u);
    Module.memcpy((void *)offsets, Memory.Translation(-1, 0, 0), 64u);
    Module.memcpy((void *)(offsets + 64), Memory.Translation(-1, -2, 0), 64u);
    *(int *)((nint)container + 40) = offsets;
    *(int *)((nint)root + 68) = (int)container;
    IDirect3DDevice9 *device = (IDirect3DDevice9 *)Module.@new((uint)sizeof(IDirect3DDevice9));
    // Must run before Draw, which reads the pointers at container offset 36; prints 0 when every
    // name is found.
    System.Console.WriteLine($"bone pointers: {Module.SetupBoneMatrixPointers(root, root)}");
    Module.AllocateBoneMatrices(skin, root);
    Module.Draw(skin, device);
    // The last bone is arm: offset (-1, -2, 0) plus combined (1, 2, 3) gives (0, 0, 3) in state
    // 257.
    float *last = (float *)device->Matrix;
    System.Console.WriteLine($"drawn: {mesh->SubsetsDrawn} subsets; last transform state {device->State}, translation ({last[12]}, {last[13]}, {last[14]})");

    Module.DestroySkinXFile(skin);
    System.Console.WriteLine($"released: frame root {*(int *)((nint)skin + 44)}");
}
