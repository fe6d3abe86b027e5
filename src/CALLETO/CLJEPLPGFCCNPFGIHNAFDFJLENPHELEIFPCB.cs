/*
 * Holds per-view axis auto-ranging settings and computes the ranges that it writes to graph axes.
 * Setting changes raise UpdateNeeded, but only when they affect the mode currently in use.
 * CHGNMMNENDFDMFILPDHJNGJFJJILPGCEJCHI fits an axis to a data range, and
 * JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL either follows the newest value with a fixed-width window
 * or grows from zero in steps. Both methods write to the axis only when the result differs from
 * its current range.
 */
namespace CALLETO
{
    public class CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB : CPLIBGHJAJPKHNJEIDHDGBKEFAONKILJOHBJ
    {
        /// <summary>
        /// Supplies the unit and the minimum span for each channel that
        /// CHGNMMNENDFDMFILPDHJNGJFJJILPGCEJCHI uses.
        /// </summary>
        private readonly DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH graphSettings;
        /// <summary>
        /// When this is true, JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL uses the follow window, and when
        /// false it uses the expand-from-zero branch.
        /// </summary>
        private bool newDataFollow;
        private int newDataFollowRange;
        private int newDataExpandIncrement;
        private int newDataExpandMinRange;
		public bool NewDataFollow
		{
		    get
		    {
		        return newDataFollow;
		    }
		    set
		    {
		        if (value == newDataFollow)
		        {
		            return;
		        }
		        newDataFollow = value;
		        OOMJNPNAOJPHJMMIBJJOIICNOLIJGBEKHPCC();
		    }
		}
		public int NewDataFollowRange
		{
		    get
		    {
		        return newDataFollowRange;
		    }
		    set
		    {
		        if (value == newDataFollowRange)
		        {
		            return;
		        }
		        // Zero is rejected because JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL divides by half of
		        // this value.
		        if (value <= 0)
		        {
		            throw new System.ArgumentOutOfRangeException();
		        }
		        newDataFollowRange = value;
		        if (NewDataFollow)
		        {
		            OOMJNPNAOJPHJMMIBJJOIICNOLIJGBEKHPCC();
		        }
		    }
		}
		public int NewDataExpandIncrement
		{
		    get
		    {
		        return newDataExpandIncrement;
		    }
		    set
		    {
		        if (value == newDataExpandIncrement)
		        {
		            return;
		        }
		        if (value <= 0)
		        {
		            throw new System.ArgumentOutOfRangeException();
		        }
		        newDataExpandIncrement = value;
		        // The expand settings affect only the non-follow branch, so the update is raised
		        // only in that mode.
		        if (!NewDataFollow)
		        {
		            OOMJNPNAOJPHJMMIBJJOIICNOLIJGBEKHPCC();
		        }
		    }
		}
		public int NewDataExpandMinRange
		{
		    get
		    {
		        return newDataExpandMinRange;
		    }
		    set
		    {
		        if (value == newDataExpandMinRange)
		        {
		            return;
		        }
		        // Unlike the increment, zero is accepted here, because this value is only used as
		        // a lower bound in Math.Max.
		        if (value < 0)
		        {
		            throw new System.ArgumentOutOfRangeException();
		        }
		        newDataExpandMinRange = value;
		        if (!NewDataFollow)
		        {
		            OOMJNPNAOJPHJMMIBJJOIICNOLIJGBEKHPCC();
		        }
		    }
		}
        public event System.EventHandler UpdateNeeded;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB(DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH settings)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            newDataFollow = true;
            newDataFollowRange = 10;
            newDataExpandIncrement = 10;
            newDataExpandMinRange = 30;
            graphSettings = settings;
            // The field already holds true, so this setter returns early and raises no event.
            NewDataFollow = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OOMJNPNAOJPHJMMIBJJOIICNOLIJGBEKHPCC()
        {
            if (UpdateNeeded != null)
            {
                UpdateNeeded(this, System.EventArgs.Empty);
            }
        }
        /// <summary>
        /// The method returns false when the lower field of the range is NaN. Otherwise it widens
        /// the range and returns true only if the axis changed. For example, with 2..12 and a
        /// minimum span of 4, the margin is 1 and the result is 1..13. With 4.5..5.5, the span is
        /// under 4, so around center 5 the result is 3..7. A lower value that is already negative
        /// is never clamped to zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CHGNMMNENDFDMFILPDHJNGJFJJILPGCEJCHI(MELTALIO.IGraphAxis axis, MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD channel)
        {
            if (float.IsNaN(range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI))
            {
                return false;
            }
            DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.EDKPFBKFHAFNADMFGNFMHHBPMHBMPKFHKDFK(channel, graphSettings.GetUnit(channel));
            float minimumSpan = graphSettings.DEKHGKLFPOJDFFGLHFPDONOKKGCFGKLGCHPE(channel);
            // Anchoring happens before the span check, so the span that is measured afterwards
            // includes zero.
            if (channel.AcqGraphAnchoredAtZero)
            {
                range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI = 0f;
            }
            float margin;
            if (range.KNGIKKFPMEIFHJEIBKNKDBNOEMJIIAINMEPA() < minimumSpan)
            {
                if (range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI < 0f)
                {
                    range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI = range.Center - minimumSpan / 2f;
                }
                else
                {
                    range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI = System.Math.Max(0f, range.Center - minimumSpan / 2f);
                }
                range.MHCJDKFGGLKIFGPNBAKDEKDECBKBKJLJNFIE = range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI + minimumSpan;
            }
            else
            {
                margin = 0.1f * range.KNGIKKFPMEIFHJEIBKNKDBNOEMJIIAINMEPA();
                if (range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI < 0f)
                {
                    range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI -= margin;
                }
                else
                {
                    range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI = System.Math.Max(0f, range.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI - margin);
                }
                range.MHCJDKFGGLKIFGPNBAKDEKDECBKBKJLJNFIE += margin;
            }
            range = range.KPGAAPAJEMIBMLEDPMHPLDLODFECENDJLOLH();
            MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA current = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(axis);
            if (range != current)
            {
                range.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(axis);
                return true;
            }
            return false;
        }
        /// <summary>
        /// In follow mode with a range of 10 and a value of 27, halfRange is 5 and start is 22, so
        /// floor(4.4)*5 gives 20 and the range is built from 20 and 10. The window therefore moves
        /// in half-range steps. A value of 3 gives floor(-0.4)*5 = -5, which is clamped to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(MELTALIO.IGraphAxis axis, float value)
        {
            float halfRange;
            float start;
            MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA newRange;
            if (NewDataFollow)
            {
                halfRange = NewDataFollowRange / 2f;
                start = value - halfRange;
                newRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.LLLENBDFNAODOLKLNNCLJNPHHBCIOBJOMNFM(System.Math.Max(0f, (float)System.Math.Floor((double)(start / halfRange)) * halfRange), NewDataFollowRange);
            }
            else
            {
                // The two unit checks use different lookup keys. When a check matches, the setting
                // is scaled by 0.3048 before use.
                double increment = axis.UnitText == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(81760) ? NewDataExpandIncrement * 0.3048 : NewDataExpandIncrement;
                double minRange = axis.UnitText == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(81766) ? NewDataExpandMinRange * 0.3048 : NewDataExpandMinRange;
                // With an increment of 10 and a minimum of 30, a value of 47 rounds up to 50,
                // which is above 30, so the range is built from 0 and 50. A value of 12 gives 20,
                // which is below 30, so it uses 30. The outer Ceiling makes scaled results whole
                // numbers.
                newRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.LLLENBDFNAODOLKLNNCLJNPHHBCIOBJOMNFM(0f, (float)System.Math.Ceiling((double)System.Math.Max((float)minRange, (float)System.Math.Ceiling(value / increment) * (float)increment)));
            }
            // An unchanged range returns false, so callers can skip redrawing.
            if (newRange == MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(axis))
            {
                return false;
            }
            newRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(axis);
            return true;
        }
        /// <summary>
        /// Unlike the other overload, this one applies the given range with no comparison and
        /// returns no result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(MELTALIO.IGraphAxis axis, MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range)
        {
            range.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(axis);
        }
    }
}
