internal partial class Module
{
    /// <summary>
    /// Reads the 4-byte value at byte offset 184 of the CHito and reinterprets its bits as
    /// unsigned, so a stored -1 comes back as 4294967295.
    /// </summary>
    public unsafe static uint bfr(CHito *hito) {
        int value = *(int *)((nint)hito + 184);
        return (uint)value;
    }
    /// <summary>
    /// Keeps only the matrix's address, in the 4-byte slot at offset 188. GetTarget reads the same
    /// slot, so the matrix must stay alive while the CHito refers to it.
    /// </summary>
    public unsafe static void SetTarget(CHito *hito, _D3DXMATRIXA16 *Target) {
        *(int *)((nint)hito + 188) = (int)Target;
    }
    /// <summary>
    /// Returns whatever SetTarget last stored at offset 188, cast back to a matrix pointer. A zero
    /// slot yields null.
    /// </summary>
    public unsafe static _D3DXMATRIXA16 *GetTarget(CHito *hito) {
        int target = *(int *)((nint)hito + 188);
        return (_D3DXMATRIXA16 *)target;
    }
    /// <summary>
    /// Fills a CArea by byte offset. The two list pointers are stored as passed, and the lists
    /// embedded at offsets 40 and 28 are initialized in place. Offset 52 points 80 bytes into the
    /// object GetInstance returns. The short at 4, the floats at 8, 12 and 16, and the ints at 0
    /// and 56 are zeroed.
    /// </summary>
    public unsafe static void InitArea(CArea *area, std.HitoList *HitoCalu, std.CurryList *CurryCalu, std.PositionList *EnemyPosList) {
        *(int *)((nint)area + 24) = (int)HitoCalu;
        *(int *)((nint)area + 20) = (int)CurryCalu;
        // These lists live inside the CArea itself and are separate from the lists passed in, so
        // they must be set up before the area is used.
        InitList((std.CurryList*)((nint)area + 40));
        InitList((std.HitoList*)((nint)area + 28));
        *(int *)((nint)area + 56) = 0;
        *(int *)((nint)area + 52) = (int)((nint)GetInstance() + 80);
        *(short *)((nint)area + 4) = 0;
        *(float *)((nint)area + 16) = 0;
        *(float *)((nint)area + 12) = 0;
        *(float *)((nint)area + 8) = 0;
        *(int *)area = 0;
        *(int *)((nint)area + 68) = (int)EnemyPosList;
    }
    /// <summary>
    /// An iterator's first 4 bytes hold its node pointer. This overload and the CurryList one just
    /// read that slot, so the result is whatever pointer the iterator carries.
    /// </summary>
    public unsafe static std.HitoList._Node *GetNode(std.HitoList.const_iterator *iterator) {
        int node = *(int *)iterator;
        return (std.HitoList._Node *)node;
    }
    public unsafe static std.CurryList._Node *GetNode(std.CurryList.const_iterator *iterator) {
        int node = *(int *)iterator;
        return (std.CurryList._Node *)node;
    }
    /// <summary>
    /// Forwards to the allocator overload, which returns a constant, so every HitoList reports the
    /// same limit whatever it holds.
    /// </summary>
    public unsafe static uint MaxSize(std.HitoList *list) {
        return MaxSize((std.HitoList.allocator_type*)((nint)list + 2));
    }
    public unsafe static uint MaxSize(std.CurryList *list) {
        return MaxSize((std.CurryList.allocator_type*)((nint)list + 2));
    }
    /// <summary>
    /// Writes the node's three 4-byte slots: next at 0, previous at 4, and at 8 the CHito pointer
    /// read through _Myvalarg. The node therefore holds the element pointer, not the element.
    /// </summary>
    public static unsafe std.HitoList._Node *InitNode(std.HitoList._Node *node, std.HitoList._Node *_Nextarg, std.HitoList._Node *_Prevarg, CHito **_Myvalarg) {
        *(int *)node = (int)_Nextarg;
        *(int *)((nint)node + 4) = (int)_Prevarg;
        *(int *)((nint)node + 8) = *(int *)_Myvalarg;
        return node;
    }
    /// <summary>
    /// Same layout as the HitoList overload: next, previous, then the CCurry pointer taken from
    /// *_Myvalarg.
    /// </summary>
    public static unsafe std.CurryList._Node *InitNode(std.CurryList._Node *node, std.CurryList._Node *_Nextarg, std.CurryList._Node *_Prevarg, CCurry **_Myvalarg) {
        *(int *)node = (int)_Nextarg;
        *(int *)((nint)node + 4) = (int)_Prevarg;
        *(int *)((nint)node + 8) = *(int *)_Myvalarg;
        return node;
    }
    /// <summary>
    /// The constant is positive, so the first branch produces it and the allocator argument is not
    /// read.
    /// </summary>
    public unsafe static uint MaxSize(std.HitoList.allocator_type *allocator) {
        uint count = 1073741823u;
        uint result;
        if (0 < count) {
            result = count;
        } else {
            result = 1;
        }
        return result;
    }
    public unsafe static uint MaxSize(std.CurryList.allocator_type *allocator) {
        uint count = 1073741823u;
        uint result;
        if (0 < count) {
            result = count;
        } else {
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// The manager begins with an Alumina.Map.Table, so initializing the table at the same address
    /// sets up the manager.
    /// </summary>
    public static unsafe CStaticMeshManager *InitStaticMeshManager(CStaticMeshManager *manager) {
        InitTable((Alumina.Map.Table*)manager);
        return manager;
    }
    /// <summary>
    /// Reports success without reading the manager or the file name.
    /// </summary>
    public unsafe static bool Load(CStaticMeshManager *manager, sbyte *FileName) {
        return true;
    }
    /// <summary>
    /// The entries container sits 4 bytes into the table. GetCount reads the count kept separately
    /// at offset 16.
    /// </summary>
    public unsafe static MapEntries *GetEntries(Alumina.Map.Table *map) {
        nint entries = (nint)map + 4;
        return (MapEntries*)entries;
    }
    public unsafe static uint GetCount(Alumina.Map.Table *map) {
        int count = *(int *)((nint)map + 16);
        return (uint)count;
    }
    /// <summary>
    /// Appends one entry, fills it, then increments the count at offset 16. A table starting at
    /// count 0 reads 1 after the first call.
    /// </summary>
    public unsafe static void Add(Alumina.Map.Table *map, sbyte *key, CXFile *p_GenericType) {
        Alumina.Map.Entry *entry = AddEntries((MapEntries*)((nint)map + 4), 1u);
        InitEntry(entry, key, p_GenericType);
        *(int *)((nint)map + 16) = *(int *)((nint)map + 16) + 1;
    }
    /// <summary>
    /// Stores the key and value pointers at offsets 4 and 8 without copying the string, so the key
    /// text must outlive the entry. Offset 0 is left as AddEntries produced it.
    /// </summary>
    public unsafe static void InitEntry(Alumina.Map.Entry *entry, sbyte *key, CXFile *_GenericType) {
        *(int *)((nint)entry + 4) = (int)key;
        *(int *)((nint)entry + 8) = (int)_GenericType;
    }
    /// <summary>
    /// The bone object keeps its CSkinXFile pointer at offset 160. This method and
    /// GetCombinedBoneMatrix forward the lookup to it, so that pointer must be set first.
    /// </summary>
    public unsafe static void GetBoneMatrix(CBoneObject *boneObject, sbyte *BoneName, D3DXMATRIX **ppBoneMatrix) {
        GetBoneMatrix((CSkinXFile *)*(int *)((nint)boneObject + 160), BoneName, ppBoneMatrix);
    }
    public unsafe static void GetCombinedBoneMatrix(CBoneObject *boneObject, sbyte *BoneName, D3DXMATRIX **ppBoneMatrix) {
        GetCombinedBoneMatrix((CSkinXFile *)*(int *)((nint)boneObject + 160), BoneName, ppBoneMatrix);
    }
    /// <summary>
    /// Leaves all four components unset. Use an overload that takes values when the color must hold
    /// defined data.
    /// </summary>
    public static unsafe D3DXCOLOR *InitColor(D3DXCOLOR *color) {
        return color;
    }
    /// <summary>
    /// Copies 64 bytes, which is the full 4x4 float matrix.
    /// </summary>
    public static unsafe D3DXMATRIX *InitMatrix(D3DXMATRIX *matrix, _D3DMATRIX *source) {
        memcpy((void*)matrix, (void*)source, 64u);
        return matrix;
    }
    /// <summary>
    /// The aligned type shares the plain matrix's layout, so the copy goes through InitMatrix
    /// unchanged.
    /// </summary>
    public static unsafe _D3DXMATRIXA16 *InitAlignedMatrix(_D3DXMATRIXA16 *matrix, _D3DMATRIX *source) {
        InitMatrix((D3DXMATRIX*)matrix, source);
        return matrix;
    }
    /// <summary>
    /// Over-allocates by 16 bytes, moves the pointer forward to the next 16-byte boundary and
    /// records the shift in the byte just before it. Example: a block at 0x1008 gives offset 8, so
    /// 0x1010 is returned and 8 is written at 0x100F. An already aligned 0x1000 still moves by 16
    /// to 0x1010, so a byte for the shift always exists. The shift ranges from 1 to 16, fits a
    /// byte, and leaves size bytes after it.
    /// </summary>
    public unsafe static void *AllocateAligned(uint size) {
        byte *memory = (byte *)@new(size + 16u);
        if (memory != null) {
            byte offset = (byte)(int)(16 - ((nint)memory & 15));
            memory = (byte *)((nint)memory + offset);
            *(byte *)((nint)memory + -1) = offset;
        }
        return memory;
    }
    public unsafe static void FreeAligned(void *memory) {
        if (memory != null) {
            byte *block = (byte *)memory;
            block = (byte *)((nint)block - *(byte *)((nint)block + -1));
            delete((void*)block);
        }
    }
    /// <summary>
    /// A single 64-byte memcpy covers all sixteen floats of the matrix.
    /// </summary>
    public unsafe static _D3DXMATRIXA16 *Assign(_D3DXMATRIXA16 *matrix, D3DXMATRIX *source) {
        memcpy((void*)matrix, (void*)source, 64u);
        return matrix;
    }
    /// <summary>
    /// Copies the four floats in r, g, b, a order.
    /// </summary>
    public static unsafe D3DXCOLOR *InitColor(D3DXCOLOR *color, _D3DCOLORVALUE *source) {
        *(float *)color = *(float *)source;
        *(float *)((nint)color + 4) = *(float *)((nint)source + 4);
        *(float *)((nint)color + 8) = *(float *)((nint)source + 8);
        *(float *)((nint)color + 12) = *(float *)((nint)source + 12);
        return color;
    }
    public static unsafe D3DXCOLOR *InitColor(D3DXCOLOR *color, float r, float g, float b, float a) {
        *(float *)color = r;
        *(float *)((nint)color + 4) = g;
        *(float *)((nint)color + 8) = b;
        *(float *)((nint)color + 12) = a;
        return color;
    }
    /// <summary>
    /// Adds componentwise in place and returns the left operand, so calls can chain.
    /// </summary>
    public unsafe static D3DXCOLOR *Add(D3DXCOLOR *color, D3DXCOLOR *other) {
        *(float *)color = *(float *)color + *(float *)other;
        *(float *)((nint)color + 4) = *(float *)((nint)color + 4) + *(float *)((nint)other + 4);
        *(float *)((nint)color + 8) = *(float *)((nint)color + 8) + *(float *)((nint)other + 8);
        *(float *)((nint)color + 12) = *(float *)((nint)color + 12) + *(float *)((nint)other + 12);
        return color;
    }
    /// <summary>
    /// Each output component depends only on the same component of the inputs, so pOut may be pC1
    /// or pC2. Example: (1, 0.5, 0, 1) times (0.5, 0.5, 1, 1) gives (0.5, 0.25, 0, 1).
    /// </summary>
    public unsafe static D3DXCOLOR *D3DXColorModulate(D3DXCOLOR *pOut, D3DXCOLOR *pC1, D3DXCOLOR *pC2) {
        *(float *)pOut = *(float *)pC1 * *(float *)pC2;
        *(float *)((nint)pOut + 4) = *(float *)((nint)pC1 + 4) * *(float *)((nint)pC2 + 4);
        *(float *)((nint)pOut + 8) = *(float *)((nint)pC1 + 8) * *(float *)((nint)pC2 + 8);
        *(float *)((nint)pOut + 12) = *(float *)((nint)pC1 + 12) * *(float *)((nint)pC2 + 12);
        return pOut;
    }
    /// <summary>
    /// Returns the pointer untouched; nothing is set up here.
    /// </summary>
    public static unsafe ID3DXAllocateHierarchy *InitAllocateHierarchy(ID3DXAllocateHierarchy *hierarchy) {
        return hierarchy;
    }
    /// <summary>
    /// Allocates strlen plus one bytes so the copy includes the terminator; "Bone" takes 5 bytes. A
    /// null name sets the output to null and still returns 0.
    /// </summary>
    public unsafe static int AllocateName(sbyte *Name, sbyte **pNewName) {
        if (Name != null) {
            uint length = 1u + strlen(Name);
            *(int *)pNewName = newArray(length);
            // On allocation failure, returns a negative code with *pNewName left at zero, so a
            // caller testing hr < 0 stops before any copy.
            if (*(int *)pNewName == 0) {
                return -2147024882;
            }
            memcpy((void*)*(int *)pNewName, (void*)Name, length);
        } else {
            *(int *)pNewName = 0;
        }
        return 0;
    }
    /// <summary>
    /// Initializes the base frame first, then the combined matrix at offset 80, which
    /// UpdateFrameMatrices writes and FindCombinedBoneMatrix hands out.
    /// </summary>
    public static unsafe D3DXFRAME_DERIVED *InitDerivedFrame(D3DXFRAME_DERIVED *frame) {
        InitFrame((_D3DXFRAME*)frame);
        InitAlignedMatrix((_D3DXMATRIXA16*)((nint)frame + 80));
        return frame;
    }
    /// <summary>
    /// Touches only the transformation matrix at offset 4. The name and the pointers at 68, 72 and
    /// 76 are not set here.
    /// </summary>
    public static unsafe _D3DXFRAME *InitFrame(_D3DXFRAME *frame) {
        InitMatrix((D3DXMATRIX*)((nint)frame + 4));
        return frame;
    }
    /// <summary>
    /// Frees the name array at offset 0 with deleteArray and zeroes its slot, then frees the frame
    /// itself with delete.
    /// </summary>
    public unsafe static int DestroyFrame(CAllocateHierarchy *hierarchy, _D3DXFRAME *pFrameToFree) {
        if (*(int *)pFrameToFree != 0) {
            deleteArray((void*)*(int *)pFrameToFree);
            *(int *)pFrameToFree = 0;
        }
        if (pFrameToFree != null) {
            delete((void*)pFrameToFree);
        }
        return 0;
    }
    /// <summary>
    /// Builds three vectors at offsets 4, 16 and 28, then zeroes the six floats from 16 to 36,
    /// which covers the second and third vectors but not the first. Offset 44 is cleared; Draw,
    /// Update and both bone lookups start from the root frame read there. Offset 52, the slot
    /// SetMethod writes, starts at 4.
    /// </summary>
    public static unsafe CSkinXFile *InitSkinXFile(CSkinXFile *skin) {
        InitVector((D3DXVECTOR3*)((nint)skin + 4));
        InitVector((D3DXVECTOR3*)((nint)skin + 16));
        InitVector((D3DXVECTOR3*)((nint)skin + 28));
        *(int *)((nint)skin + 44) = 0;
        *(int *)((nint)skin + 48) = 0;
        *(int *)((nint)skin + 64) = 0;
        *(int *)((nint)skin + 56) = 0;
        *(int *)((nint)skin + 60) = 0;
        *(int *)((nint)skin + 40) = 0;
        *(float *)((nint)skin + 16) = 0;
        *(float *)((nint)skin + 20) = 0;
        *(float *)((nint)skin + 24) = 0;
        *(float *)((nint)skin + 28) = 0;
        *(float *)((nint)skin + 32) = 0;
        *(float *)((nint)skin + 36) = 0;
        *(int *)((nint)skin + 72) = 0;
        *(int *)((nint)skin + 68) = 0;
        *(int *)((nint)skin + 52) = 4;
        return skin;
    }
    /// <summary>
    /// Forwards to ReleaseSkinXFile.
    /// </summary>
    public unsafe static void DestroySkinXFile(CSkinXFile *skin) {
        ReleaseSkinXFile(skin);
    }
    /// <summary>
    /// Works depth-first: the mesh container at 68, then the frame at 72, then the one at 76. The
    /// first negative result returns at once and the rest of the tree is skipped. A result of 0
    /// means every visited part succeeded. lpFrameRoot is passed unchanged to every level.
    /// </summary>
    public unsafe static int SetupBoneMatrixPointers(_D3DXFRAME *pFrame, _D3DXFRAME *lpFrameRoot) {
        int hr;
        if (*(int *)((nint)pFrame + 68) != 0) {
            hr = SetupBoneMatrixPointersOnMesh((_D3DXMESHCONTAINER*)*(int *)((nint)pFrame + 68), lpFrameRoot);
            if (hr < 0) {
                return hr;
            }
        }
        if (*(int *)((nint)pFrame + 72) != 0) {
            hr = SetupBoneMatrixPointers((_D3DXFRAME*)*(int *)((nint)pFrame + 72), lpFrameRoot);
            if (hr < 0) {
                return hr;
            }
        }
        if (*(int *)((nint)pFrame + 76) != 0) {
            hr = SetupBoneMatrixPointers((_D3DXFRAME*)*(int *)((nint)pFrame + 76), lpFrameRoot);
            if (hr < 0) {
                return hr;
            }
        }
        return 0;
    }
    /// <summary>
    /// Draws every mesh container chained from offset 68, following each container's pointer at
    /// offset 32. It then recurses into the frames at 72 and 76, so every frame reachable through
    /// those pointers is drawn.
    /// </summary>
    public unsafe static void DrawFrame(CSkinXFile *skin, IDirect3DDevice9 *lpD3DDev, _D3DXFRAME *pFrameBase) {
        D3DXFRAME_DERIVED *frame = (D3DXFRAME_DERIVED*)pFrameBase;
        D3DXMESHCONTAINER_DERIVED *meshContainer = (D3DXMESHCONTAINER_DERIVED*)*(int *)((nint)frame + 68);
        while (meshContainer != null) {
            DrawMeshContainer(skin, lpD3DDev, meshContainer, frame);
            meshContainer = (D3DXMESHCONTAINER_DERIVED*)*(int *)((nint)meshContainer + 32);
        }
        if (*(int *)((nint)frame + 72) != 0) {
            DrawFrame(skin, lpD3DDev, (_D3DXFRAME*)*(int *)((nint)frame + 72));
        }
        if (*(int *)((nint)frame + 76) != 0) {
            DrawFrame(skin, lpD3DDev, (_D3DXFRAME*)*(int *)((nint)frame + 76));
        }
    }
    /// <summary>
    /// The root frame pointer at offset 44 must be set, because DrawFrame reads the frame without a
    /// null test.
    /// </summary>
    public unsafe static void Draw(CSkinXFile *skin, IDirect3DDevice9 *lpD3DDev) {
        DrawFrame(skin, lpD3DDev, (_D3DXFRAME*)*(int *)((nint)skin + 44));
    }
    /// <summary>
    /// The combined matrix at 80 is the local matrix at 4 times the parent matrix, or a plain copy
    /// of the local one when there is no parent. The frame at 72 gets the same parent, and the
    /// frame at 76 gets this frame's fresh combined matrix. In D3DX's frame layout these are the
    /// sibling and the first child, so a child is multiplied only after its parent's result is
    /// ready.
    /// </summary>
    public unsafe static void UpdateFrameMatrices(CSkinXFile *skin, _D3DXFRAME *pFrameBase, D3DXMATRIX *pParentMatrix) {
        D3DXFRAME_DERIVED *frame = (D3DXFRAME_DERIVED*)pFrameBase;
        if (pParentMatrix != null) {
            D3DXMatrixMultiply((D3DXMATRIX*)((nint)frame + 80), (D3DXMATRIX*)((nint)frame + 4), pParentMatrix);
        } else {
            Assign((_D3DXMATRIXA16*)((nint)frame + 80), (D3DXMATRIX*)((nint)frame + 4));
        }
        if (*(int *)((nint)frame + 72) != 0) {
            UpdateFrameMatrices(skin, (_D3DXFRAME*)*(int *)((nint)frame + 72), pParentMatrix);
        }
        if (*(int *)((nint)frame + 76) != 0) {
            UpdateFrameMatrices(skin, (_D3DXFRAME*)*(int *)((nint)frame + 76), (D3DXMATRIX*)((nint)frame + 80));
        }
    }
    /// <summary>
    /// A null lpParentMatrix makes the root's combined matrix equal its local matrix. Otherwise
    /// every frame is placed relative to the given matrix.
    /// </summary>
    public unsafe static void Update(CSkinXFile *skin, _D3DXMATRIXA16 *lpParentMatrix) {
        UpdateFrameMatrices(skin, (_D3DXFRAME*)*(int *)((nint)skin + 44), (D3DXMATRIX*)lpParentMatrix);
    }
    /// <summary>
    /// Uses the same traversal as DrawFrame: every mesh container on the frame, then the frames at
    /// 72 and 76.
    /// </summary>
    public unsafe static void AllocateBoneMatrices(CSkinXFile *skin, _D3DXFRAME *pFrameBase) {
        D3DXFRAME_DERIVED *frame = (D3DXFRAME_DERIVED*)pFrameBase;
        D3DXMESHCONTAINER_DERIVED *meshContainer = (D3DXMESHCONTAINER_DERIVED*)*(int *)((nint)frame + 68);
        while (meshContainer != null) {
            AllocateBoneMatricesOnMesh(skin, meshContainer);
            meshContainer = (D3DXMESHCONTAINER_DERIVED*)*(int *)((nint)meshContainer + 32);
        }
        if (*(int *)((nint)frame + 72) != 0) {
            AllocateBoneMatrices(skin, (_D3DXFRAME*)*(int *)((nint)frame + 72));
        }
        if (*(int *)((nint)frame + 76) != 0) {
            AllocateBoneMatrices(skin, (_D3DXFRAME*)*(int *)((nint)frame + 76));
        }
    }
    /// <summary>
    /// Overwrites the value at offset 52 that InitSkinXFile sets to 4; the number is stored without
    /// any check.
    /// </summary>
    public unsafe static void SetMethod(CSkinXFile *skin, int MethodNum) {
        *(int *)((nint)skin + 52) = MethodNum;
    }
    /// <summary>
    /// Starts the search at the root frame stored at offset 44.
    /// </summary>
    public unsafe static void GetCombinedBoneMatrix(CSkinXFile *skin, sbyte *BoneName, D3DXMATRIX **ppBoneMatrix) {
        FindCombinedBoneMatrix(skin, (_D3DXFRAME*)*(int *)((nint)skin + 44), BoneName, ppBoneMatrix);
    }
    /// <summary>
    /// A frame matches when its name pointer equals sBoneName, including both being null, or when
    /// both are non-null and strcmp finds them equal. On a match the address of the combined matrix
    /// at 80 is written and that frame's 72 and 76 frames are not visited. Otherwise 72 and then 76
    /// are searched. With no match, *ppBoneMatrix is left as it was; with repeated names, the last
    /// match reached overwrites earlier ones.
    /// </summary>
    public unsafe static void FindCombinedBoneMatrix(CSkinXFile *skin, _D3DXFRAME *pFrameRoot, sbyte *sBoneName, D3DXMATRIX **ppBoneMatrix) {
        D3DXFRAME_DERIVED *frame = (D3DXFRAME_DERIVED*)pFrameRoot;
        sbyte *frameName = (sbyte*)*(int *)frame;
        if (frameName == sBoneName || (frameName != null && sBoneName != null && strcmp(frameName, sBoneName) == 0)) {
            *(int **)ppBoneMatrix = (int*)((nint)frame + 80);
        } else {
            if (*(int *)((nint)frame + 72) != 0) {
                FindCombinedBoneMatrix(skin, (_D3DXFRAME*)*(int *)((nint)frame + 72), sBoneName, ppBoneMatrix);
            }
            if (*(int *)((nint)frame + 76) != 0) {
                FindCombinedBoneMatrix(skin, (_D3DXFRAME*)*(int *)((nint)frame + 76), sBoneName, ppBoneMatrix);
            }
        }
    }
    /// <summary>
    /// Runs the same search from the root at offset 44, but yields the local matrix.
    /// </summary>
    public unsafe static void GetBoneMatrix(CSkinXFile *skin, sbyte *BoneName, D3DXMATRIX **ppBoneMatrix) {
        FindBoneMatrix(skin, (_D3DXFRAME*)*(int *)((nint)skin + 44), BoneName, ppBoneMatrix);
    }
    /// <summary>
    /// Matches names like FindCombinedBoneMatrix but returns the address of the local matrix at
    /// offset 4. Writing through that address changes the frame's own transform, which the next
    /// Update folds into the combined matrices.
    /// </summary>
    public unsafe static void FindBoneMatrix(CSkinXFile *skin, _D3DXFRAME *lpFrameRoot, sbyte *BoneName, D3DXMATRIX **ppBoneMatrix) {
        D3DXFRAME_DERIVED *frame = (D3DXFRAME_DERIVED*)lpFrameRoot;
        sbyte *frameName = (sbyte*)*(int *)frame;
        if (frameName == BoneName || (frameName != null && BoneName != null && strcmp(frameName, BoneName) == 0)) {
            *(int **)ppBoneMatrix = (int*)((nint)frame + 4);
        } else {
            if (*(int *)((nint)frame + 72) != 0) {
                FindBoneMatrix(skin, (_D3DXFRAME*)*(int *)((nint)frame + 72), BoneName, ppBoneMatrix);
            }
            if (*(int *)((nint)frame + 76) != 0) {
                FindBoneMatrix(skin, (_D3DXFRAME*)*(int *)((nint)frame + 76), BoneName, ppBoneMatrix);
            }
        }
    }
    /// <summary>
    /// Leaves the four floats unset, as the 3x3 overload does too.
    /// </summary>
    public static unsafe Alumina.Math.Matrix2x2 *InitMatrix(Alumina.Math.Matrix2x2 *matrix) {
        return matrix;
    }
    public static unsafe Alumina.Math.Matrix3x3 *InitMatrix(Alumina.Math.Matrix3x3 *matrix) {
        return matrix;
    }
    /// <summary>
    /// Uses a row-major layout: _11 at 0, _12 at 4, _21 at 8, _22 at 12. Each value is read through
    /// its pointer.
    /// </summary>
    public static unsafe Alumina.Math.Matrix2x2 *InitMatrix(Alumina.Math.Matrix2x2 *matrix, float *_11_, float *_12_, float *_21_, float *_22_) {
        *(float *)matrix = *_11_;
        *(float *)((nint)matrix + 4) = *_12_;
        *(float *)((nint)matrix + 8) = *_21_;
        *(float *)((nint)matrix + 12) = *_22_;
        return matrix;
    }
    /// <summary>
    /// Copies all four floats, so passing the same matrix twice is harmless.
    /// </summary>
    public unsafe static Alumina.Math.Matrix2x2 *Assign(Alumina.Math.Matrix2x2 *matrix, Alumina.Math.Matrix2x2 *Mat) {
        *(float *)matrix = *(float *)Mat;
        *(float *)((nint)matrix + 4) = *(float *)((nint)Mat + 4);
        *(float *)((nint)matrix + 8) = *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = *(float *)((nint)Mat + 12);
        return matrix;
    }
    /// <summary>
    /// Sums componentwise in place and returns the left operand so calls can chain.
    /// </summary>
    public unsafe static Alumina.Math.Matrix2x2 *Add(Alumina.Math.Matrix2x2 *matrix, Alumina.Math.Matrix2x2 *Mat) {
        *(float *)matrix = *(float *)matrix + *(float *)Mat;
        *(float *)((nint)matrix + 4) = *(float *)((nint)matrix + 4) + *(float *)((nint)Mat + 4);
        *(float *)((nint)matrix + 8) = *(float *)((nint)matrix + 8) + *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = *(float *)((nint)matrix + 12) + *(float *)((nint)Mat + 12);
        return matrix;
    }
    /// <summary>
    /// Computes left minus right per entry and stores it in the left matrix; entries of 5 and 2
    /// leave 3.
    /// </summary>
    public unsafe static Alumina.Math.Matrix2x2 *Subtract(Alumina.Math.Matrix2x2 *matrix, Alumina.Math.Matrix2x2 *Mat) {
        *(float *)matrix = *(float *)matrix - *(float *)Mat;
        *(float *)((nint)matrix + 4) = *(float *)((nint)matrix + 4) - *(float *)((nint)Mat + 4);
        *(float *)((nint)matrix + 8) = *(float *)((nint)matrix + 8) - *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = *(float *)((nint)matrix + 12) - *(float *)((nint)Mat + 12);
        return matrix;
    }
    /// <summary>
    /// Rereads k for every element, so k must not point into the matrix being scaled, or later
    /// elements would use the changed value.
    /// </summary>
    public unsafe static Alumina.Math.Matrix2x2 *Multiply(Alumina.Math.Matrix2x2 *matrix, float *k) {
        *(float *)matrix = *(float *)matrix * *k;
        *(float *)((nint)matrix + 4) = *(float *)((nint)matrix + 4) * *k;
        *(float *)((nint)matrix + 8) = *(float *)((nint)matrix + 8) * *k;
        *(float *)((nint)matrix + 12) = *(float *)((nint)matrix + 12) * *k;
        return matrix;
    }
    /// <summary>
    /// Saves the left entries first because the writes overwrite them. Mat is read throughout, so
    /// it must not be the same matrix. Example: [[1,2],[3,4]] times [[5,6],[7,8]] gives
    /// [[19,22],[43,50]].
    /// </summary>
    public unsafe static Alumina.Math.Matrix2x2 *Multiply(Alumina.Math.Matrix2x2 *matrix, Alumina.Math.Matrix2x2 *Mat) {
        float m11 = *(float *)matrix;
        float m12 = *(float *)((nint)matrix + 4);
        float m21 = *(float *)((nint)matrix + 8);
        float m22 = *(float *)((nint)matrix + 12);
        *(float *)matrix = m11 * *(float *)Mat + m12 * *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 4) = m11 * *(float *)((nint)Mat + 4) + m12 * *(float *)((nint)Mat + 12);
        *(float *)((nint)matrix + 8) = m21 * *(float *)Mat + m22 * *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = m21 * *(float *)((nint)Mat + 4) + m22 * *(float *)((nint)Mat + 12);
        return matrix;
    }
    /// <summary>
    /// Uses exact float equality on all four entries: 0 equals -0, and any NaN makes the result
    /// false, even against the same matrix.
    /// </summary>
    public unsafe static bool AreEqual(Alumina.Math.Matrix2x2 *matrix, Alumina.Math.Matrix2x2 *mat) {
        uint equal;
        if (*(float *)matrix == *(float *)mat && *(float *)((nint)matrix + 4) == *(float *)((nint)mat + 4) && *(float *)((nint)matrix + 8) == *(float *)((nint)mat + 8) && *(float *)((nint)matrix + 12) == *(float *)((nint)mat + 12)) {
            equal = 1;
        } else {
            equal = 0;
        }
        byte result = (byte)equal;
        return result != 0;
    }
    /// <summary>
    /// Row-major, 12 bytes per row, so _21 starts at offset 12 and _31 at 24.
    /// </summary>
    public static unsafe Alumina.Math.Matrix3x3 *InitMatrix(Alumina.Math.Matrix3x3 *matrix, float *_11_, float *_12_, float *_13_, float *_21_, float *_22_, float *_23_, float *_31_, float *_32_, float *_33_) {
        *(float *)matrix = *_11_;
        *(float *)((nint)matrix + 4) = *_12_;
        *(float *)((nint)matrix + 8) = *_13_;
        *(float *)((nint)matrix + 12) = *_21_;
        *(float *)((nint)matrix + 16) = *_22_;
        *(float *)((nint)matrix + 20) = *_23_;
        *(float *)((nint)matrix + 24) = *_31_;
        *(float *)((nint)matrix + 28) = *_32_;
        *(float *)((nint)matrix + 32) = *_33_;
        return matrix;
    }
    /// <summary>
    /// Copies nine floats, 36 bytes in all.
    /// </summary>
    public unsafe static Alumina.Math.Matrix3x3 *Assign(Alumina.Math.Matrix3x3 *matrix, Alumina.Math.Matrix3x3 *Mat) {
        *(float *)matrix = *(float *)Mat;
        *(float *)((nint)matrix + 4) = *(float *)((nint)Mat + 4);
        *(float *)((nint)matrix + 8) = *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = *(float *)((nint)Mat + 12);
        *(float *)((nint)matrix + 16) = *(float *)((nint)Mat + 16);
        *(float *)((nint)matrix + 20) = *(float *)((nint)Mat + 20);
        *(float *)((nint)matrix + 24) = *(float *)((nint)Mat + 24);
        *(float *)((nint)matrix + 28) = *(float *)((nint)Mat + 28);
        *(float *)((nint)matrix + 32) = *(float *)((nint)Mat + 32);
        return matrix;
    }
    /// <summary>
    /// Adds componentwise in place and returns the left operand.
    /// </summary>
    public unsafe static Alumina.Math.Matrix3x3 *Add(Alumina.Math.Matrix3x3 *matrix, Alumina.Math.Matrix3x3 *Mat) {
        *(float *)matrix = *(float *)matrix + *(float *)Mat;
        *(float *)((nint)matrix + 4) = *(float *)((nint)matrix + 4) + *(float *)((nint)Mat + 4);
        *(float *)((nint)matrix + 8) = *(float *)((nint)matrix + 8) + *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = *(float *)((nint)matrix + 12) + *(float *)((nint)Mat + 12);
        *(float *)((nint)matrix + 16) = *(float *)((nint)matrix + 16) + *(float *)((nint)Mat + 16);
        *(float *)((nint)matrix + 20) = *(float *)((nint)matrix + 20) + *(float *)((nint)Mat + 20);
        *(float *)((nint)matrix + 24) = *(float *)((nint)matrix + 24) + *(float *)((nint)Mat + 24);
        *(float *)((nint)matrix + 28) = *(float *)((nint)matrix + 28) + *(float *)((nint)Mat + 28);
        *(float *)((nint)matrix + 32) = *(float *)((nint)matrix + 32) + *(float *)((nint)Mat + 32);
        return matrix;
    }
    /// <summary>
    /// Computes left minus right componentwise, in place.
    /// </summary>
    public unsafe static Alumina.Math.Matrix3x3 *Subtract(Alumina.Math.Matrix3x3 *matrix, Alumina.Math.Matrix3x3 *Mat) {
        *(float *)matrix = *(float *)matrix - *(float *)Mat;
        *(float *)((nint)matrix + 4) = *(float *)((nint)matrix + 4) - *(float *)((nint)Mat + 4);
        *(float *)((nint)matrix + 8) = *(float *)((nint)matrix + 8) - *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = *(float *)((nint)matrix + 12) - *(float *)((nint)Mat + 12);
        *(float *)((nint)matrix + 16) = *(float *)((nint)matrix + 16) - *(float *)((nint)Mat + 16);
        *(float *)((nint)matrix + 20) = *(float *)((nint)matrix + 20) - *(float *)((nint)Mat + 20);
        *(float *)((nint)matrix + 24) = *(float *)((nint)matrix + 24) - *(float *)((nint)Mat + 24);
        *(float *)((nint)matrix + 28) = *(float *)((nint)matrix + 28) - *(float *)((nint)Mat + 28);
        *(float *)((nint)matrix + 32) = *(float *)((nint)matrix + 32) - *(float *)((nint)Mat + 32);
        return matrix;
    }
    /// <summary>
    /// Follows the same rule as the 2x2 scale: k must not point into the matrix.
    /// </summary>
    public unsafe static Alumina.Math.Matrix3x3 *Multiply(Alumina.Math.Matrix3x3 *matrix, float *k) {
        *(float *)matrix = *(float *)matrix * *k;
        *(float *)((nint)matrix + 4) = *(float *)((nint)matrix + 4) * *k;
        *(float *)((nint)matrix + 8) = *(float *)((nint)matrix + 8) * *k;
        *(float *)((nint)matrix + 12) = *(float *)((nint)matrix + 12) * *k;
        *(float *)((nint)matrix + 16) = *(float *)((nint)matrix + 16) * *k;
        *(float *)((nint)matrix + 20) = *(float *)((nint)matrix + 20) * *k;
        *(float *)((nint)matrix + 24) = *(float *)((nint)matrix + 24) * *k;
        *(float *)((nint)matrix + 28) = *(float *)((nint)matrix + 28) * *k;
        *(float *)((nint)matrix + 32) = *(float *)((nint)matrix + 32) * *k;
        return matrix;
    }
    /// <summary>
    /// Computes the row-by-column product with rows 12 bytes apart. All nine entries are saved
    /// first, and Mat must not alias matrix. Element 11 is m11·Mat[0] + m12·Mat[12] + m13·Mat[24];
    /// multiplying by the identity leaves the matrix unchanged.
    /// </summary>
    public unsafe static Alumina.Math.Matrix3x3 *Multiply(Alumina.Math.Matrix3x3 *matrix, Alumina.Math.Matrix3x3 *Mat) {
        float m11 = *(float *)matrix;
        float m12 = *(float *)((nint)matrix + 4);
        float m13 = *(float *)((nint)matrix + 8);
        float m21 = *(float *)((nint)matrix + 12);
        float m22 = *(float *)((nint)matrix + 16);
        float m23 = *(float *)((nint)matrix + 20);
        float m31 = *(float *)((nint)matrix + 24);
        float m32 = *(float *)((nint)matrix + 28);
        float m33 = *(float *)((nint)matrix + 32);
        *(float *)matrix = m11 * *(float *)Mat + m12 * *(float *)((nint)Mat + 12) + m13 * *(float *)((nint)Mat + 24);
        *(float *)((nint)matrix + 4) = m11 * *(float *)((nint)Mat + 4) + m12 * *(float *)((nint)Mat + 16) + m13 * *(float *)((nint)Mat + 28);
        *(float *)((nint)matrix + 8) = m11 * *(float *)((nint)Mat + 8) + m12 * *(float *)((nint)Mat + 20) + m13 * *(float *)((nint)Mat + 32);
        *(float *)((nint)matrix + 12) = m21 * *(float *)Mat + m22 * *(float *)((nint)Mat + 12) + m23 * *(float *)((nint)Mat + 24);
        *(float *)((nint)matrix + 16) = m21 * *(float *)((nint)Mat + 4) + m22 * *(float *)((nint)Mat + 16) + m23 * *(float *)((nint)Mat + 28);
        *(float *)((nint)matrix + 20) = m21 * *(float *)((nint)Mat + 8) + m22 * *(float *)((nint)Mat + 20) + m23 * *(float *)((nint)Mat + 32);
        *(float *)((nint)matrix + 24) = m31 * *(float *)Mat + m32 * *(float *)((nint)Mat + 12) + m33 * *(float *)((nint)Mat + 24);
        *(float *)((nint)matrix + 28) = m31 * *(float *)((nint)Mat + 4) + m32 * *(float *)((nint)Mat + 16) + m33 * *(float *)((nint)Mat + 28);
        *(float *)((nint)matrix + 32) = m31 * *(float *)((nint)Mat + 8) + m32 * *(float *)((nint)Mat + 20) + m33 * *(float *)((nint)Mat + 32);
        return matrix;
    }
    /// <summary>
    /// Compares all nine floats exactly, with the same NaN and signed-zero behaviour as the 2x2
    /// version.
    /// </summary>
    public unsafe static bool AreEqual(Alumina.Math.Matrix3x3 *matrix, Alumina.Math.Matrix3x3 *Mat) {
        uint equal;
        if (*(float *)matrix == *(float *)Mat && *(float *)((nint)matrix + 4) == *(float *)((nint)Mat + 4) && *(float *)((nint)matrix + 8) == *(float *)((nint)Mat + 8) && *(float *)((nint)matrix + 12) == *(float *)((nint)Mat + 12) && *(float *)((nint)matrix + 16) == *(float *)((nint)Mat + 16) && *(float *)((nint)matrix + 20) == *(float *)((nint)Mat + 20) && *(float *)((nint)matrix + 24) == *(float *)((nint)Mat + 24) && *(float *)((nint)matrix + 28) == *(float *)((nint)Mat + 28) && *(float *)((nint)matrix + 32) == *(float *)((nint)Mat + 32)) {
            equal = 1;
        } else {
            equal = 0;
        }
        byte result = (byte)equal;
        return result != 0;
    }
    /// <summary>
    /// Row-major, 16 bytes per row: _21 at 16, _31 at 32, _41 at 48. The 64-byte total matches what
    /// InitMatrix copies for D3DX matrices.
    /// </summary>
    public static unsafe Alumina.Math.Matrix4x4 *InitMatrix(Alumina.Math.Matrix4x4 *matrix, float *_11_, float *_12_, float *_13_, float *_14_, float *_21_, float *_22_, float *_23_, float *_24_, float *_31_, float *_32_, float *_33_, float *_34_, float *_41_, float *_42_, float *_43_, float *_44_) {
        *(float *)matrix = *_11_;
        *(float *)((nint)matrix + 4) = *_12_;
        *(float *)((nint)matrix + 8) = *_13_;
        *(float *)((nint)matrix + 12) = *_14_;
        *(float *)((nint)matrix + 16) = *_21_;
        *(float *)((nint)matrix + 20) = *_22_;
        *(float *)((nint)matrix + 24) = *_23_;
        *(float *)((nint)matrix + 28) = *_24_;
        *(float *)((nint)matrix + 32) = *_31_;
        *(float *)((nint)matrix + 36) = *_32_;
        *(float *)((nint)matrix + 40) = *_33_;
        *(float *)((nint)matrix + 44) = *_34_;
        *(float *)((nint)matrix + 48) = *_41_;
        *(float *)((nint)matrix + 52) = *_42_;
        *(float *)((nint)matrix + 56) = *_43_;
        *(float *)((nint)matrix + 60) = *_44_;
        return matrix;
    }
    /// <summary>
    /// Copies all sixteen floats one by one; the same matrix on both sides is harmless.
    /// </summary>
    public unsafe static Alumina.Math.Matrix4x4 *Assign(Alumina.Math.Matrix4x4 *matrix, Alumina.Math.Matrix4x4 *Mat) {
        *(float *)matrix = *(float *)Mat;
        *(float *)((nint)matrix + 4) = *(float *)((nint)Mat + 4);
        *(float *)((nint)matrix + 8) = *(float *)((nint)Mat + 8);
        *(float *)((nint)matrix + 12) = *(float *)((nint)Mat + 12);
        *(float *)((nint)matrix + 16) = *(float *)((nint)Mat + 16);
        *(float *)((nint)matrix + 20) = *(float *)((nint)Mat + 20);
        *(float *)((nint)matrix + 24) = *(float *)((nint)Mat + 24);
        *(float *)((nint)matrix + 28) = *(float *)((nint)Mat + 28);
        *(float *)((nint)matrix + 32) = *(float *)((nint)Mat + 32);
        *(float *)((nint)matrix + 36) = *(float *)((nint)Mat + 36);
        *(float *)((nint)matrix + 40) = *(float *)((nint)Mat + 40);
        *(float *)((nint)matrix + 44) = *(float *)((nint)Mat + 44);
        *(float *)((nint)matrix + 48) = *(float *)((nint)Mat + 48);
        *(float *)((nint)matrix + 52) = *(float *)((nint)Mat + 52);
        *(float *)((nint)matrix + 56) = *(float *)((nint)Mat + 56);
        *(float *)((nint)matrix + 60) = *(float *)((nint)Mat + 60);
        return matrix;
    }
}
