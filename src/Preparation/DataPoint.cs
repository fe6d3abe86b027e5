/*
 * Holds one immutable sample, an X,Y position with a float value and a validity flag, all set once
 * by the constructor and read-only afterwards.
 */
namespace Preparation
{
    using System.Runtime.CompilerServices;

    public struct DataPoint
    {
        public readonly float X;

        public readonly float Y;

        public readonly float Value;

        /// <summary>
        /// Stored exactly as passed; nothing here checks it against the other fields.
        /// </summary>
        public readonly bool IsValid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataPoint(
            float x,
            float y,
            float value,
            bool isValid)
        {
            Protection.RuntimeGuard.Check();
            this.X = x;
            this.Y = y;
            this.Value = value;
            this.IsValid = isValid;
        }
    }
}
