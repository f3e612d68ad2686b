internal partial class Module
{
    /// <summary>
    /// For each bone name in the skin info at offset 28, finds that frame's combined matrix from
    /// the root and stores its address in a new pointer array at offset 36, in bone order;
    /// containers without skin info return 0.
    /// </summary>
    public unsafe static int SetupBoneMatrixPointersOnMesh(_D3DXMESHCONTAINER *pMeshContainer, _D3DXFRAME *lpFrameRoot) {
        ID3DXSkinInfo *skinInfo = (ID3DXSkinInfo *)*(int *)((nint)pMeshContainer + 28);
        if (skinInfo != null) {
            uint numBones = skinInfo->GetNumBones();
            int boneMatrixPtrs = (int)@new(numBones * 4u);
            *(int *)((nint)pMeshContainer + 36) = boneMatrixPtrs;
            for (uint i = 0; i < numBones; i++) {
                D3DXMATRIX *boneMatrix = null;
                FindCombinedBoneMatrix(null, lpFrameRoot, skinInfo->GetBoneName(i), &boneMatrix);
                if (boneMatrix == null) {
                    // An unknown name stops here with the failure code; the array stays attached,
                    // with its later slots still zero.
                    return -2147467259;
                }
                *(int *)(boneMatrixPtrs + i * 4) = (int)boneMatrix;
            }
        }
        return 0;
    }
    public unsafe static void AllocateBoneMatricesOnMesh(CSkinXFile *skin, D3DXMESHCONTAINER_DERIVED *pMeshContainer) {
        ID3DXSkinInfo *skinInfo = (ID3DXSkinInfo *)*(int *)((nint)pMeshContainer + 28);
        if (skinInfo != null) {
            uint numBones = skinInfo->GetNumBones();
            // Offset 60 counts the bones that the shared 64-byte-per-bone buffer at offset 56 can
            // hold; it only grows, so after containers of 2 and 1 bones it holds 2.
            if (*(uint *)((nint)skin + 60) < numBones) {
                *(uint *)((nint)skin + 60) = numBones;
                FreeAligned((void*)*(int *)((nint)skin + 56));
                *(int *)((nint)skin + 56) = (int)AllocateAligned(numBones * 64u);
            }
        }
    }
    public unsafe static void DrawMeshContainer(CSkinXFile *skin, IDirect3DDevice9 *lpD3DDev, D3DXMESHCONTAINER_DERIVED *pMeshContainer, D3DXFRAME_DERIVED *pFrame) {
        ID3DXSkinInfo *skinInfo = (ID3DXSkinInfo *)*(int *)((nint)pMeshContainer + 28);
        if (skinInfo != null) {
            for (uint i = 0; i < skinInfo->GetNumBones(); i++) {
                D3DXMATRIX *boneMatrix = (D3DXMATRIX*)(*(int *)((nint)skin + 56) + i * 64);
                // Each bone matrix is the offset matrix at offset 40 times the bone's combined
                // matrix, written into the shared buffer, so pointers and buffer must be set up
                // first; for example, offset translation (0, 0, -3) times combined (1, 0, 3) gives
                // (1, 0, 0).
                D3DXMatrixMultiply(boneMatrix, (D3DXMATRIX*)(*(int *)((nint)pMeshContainer + 40) + i * 64), (D3DXMATRIX*)*(int *)(*(int *)((nint)pMeshContainer + 36) + i * 4));
                lpD3DDev->SetTransform(256 + (int)i, boneMatrix);
            }
        } else {
            lpD3DDev->SetTransform(256, (D3DXMATRIX*)((nint)pFrame + 80));
        }
        ID3DXMesh *mesh = (ID3DXMesh *)*(int *)((nint)pMeshContainer + 8);
        for (uint i = 0; i < *(uint *)((nint)pMeshContainer + 20); i++) {
            mesh->DrawSubset(i);
        }
    }
    public unsafe static void ReleaseSkinXFile(CSkinXFile *skin) {
        // Siblings and children go before the frame itself, while its links can still be read.
        static void destroyHierarchy(_D3DXFRAME *pFrame) {
            if (*(int *)((nint)pFrame + 72) != 0) {
                destroyHierarchy((_D3DXFRAME*)*(int *)((nint)pFrame + 72));
            }
            if (*(int *)((nint)pFrame + 76) != 0) {
                destroyHierarchy((_D3DXFRAME*)*(int *)((nint)pFrame + 76));
            }
            DestroyFrame(null, pFrame);
        }
        if (*(int *)((nint)skin + 44) != 0) {
            destroyHierarchy((_D3DXFRAME*)*(int *)((nint)skin + 44));
            *(int *)((nint)skin + 44) = 0;
        }
        // Zeroing the buffer and its count makes the next allocation start afresh.
        FreeAligned((void*)*(int *)((nint)skin + 56));
        *(int *)((nint)skin + 56) = 0;
        *(int *)((nint)skin + 60) = 0;
    }
}
