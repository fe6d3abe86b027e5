using System;

namespace MELTALIO
{
    /// <summary>
    /// A span of axis values (the graph files call it AxisRange). The empty range (both ends NaN) is what autoscaling starts from:
    /// a union with it gives the other range, and applying it leaves an axis as it is.
    /// </summary>
    public struct PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA
    {
        public float Min;
        public float Max;

        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(float min, float max)
        {
            Min = min;
            Max = max;
        }

        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA Create(float min, float max)
        {
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(min, max);
        }

        /// <summary>
        /// Whether the value lies within the range, ends included; never for the empty range.
        /// </summary>
        public bool Contains(float value)
        {
            return !IsEmpty && Min <= value && value <= Max;
        }

        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA Empty()
        {
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(float.NaN, float.NaN);
        }

        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA FromAxis(IGraphAxis axis)
        {
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(axis.Min, axis.Max);
        }

        public bool IsEmpty
        {
            get { return float.IsNaN(Min) || float.IsNaN(Max); }
        }

        public float Span
        {
            get { return Max - Min; }
        }

        public float Center
        {
            get { return (Min + Max) / 2f; }
        }

        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA Union(PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA other)
        {
            if (IsEmpty) return other;
            if (other.IsEmpty) return this;
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(Math.Min(Min, other.Min), Math.Max(Max, other.Max));
        }

        /// <summary>
        /// Low end first, and a single value (a flat line) opened to a span around it.
        /// </summary>
        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA Normalized()
        {
            if (IsEmpty) return this;
            float lo = Math.Min(Min, Max), hi = Math.Max(Min, Max);
            if (lo == hi)
            {
                float half = (lo == 0f) ? 1f : Math.Abs(lo) * 0.1f;
                lo -= half;
                hi += half;
            }
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(lo, hi);
        }

        /// <summary>
        /// Ends moved outward to whole steps of the power of ten below the span: 0.3..9.2
        /// becomes 0..10.
        /// </summary>
        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA GetRoundedRange()
        {
            if (IsEmpty || Max <= Min) return this;
            double step = Math.Pow(10, Math.Floor(Math.Log10(Max - Min)));
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA((float)(Math.Floor(Min / step) * step), (float)(Math.Ceiling(Max / step) * step));
        }

        /// <summary>
        /// A span too small for the float resolution of its values (under 1e-5 of their size)
        /// is widened around its centre to that size.
        /// </summary>
        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA GetMinRangedRange()
        {
            if (IsEmpty) return this;
            double size = Math.Max(Math.Abs((double)Min), Math.Abs((double)Max));
            double minSpan = size > 0 ? size * Fennoro.Components.Graphing.Axis.LogTolerance : Fennoro.Components.Graphing.Axis.LogTolerance;
            if (Max - Min >= minSpan) return this;
            double center = ((double)Min + Max) / 2;
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA((float)(center - minSpan / 2), (float)(center + minSpan / 2));
        }

        /// <summary>
        /// Sets the axis to this range unless the range is empty.
        /// </summary>
        public void ApplyTo(IGraphAxis axis)
        {
            if (IsEmpty || axis == null) return;
            AssignToAxis(axis);
        }

        public void AssignToAxis(IGraphAxis axis)
        {
            axis.Min = Min;
            axis.Max = Max;
        }

        /// <summary>
        /// The low end under the name the log layers use.
        /// </summary>
        public float KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI
        {
            get { return Min; }
            set { Min = value; }
        }

        /// <summary>
        /// The high end under the name the log layers use.
        /// </summary>
        public float MHCJDKFGGLKIFGPNBAKDEKDECBKBKJLJNFIE
        {
            get { return Max; }
            set { Max = value; }
        }

        public float KNGIKKFPMEIFHJEIBKNKDBNOEMJIIAINMEPA()
        {
            return Span;
        }

        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA KPGAAPAJEMIBMLEDPMHPLDLODFECENDJLOLH()
        {
            return GetRoundedRange();
        }

        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(IGraphAxis axis)
        {
            return FromAxis(axis);
        }

        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA LLLENBDFNAODOLKLNNCLJNPHHBCIOBJOMNFM(float start, float span)
        {
            return new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(start, start + span);
        }

        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA INCIAPEMKFLAANBPEFMNOFKIIHKDPPIANJDD() => GetMinRangedRange();

        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG() => Normalized();

        /// <summary>The empty range, under the name the log viewers use.</summary>
        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP() => Empty();

        /// <summary>Whether this range covers the other one (an empty one is covered by any).</summary>
        public bool HOFIDJPFLCLPLAFKLNCJFIEBJIMIEHKOKDIJ(PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA other) => other.IsEmpty || (!IsEmpty && Min <= other.Min && other.Max <= Max);

        /// <summary>The union, under the name the log viewers use.</summary>
        public PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA KBKIOPLCMEPHLOCPFFAJGCDPKDLPFEEDIPGE(PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA other) => Union(other);

        public void AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(IGraphAxis axis)
        {
            ApplyTo(axis);
        }

        public static bool operator ==(PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA a, PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA b)
        {
            return a.Min.Equals(b.Min) && a.Max.Equals(b.Max);
        }

        public static bool operator !=(PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA a, PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA && this == (PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA)obj;
        }

        public override int GetHashCode()
        {
            return Min.GetHashCode() ^ (Max.GetHashCode() * 31);
        }
    }
}
