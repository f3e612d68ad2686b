/*
 * Checks colour and small-matrix arithmetic against hand-worked values, reading each result back
 * as a float array so that xUnit compares it element by element.
 */
using Xunit;

public unsafe class MathTests
{
    /// <summary>
    /// Copies count floats out of native memory into a managed array.
    /// </summary>
    static float[] Values(void *values, int count) {
        return new System.Span<float>(values, count).ToArray();
    }

    [Fact]
    public void ColoursAddAndModulatePerChannel() {
        D3DXCOLOR *color = Module.InitColor((D3DXCOLOR *)Module.@new(16u), 0.5f, 0.25f, 1f, 1f);
        D3DXCOLOR *other = Module.InitColor((D3DXCOLOR *)Module.@new(16u), 0.5f, 0.5f, 2f, 0f);
        D3DXCOLOR *product = Module.D3DXColorModulate((D3DXCOLOR *)Module.@new(16u), color, other);
        // Modulate runs before Add because Add changes color in place: 0.5×0.5 = 0.25, 0.25×0.5 =
        // 0.125, 1×2 = 2, 1×0 = 0; the sum is then (1, 0.75, 3, 1).
        Module.Add(color, other);

        Assert.Equal(new[] { 1f, 0.75f, 3f, 1f }, Values(color, 4));
        Assert.Equal(new[] { 0.25f, 0.125f, 2f, 0f }, Values(product, 4));
    }

    [Fact]
    public void AlignedMatrixHoldsACopy() {
        _D3DXMATRIXA16 *matrix = (_D3DXMATRIXA16 *)Module.AllocateAligned(64u);
        Module.InitAlignedMatrix(matrix, (_D3DMATRIX *)Memory.Translation(1, 2, 3));

        // Zero low four bits means a 16-byte aligned address.
        Assert.Equal(0, (int)matrix & 15);
        Assert.Equal(Values(Memory.Translation(1, 2, 3), 16), Values(matrix, 16));
        Module.FreeAligned(matrix);
    }

    [Fact]
    public void Matrix2x2ProductAndEquality() {
        Alumina.Math.Matrix2x2 *matrix = (Alumina.Math.Matrix2x2 *)Memory.Floats(1, 2, 3, 4);
        Alumina.Math.Matrix2x2 *other = (Alumina.Math.Matrix2x2 *)Memory.Floats(5, 6, 7, 8);
        Module.Multiply(matrix, other);

        // Multiply writes into its first argument; row-major, the first entry is 1×5 + 2×7 = 19
        // and the last 3×6 + 4×8 = 50.
        Assert.True(Module.AreEqual(matrix, (Alumina.Math.Matrix2x2 *)Memory.Floats(19, 22, 43, 50)));
        Assert.False(Module.AreEqual(matrix, other));
    }

    [Fact]
    public void Matrix3x3ProductAndEquality() {
        Alumina.Math.Matrix3x3 *matrix = (Alumina.Math.Matrix3x3 *)Memory.Floats(1, 2, 3, 4, 5, 6, 7, 8, 9);
        Alumina.Math.Matrix3x3 *other = (Alumina.Math.Matrix3x3 *)Memory.Floats(9, 8, 7, 6, 5, 4, 3, 2, 1);
        Module.Multiply(matrix, other);

        // First row: 1×9 + 2×6 + 3×3 = 30, 1×8 + 2×5 + 3×2 = 24, 1×7 + 2×4 + 3×1 = 18.
        Assert.True(Module.AreEqual(matrix, (Alumina.Math.Matrix3x3 *)Memory.Floats(30, 24, 18, 84, 69, 54, 138, 114, 90)));
        Assert.False(Module.AreEqual(matrix, other));
    }
}
