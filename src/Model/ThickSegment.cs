/*
 * Holds an immutable integer span with a thickness from 0 to 12, checked once in the constructor,
 * while the getters only read the stored values and derive the length from them.
 */
using Startup.Bootstrap;
using System;
using System.Runtime.CompilerServices;

namespace Model
{
    public struct ThickSegment
    {
        private readonly int thickness;
        private readonly int start;
        private readonly int end;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThickSegment(int a, int b, int c)
        {
            RuntimeGuard.EnsureInitialized();
            // Every value must be non-negative and the thickness at most 12; start must be
            // strictly below end, so a constructed segment has length at least 1, though a default
            // struct has all zeros.
            if (a < 0 || b < 0 || c < 0 || c > 12)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (a >= b)
            {
                throw new ArgumentException();
            }

            // The parameter order differs from the field order: c is the thickness, a the start
            // and b the end.
            thickness = c;
            start = a;
            end = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetThickness()
        {
            return thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetStart()
        {
            return start;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetEnd()
        {
            return end;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLength()
        {
            // For start 3 and end 8 this gives 5.
            return end - start;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // For start 3, end 8 and thickness 2 this yields "3-8(厚2)".
            return String.Format("{0}-{1}(厚{2})", start, end, thickness);
        }
    }
}
