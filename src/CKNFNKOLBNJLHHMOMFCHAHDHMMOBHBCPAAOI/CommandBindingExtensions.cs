/*
 * Extension methods that tie a command, given as an expression returning
 * JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, to a WinForms Control, ToolStripMenuItem or
 * ToolStripButton through a FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF binder. Each Bind overload passes
 * both expressions through the same generic method ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI and hands
 * the two results to the binder, returning the binder's IDisposable. BindCommand sends any control
 * through the Control overload.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// CommandBindingExtensions
    /// </summary>
    public static class CommandBindingExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TControl BindCommand<TControl>(this TControl control, FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF binder, Expression<Func<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>> commandExpr)
        {
            // Casting through object lets the unconstrained TControl convert to Control: a value
            // that is not a Control throws InvalidCastException here, while a null control passes
            // through as null.
            var c = (Control)(object)control;
            // The lambda captures c, so the expression reads the control from that variable. The
            // IDisposable from Bind is dropped and the control is returned so calls can be
            // chained.
            Bind(binder, commandExpr, () => c);
            return control;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IDisposable Bind(this FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF binder, Expression<Func<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>> commandExpr, Expression<Func<Control>> controlExpr)
        {
            // Both expressions go through the same generic method, differing only in type
            // argument, before the binder receives them.
            IDisposable result1 = binder.GGJNLHIFPLFPEOHCJNBFEILMPICFDFGGNEGD(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>(commandExpr), KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<Control>(controlExpr));
            return result1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IDisposable Bind(this FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF binder, Expression<Func<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>> commandExpr, Expression<Func<ToolStripMenuItem>> menuItemExpr)
        {
            // Same path as the Control overload, with the target typed as ToolStripMenuItem.
            IDisposable result1 = binder.GGJNLHIFPLFPEOHCJNBFEILMPICFDFGGNEGD(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>(commandExpr), KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<ToolStripMenuItem>(menuItemExpr));
            return result1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IDisposable Bind(this FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF binder, Expression<Func<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>> commandExpr, Expression<Func<ToolStripButton>> buttonExpr)
        {
            // Same path again, with the target typed as ToolStripButton.
            IDisposable result1 = binder.GGJNLHIFPLFPEOHCJNBFEILMPICFDFGGNEGD(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>(commandExpr), KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<ToolStripButton>(buttonExpr));
            return result1;
        }
    }
}
