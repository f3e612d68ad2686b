internal partial class Module
{
    public unsafe static Alumina.Map.Table *InitTable(Alumina.Map.Table *map) {
        *(int *)((nint)map + 4) = 0;
        *(int *)((nint)map + 16) = 0;
        return map;
    }
    /// <summary>
    /// Pushes count new zeroed 12-byte entries onto the front of the list headed at offset 0 and
    /// returns the new head; with count 0 the old head comes back unchanged.
    /// </summary>
    public unsafe static Alumina.Map.Entry *AddEntries(MapEntries *entries, uint count) {
        for (uint i = 0; i < count; i++) {
            Alumina.Map.Entry *entry = (Alumina.Map.Entry *)@new(12u);
            *(int *)entry = *(int *)entries;
            *(int *)entries = (int)entry;
        }
        return (Alumina.Map.Entry *)*(int *)entries;
    }
}
