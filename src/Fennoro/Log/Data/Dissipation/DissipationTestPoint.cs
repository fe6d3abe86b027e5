namespace Fennoro.Log.Data.Dissipation {
    /// <summary>
    /// A static water level picked on a dissipation test: the test's row and case column, and
    /// the level's depth.
    /// </summary>
    public class DissipationTestPoint {
        public DissipationTestPoint(int row, int col, float depth) {
            Row = row;
            Col = col;
            Depth = depth;
        }

        public int Row { get; private set; }

        public int Col { get; private set; }

        public float Depth { get; private set; }
    }
}
