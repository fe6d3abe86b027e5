using System;
using System.Linq.Expressions;
using Fennoro.DataBinder;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// Start of a property binding: name the source (then a setter) or the target (then a source).
	/// </summary>
	public interface KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<TOwner>
	{
		CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc> From<TSrc>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> sourceMonitor);

		CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc> From<TSrc>(Expression<Func<TSrc>> sourceExpr);

		CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc> From<TSrc>(Expression<Func<TOwner, TSrc>> sourceExpr);

		DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst> To<TDst>(KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> target);

		DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst> To<TDst>(Expression<Func<TDst>> targetExpr);

		DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst> To<TDst>(Expression<Func<TOwner, TDst>> targetExpr);
	}

	/// <summary>
	/// Property binding with a known source: the setter that receives its value.
	/// </summary>
	public interface CEFGLIFOPALFLGHBKHOJHDJEJLDNFFMIPCMN<TOwner, TSrc>
	{
		IPropertyBinding<TOwner, TSrc, TSrc> ToSetter(Action<TSrc> setter);

		IPropertyBinding<TOwner, TSrc, TSrc> ToSetter(Action<TOwner, TSrc> setter);
	}

	/// <summary>
	/// Property binding with a known target: one source, or two to four sources combined by a
	/// function.
	/// </summary>
	public interface DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst>
	{
		IConvertiblePropertyBinding<TOwner, TDst, TDst> From(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TDst> sourceElement);

		IConvertiblePropertyBinding<TOwner, TDst, TDst> From(Expression<Func<TDst>> sourceExpr);

		IConvertiblePropertyBinding<TOwner, TDst, TDst> From(Expression<Func<TOwner, TDst>> sourceExpr);

		IConvertiblePropertyBinding<TOwner, TSrc, TDst> From<TSrc>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> source);

		IConvertiblePropertyBinding<TOwner, TSrc, TDst> From<TSrc>(Expression<Func<TSrc>> sourceExpr);

		IConvertiblePropertyBinding<TOwner, TSrc, TDst> From<TSrc>(Expression<Func<TOwner, TSrc>> sourceExpr);

		IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2);

		IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst> From<TIn1, TIn2, TIn3>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3);

		IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst> From<TIn1, TIn2, TIn3>(Expression<Func<TOwner, TIn1>> param1Expr, Expression<Func<TIn2>> param2Expr, Expression<Func<TIn3>> param3Expr);

		BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> From<TIn1, TIn2, TIn3, TIn4>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn4> param4);

		IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(Expression<Func<TIn1>> param1Expr, Expression<Func<TIn2>> param2Expr);

		IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(Expression<Func<TIn1>> param1Expr, Expression<Func<TOwner, TIn2>> param2Expr);

		IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(Expression<Func<TOwner, TIn1>> param1Expr, Expression<Func<TIn2>> param2Expr);

		IFuncBinding2<TOwner, TIn1, TIn2, TDst> From<TIn1, TIn2>(Expression<Func<TOwner, TIn1>> param1Expr, Expression<Func<TOwner, TIn2>> param2Expr);

		IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst> From<TIn1, TIn2, TIn3>(Expression<Func<TIn1>> param1Expr, Expression<Func<TIn2>> param2Expr, Expression<Func<TIn3>> param3Expr);

		BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> From<TIn1, TIn2, TIn3, TIn4>(Expression<Func<TIn1>> param1Expr, Expression<Func<TIn2>> param2Expr, Expression<Func<TIn3>> param3Expr, Expression<Func<TIn4>> param4Expr);
	}

	/// <summary>
	/// Four inputs combined into one value, optionally only while a condition holds.
	/// </summary>
	public interface BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst>
	{
		BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> WithUpdateCondition(Func<TIn1, TIn2, TIn3, TIn4, bool> predicate);

		IPropertyBinding<TOwner, TDst, TDst> WithFunc(Func<TIn1, TIn2, TIn3, TIn4, TDst> func);
	}

	/// <summary>
	/// End of a two-way binding: Add builds it, hands it to the callback (when given) and returns
	/// the owner.
	/// </summary>
	public interface AAMPLENNKJJBDCHLKGIKOCCKJDABKIOKONNB<TOwner, T>
	{
		TOwner Add(Action<IDisposable> bindingHandler);
	}

	/// <summary>
	/// The binding context: binding variables, and the start of each kind of binding chain.
	/// </summary>
	public interface KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC
	{
		COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<T> CreateBindingVariable<T>();

		IListBindingSource<TOwner> GetListBindingExpression<TOwner>(TOwner owner);

		IDisposable CreateSimpleListBinding<TSrc, TDst>(ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> sourceList, System.Collections.Generic.IList<TDst> targetList, Func<TSrc, TDst> converter);

		IPropertyBindingSource<TOwner> GetTwoWayBindingExpression<TOwner>(TOwner owner);

		KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<TOwner> GetPropertyBindingExpression<TOwner>(TOwner owner);

		IEventBindingSource<TBindingOwner> GetEventBindingExpression<TBindingOwner>(TBindingOwner owner);

		IDictionaryBindingSource<TBindingOwner> GetDictionaryItemsEventBindingExpression<TBindingOwner>(TBindingOwner owner);
	}
}
