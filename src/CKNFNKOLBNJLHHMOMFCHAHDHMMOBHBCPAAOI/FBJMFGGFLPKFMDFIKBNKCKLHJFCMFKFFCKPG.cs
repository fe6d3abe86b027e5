/*
 * Extension method that passes a control, a binder and a command expression unchanged to
 * CommandBindingExtensions.BindCommand and returns its result, so it can be called on any value of
 * type TControl.
 */
using System;
using System.Linq.Expressions;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Binds a control to a command (<see cref="CommandBindingExtensions.BindCommand"/>).
    /// </summary>
    public static class FBJMFGGFLPKFMDFIKBNKCKLHJFCMFKFFCKPG
    {
        public static TControl GKNIFMGAOBIEAFPIMOIIIEBFIOLONGLLGHKJ<TControl>(this TControl control, FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF binder, Expression<Func<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>> commandExpr)
        {
            return CommandBindingExtensions.BindCommand(control, binder, commandExpr);
        }
    }
}
