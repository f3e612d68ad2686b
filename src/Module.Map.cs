internal partial class Module
{
    public unsafe static Alumina.Map.ax *bhd(Alumina.Map.ax *map) {
        *(int *)((nint)map + 4) = 0;
        *(int *)((nint)map + 16) = 0;
        return map;
    }
    public unsafe static Alumina.Map.bn *bhl(ay *entries, uint count) {
        for (uint i = 0; i < count; i++) {
            Alumina.Map.bn *entry = (Alumina.Map.bn *)@new(12u);
            *(int *)entry = *(int *)entries;
            *(int *)entries = (int)entry;
        }
        return (Alumina.Map.bn *)*(int *)entries;
    }
}
