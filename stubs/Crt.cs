// Stand-in for the C runtime: operator new / delete, new[] / delete[], memcpy, strlen and strcmp.
// This runtime is 64-bit and the module keeps pointers in 4-byte fields, so the heap is one block
// mapped below 2 GB; blocks are 16-byte aligned and zeroed, and a freed block serves a later @new of its size.
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module
{
    const int HeapSize = 0x4000000;
    static readonly object heap = new object();
    static readonly Dictionary<uint, Stack<int>> freeBlocks = new Dictionary<uint, Stack<int>>();
    static int heapNext;
    static int heapEnd;

    [DllImport("libc")]
    static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    public unsafe static void *@new(uint size) {
        uint blockSize = (size + 31u) & ~15u;
        int block;
        lock (heap) {
            if (heapEnd == 0) {
                // PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE
                heapNext = (int)mmap(0x10000000, HeapSize, 3, 0x100022, -1, 0);
                heapEnd = heapNext + HeapSize;
            }
            if (freeBlocks.TryGetValue(blockSize, out Stack<int> free) && free.Count != 0) {
                block = free.Pop();
            } else if (heapEnd - heapNext >= blockSize) {
                block = heapNext;
                heapNext += (int)blockSize;
            } else {
                // Here a full heap gives null, unlike C++ operator new, which throws
                // std::bad_alloc.
                return null;
            }
        }
        NativeMemory.Clear((void*)block, blockSize);
        *(uint *)block = blockSize;
        return (void*)(block + 16);
    }
    public unsafe static void delete(void *memory) {
        if (memory != null) {
            nint block = (nint)memory - 16;
            lock (heap) {
                if (!freeBlocks.TryGetValue(*(uint *)block, out Stack<int> free)) {
                    free = freeBlocks[*(uint *)block] = new Stack<int>();
                }
                free.Push((int)block);
            }
        }
    }
    public unsafe static int newArray(uint size) {
        return (int)@new(size);
    }
    public unsafe static void deleteArray(void *memory) {
        delete(memory);
    }
    public unsafe static void memcpy(void *destination, void *source, uint size) {
        NativeMemory.Copy(source, destination, size);
    }
    public unsafe static uint strlen(sbyte *text) {
        uint length = 0;
        while (text[length] != 0) {
            length++;
        }
        return length;
    }
    public unsafe static int strcmp(sbyte *left, sbyte *right) {
        int i = 0;
        while (left[i] != 0 && left[i] == right[i]) {
            i++;
        }
        return (byte)left[i] - (byte)right[i];
    }
}
