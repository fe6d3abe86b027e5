/*
 * Declares list bindings as a fluent chain of three steps. Binding_From records where items come
 * from, Binding_WithConversion adds a per-item converter, and Binding_ConvertList records the
 * target and returns the end object (OLMC…). Each step wraps the builder it received and passes a
 * re-typed builder to the next, so the return types force the order From, then WithConversion,
 * then To. A To called straight after From supplies the identity converter v => v itself.
 * Overloads that take owner-based expressions are rewritten through the context into owner-free
 * ones, then handled by the matching parameterless overload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using Fennoro.DataBinder;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

namespace LORNEVO.BindingDesigner
{
  /// <summary>
  /// Entry step. It keeps the owner's builder and turns each accepted source form into the next
  /// step, Binding_WithConversion.
  /// </summary>
  public class Binding_From<TOwner> : IListBindingSource<TOwner>
  {
    /// <summary>
    /// The Context and Owner on this builder are used to rewrite owner-based expressions, and the
    /// builder is re-typed when the source is recorded.
    /// </summary>
    readonly BindingBuilder<TOwner> _bindings;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_From(BindingBuilder<TOwner> bindingParams)
    {
      _bindings = bindingParams;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingFrom<TOwner, TSrc> From<TSrc>(Expression<Func<TOwner, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>>> sourceExpr)
    {
      // The owner-based expression is turned into an owner-free one by
      // the context (GHKMINL…), then goes through the parameterless overload, so both
      // kinds of expression are stored the same way.
      return From<TSrc>(_bindings.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(sourceExpr, _bindings.Owner));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingFrom<TOwner, TSrc> From<TSrc>(Expression<Func<MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>>> sourceExpr)
    {
      // A source given as an expression is stored as SourceProperty, while a plain list reference is
      // stored as SourceCollection.
      return ExpressionInfoInit(delegate(BindingInfo<TSrc> e)
                                  {
                                    e.SourceProperty = OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(sourceExpr);
                                  });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingFrom<TOwner, TSrc> From<TSrc>(MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> sourceList)
    {
      return ExpressionInfoInit(delegate(BindingInfo<TSrc> e)
                                  {
                                    e.SourceCollection = sourceList;
                                  });
    }

    /// <summary>
    /// An existing binding over IEnumerable&lt;TSrc&gt; is stored as SourceProperty as it is. The
    /// expression overload runs its argument through ENJ… before filling the same slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingFrom<TOwner, TSrc> From<TSrc>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IEnumerable<TSrc>> sourceBinding)
    {
      return ExpressionInfoInit(delegate(BindingInfo<TSrc> e)
                                  {
                                    e.SourceProperty = sourceBinding;
                                  });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Binding_WithConversion<TOwner, TSrc> ExpressionInfoInit<TSrc>(Action<BindingInfo<TSrc>> expressionInfoInitializer)
    {
      // Create re-types the shared binding state to carry BindingInfo<TSrc> before
      // the initializer runs, so the source is recorded on the info that later steps read.
      return new Binding_WithConversion<TOwner, TSrc>(_bindings.Create
                                                             <ExpressionBindingBuilder<TOwner, BindingInfo<TSrc>>>().WithExpression(expressionInfoInitializer));
    }
  }

  /// <summary>
  /// Middle step: attaches a converter, or goes straight to a target. Every To overload here first
  /// adds the identity converter, so the target step always finds one, and TDst becomes TSrc in the
  /// result.
  /// </summary>
  public class Binding_WithConversion<TOwner, TSrc> : IListBindingFrom<TOwner, TSrc>
  {
    /// <summary>
    /// The info on this builder already holds the source that Binding_From recorded.
    /// </summary>
    readonly ExpressionBindingBuilder<TOwner, BindingInfo<TSrc>> _bindings;


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_WithConversion(ExpressionBindingBuilder<TOwner, BindingInfo<TSrc>> bindingParams)
    {
      _bindings = bindingParams;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingConverted<TOwner, TSrc, TDst> WithConversion<TDst>(Func<TSrc, TDst> converter)
    {
      // ConvertExpression widens the info to CollectionBindingInfo<TSrc, TDst> so the converter has a place
      // to live; the target step reads that extended info.
      return new Binding_ConvertList<TOwner, TSrc, TDst>(_bindings.ConvertExpression<CollectionBindingInfo<TSrc, TDst>>(e => e.Create<CollectionBindingInfo<TSrc, TDst>>(x => { x.Converter = converter; })));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingConverted<TOwner, TSrc, TDst> WithConversion<TDst>(Func<TOwner, TSrc, TDst> converter)
    {
      // Owner is read from the builder each time the converter runs, not when the binding is
      // declared. For example, converter(owner, 5) is evaluated with whatever Owner holds at that
      // moment.
      return WithConversion(v => converter(_bindings.Owner, v));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<IList>> targetExpr)
    {
      // With the identity converter in place, the untyped IList target is forwarded to
      // Binding_ConvertList's matching overload.
      return WithConversion(v => v).To(targetExpr);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<TOwner, IList>> targetExpr) { return To(_bindings.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(targetExpr, _bindings.Owner)); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<IList<TSrc>>> targetExpr)
    {
      return WithConversion(v => v).To(targetExpr);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<TOwner, IList<TSrc>>> targetExpr)
    {
      // Unlike the untyped overload, this one passes the owner-based expression on unchanged.
      // Binding_ConvertList's owner overload does the rewrite.
      return WithConversion(v => v).To(targetExpr);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TSrc> To(IList<TSrc> targetList)
    {
      return WithConversion(v => v).To(targetList);
    }
  }

  /// <summary>
  /// Final setup step: records the target on the extended info and hands it to the list binding end (OLMC…).
  /// </summary>
  public class Binding_ConvertList<TOwner, TSrc, TDst> : IListBindingConverted<TOwner, TSrc, TDst>
  {
    /// <summary>
    /// This is the info widened by WithConversion. The To methods write the target into its
    /// ExpressionInfo, next to the source and converter.
    /// </summary>
    readonly ExpressionBindingBuilder<TOwner, CollectionBindingInfo<TSrc, TDst>> _bindings;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ConvertList(ExpressionBindingBuilder<TOwner, CollectionBindingInfo<TSrc, TDst>> bindingParams)
    {
      _bindings = bindingParams;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<IList>> targetExpr)
    {
      // An expression target goes in TargetProperty, while a direct list goes in TargetCollection.
      _bindings.ExpressionInfo.TargetProperty = OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(targetExpr);

      // The end object wraps this same builder, so it sees the source, converter and target
      // recorded on it.
      var res = new OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB<TOwner, TSrc, TDst>(_bindings);

      return res;
    }

    /// <summary>
    /// The owner expression is rewritten first and then handled as an untyped owner-free target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<TOwner, IList>> targetExpr) { return To(_bindings.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(targetExpr, _bindings.Owner)); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<IList<TDst>>> targetExpr)
    {
      // A typed IList<TDst> target is stored in the same TargetProperty slot as the untyped form.
      _bindings.ExpressionInfo.TargetProperty = OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(targetExpr);

      var res = new OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB<TOwner, TSrc, TDst>(_bindings);

      return res;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<TOwner, IList<TDst>>> targetExpr) { return To(_bindings.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(targetExpr, _bindings.Owner)); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IListBindingEnd<TOwner, TSrc, TDst> To(IList<TDst> targetList)
    {
      // The list is stored as it is in TargetCollection, and TargetProperty is not touched here.
      _bindings.ExpressionInfo.TargetCollection = targetList;
      var res = new OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB<TOwner, TSrc, TDst>(_bindings);

      return res;
    }
  }
}
