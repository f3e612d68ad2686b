// Builds a model in memory from @new, as the program does, so that 4-byte fields can point at it (the example and the tests share it).
internal static unsafe class Memory
{
    public static sbyte *Text(string text) {
        sbyte *copy = (sbyte *)Module.@new((uint)text.Length + 1u);
        for (int i = 0; i < text.Length; i++) {
            copy[i] = (sbyte)text[i];
        }
        return copy;
    }
    public static float *Floats(params float[] values) {
        // Four bytes per float, copied in order.
        float *copy = (float *)Module.@new((uint)values.Length * 4u);
        for (int i = 0; i < values.Length; i++) {
            copy[i] = values[i];
        }
        return copy;
    }
    public static D3DXMATRIX *Translation(float x, float y, float z) {
        // Row-major: x, y and z land in elements 12, 13 and 14, where the example and the tests
        // read the translation back.
        return (D3DXMATRIX *)Floats(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, x, y, z, 1);
    }
    public static D3DXFRAME_DERIVED *Frame(string name, float x, float y, float z) {
        D3DXFRAME_DERIVED *frame = Module.InitDerivedFrame((D3DXFRAME_DERIVED *)Module.@new((uint)sizeof(D3DXFRAME_DERIVED)));
        // The frame's transformation matrix sits at offset 4; AllocateName gets the frame itself
        // as the name slot, so the name pointer lands at offset 0.
        Module.InitMatrix((D3DXMATRIX *)((nint)frame + 4), (_D3DMATRIX *)Translation(x, y, z));
        Module.AllocateName(Text(name), (sbyte **)frame);
        return frame;
    }
    // A skin whose root "root" at (1, 0, 0) has one child, "arm" at (0, 2, 0).
    public static CSkinXFile *Skeleton() {
        CSkinXFile *skin = Module.InitSkinXFile((CSkinXFile *)Module.@new((uint)sizeof(CSkinXFile)));
        // Offset 76 is the first-child link, so the arm hangs under the root; offset 44 of the
        // skin holds the hierarchy root that the release code walks.
        D3DXFRAME_DERIVED *root = Frame("root", 1, 0, 0);
        *(int *)((nint)root + 76) = (int)Frame("arm", 0, 2, 0);
        *(int *)((nint)skin + 44) = (int)root;
        return skin;
    }
    public static D3DXFRAME_DERIVED *Root(CSkinXFile *skin) {
        return (D3DXFRAME_DERIVED *)*(int *)((nint)skin + 44);
    }
    public static D3DXFRAME_DERIVED *Arm(CSkinXFile *skin) {
        return (D3DXFRAME_DERIVED *)*(int *)((nint)Root(skin) + 76);
    }
    // A mesh container drawing numMaterials subsets of mesh, skinned when it names bones.
    public static D3DXMESHCONTAINER_DERIVED *Container(ID3DXMesh *mesh, uint numMaterials, params string[] bones) {
        // The mesh goes to offset 8 and the subset count to offset 20, the fields the draw code
        // reads.
        D3DXMESHCONTAINER_DERIVED *container = (D3DXMESHCONTAINER_DERIVED *)Module.@new((uint)sizeof(D3DXMESHCONTAINER_DERIVED));
        *(int *)((nint)container + 8) = (int)mesh;
        *(uint *)((nint)container + 20) = numMaterials;
        // With no bone names the skin info at offset 28 stays zero from @new, so drawing takes the
        // unskinned path.
        if (bones.Length != 0) {
            ID3DXSkinInfo *skinInfo = (ID3DXSkinInfo *)Module.@new((uint)sizeof(ID3DXSkinInfo));
            skinInfo->NumBones = (uint)bones.Length;
            skinInfo->BoneNames = (int)Module.@new((uint)bones.Length * 4u);
            for (int i = 0; i < bones.Length; i++) {
                *(int *)(skinInfo->BoneNames + i * 4) = (int)Text(bones[i]);
            }
            *(int *)((nint)container + 28) = (int)skinInfo;
        }
        return container;
    }
}
