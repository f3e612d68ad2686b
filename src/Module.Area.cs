internal partial class Module
{
    static int globalInstance;

    // The program's one global instance (84 bytes; @new hands it out zeroed), made on the first call.
    public unsafe static void *GetInstance() {
        // Checked under the heap lock, so concurrent first calls make one instance.
        lock (heap) {
            if (globalInstance == 0) {
                globalInstance = (int)@new(84u);
            }
        }
        return (void*)globalInstance;
    }
}
