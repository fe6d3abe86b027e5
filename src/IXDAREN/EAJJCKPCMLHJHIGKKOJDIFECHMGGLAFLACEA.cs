/*
 * A generic subclass of FormStateBinder that only adds a differently named entry point to Bind.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace IXDAREN
{
    /// <summary>
    /// The window-state binder as the main form resolves it: <see cref="FormStateBinder{T}"/>.
    /// </summary>
    public class EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA<T> : FormStateBinder<T> where T : class
    {
        public EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA(T settings)
            : base(settings)
        {
        }

        /// <summary>
        /// Passes the view and the three settings expressions, for size, location and window state,
        /// straight to Bind and returns its result unchanged.
        /// </summary>
        public FormStateBinder<T> HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH view, Expression<Func<T, Size>> sizeExp, Expression<Func<T, Point>> locExp, Expression<Func<T, FormWindowState>> stateExp)
        {
            return Bind(view, sizeExp, locExp, stateExp);
        }
    }
}
