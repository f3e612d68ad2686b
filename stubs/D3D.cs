// Stand-in for Direct3D 9 and D3DX: their types, opaque and of their real sizes, the default constructors,
// D3DXMatrixMultiply, and plain stand-ins for the renderer's device, mesh and skin info, which are not rebuilt:
// they keep what the module hands them so that it can be seen.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct _D3DMATRIX { }
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct D3DXMATRIX { }
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct _D3DXMATRIXA16 { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _D3DCOLORVALUE { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct D3DXCOLOR { }
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct D3DXVECTOR3 { }
// Name 0, TransformationMatrix 4, pMeshContainer 68, pFrameSibling 72, pFrameFirstChild 76.
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct _D3DXFRAME { }
// Name 0, MeshData.Type 4, MeshData.pMesh 8, pMaterials 12, pEffects 16, NumMaterials 20, pAdjacency 24,
// pSkinInfo 28, pNextMeshContainer 32.
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _D3DXMESHCONTAINER { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ID3DXAllocateHierarchy { }

// The device: keeps the last transform state and matrix pointer it was given.
internal struct IDirect3DDevice9
{
    public int State;
    public int Matrix;

    public unsafe void SetTransform(int state, D3DXMATRIX *matrix) {
        State = state;
        Matrix = (int)matrix;
    }
}

// The mesh: counts the subsets drawn.
internal struct ID3DXMesh
{
    public int SubsetsDrawn;

    /// <summary>
    /// Only counts; attribId is ignored, unlike ID3DXMesh::DrawSubset, which draws that subset's
    /// faces.
    /// </summary>
    public void DrawSubset(uint attribId) {
        SubsetsDrawn++;
    }
}

// The skin info: a bone count and a 4-byte pointer to an array of 4-byte bone name pointers.
internal struct ID3DXSkinInfo
{
    public uint NumBones;
    public int BoneNames;

    public uint GetNumBones() {
        return NumBones;
    }
    public unsafe sbyte *GetBoneName(uint bone) {
        return (sbyte*)*(int *)(BoneNames + bone * 4);
    }
}

internal partial class Module
{
    public static unsafe D3DXMATRIX *InitMatrix(D3DXMATRIX *matrix) {
        return matrix;
    }
    public static unsafe _D3DXMATRIXA16 *InitAlignedMatrix(_D3DXMATRIXA16 *matrix) {
        return matrix;
    }
    public static unsafe D3DXVECTOR3 *InitVector(D3DXVECTOR3 *vector) {
        return vector;
    }
    public unsafe static D3DXMATRIX *D3DXMatrixMultiply(D3DXMATRIX *pOut, D3DXMATRIX *pM1, D3DXMATRIX *pM2) {
        float *product = stackalloc float[16];
        for (int row = 0; row < 4; row++) {
            for (int column = 0; column < 4; column++) {
                float sum = 0;
                for (int k = 0; k < 4; k++) {
                    sum += ((float *)pM1)[row * 4 + k] * ((float *)pM2)[k * 4 + column];
                }
                product[row * 4 + column] = sum;
            }
        }
        memcpy((void*)pOut, (void*)product, 64u);
        return pOut;
    }
}
