using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace LORNEVO.BindingDesigner
{
  /// <summary>
  /// Fluent step that fixes the source element type; every From overload ends in a
  /// Binding_WithConversion, so a conversion or a target must follow.
  /// </summary>
  public class Binding_From<TOwner> : Binding_Void<TOwner>
  {
    readonly Bindings<TOwner> _bindings;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_From(Bindings<TOwner> bindingParams)
    {
      _bindings = bindingParams;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ConvertTo<TOwner, TSrc> From<TSrc>(Expression<Func<TOwner, Sources.SrcRef<TSrc>>> sourceExpr)
    {
      // The owner-based expression is turned into an owner-free one by
      // CreateExpressionWithInitialValues, then goes through the parameterless overload, so both
      // kinds of expression are stored the same way.
      return From<TSrc>(_bindings.Expressions.CreateExpressionWithInitialValues(sourceExpr, _bindings._owner));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ConvertTo<TOwner, TSrc> From<TSrc>(Expression<Func<Sources.SrcRef<TSrc>>> sourceExpr)
    {
      // A source given as an expression is stored as SrcBinding, while a plain list reference is
      // stored as Source.
      return ExpressionInfoInit(delegate(BindingInfo<TSrc> e)
                                  {
                                    e.SrcBinding = BindExpression.CallExpressionInitializer(sourceExpr);
                                  });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ConvertTo<TOwner, TSrc> From<TSrc>(Sources.SrcRef<TSrc> sourceList)
    {
      return ExpressionInfoInit(delegate(BindingInfo<TSrc> e)
                                  {
                                    e.Source = sourceList;
                                  });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ConvertTo<TOwner, TSrc> From<TSrc>(Bind<IEnumerable<TSrc>> sourceBinding)
    {
      return ExpressionInfoInit(delegate(BindingInfo<TSrc> e)
                                  {
                                    e.SrcBinding = sourceBinding;
                                  });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Binding_WithConversion<TOwner, TSrc> ExpressionInfoInit<TSrc>(Action<BindingInfo<TSrc>> expressionInfoInitializer)
    {
      // InfoTransformOneFrom re-types the shared binding state to carry BindingInfo<TSrc> before
      // the initializer runs, so the source is recorded on the info that later steps read.
      return new Binding_WithConversion<TOwner, TSrc>(_bindings.InfoTransformOneFrom
                                                             <Bindings<TOwner, BindingInfo<TSrc>>>().AddFrom(expressionInfoInitializer));
    }
  }

  /// <summary>
  /// Step after the source is known: either add a conversion or go straight to a target, which then
  /// gets an identity conversion.
  /// </summary>
  public class Binding_WithConversion<TOwner, TSrc> : Binding_ConvertTo<TOwner, TSrc>
  {
    readonly Bindings<TOwner, BindingInfo<TSrc>> _bindings;


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_WithConversion(Bindings<TOwner, BindingInfo<TSrc>> bindingParams)
    {
      _bindings = bindingParams;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ListConfig<TOwner, TSrc, TDst> WithConversion<TDst>(Func<TSrc, TDst> converter)
    {
      // InfoTransform widens the info to BindingInfoExt<TSrc, TDst> so the converter has a place
      // to live; the target step reads that extended info.
      return new Binding_ConvertList<TOwner, TSrc, TDst>(_bindings.InfoTransform<BindingInfoExt<TSrc, TDst>>(e => e.InfoTransformOneFrom<BindingInfoExt<TSrc, TDst>>(x => { x.Converter = converter; })));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ListConfig<TOwner, TSrc, TDst> WithConversion<TDst>(Func<TOwner, TSrc, TDst> converter)
    {
      // The owner is captured here, at setup time, and is passed to every later call of the
      // converter.
      return WithConversion(v => converter(_bindings._owner, v));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TSrc> To(Expression<Func<IList>> targetExpr)
    {
      // Without a conversion, elements are copied as they are, so source and target element types
      // match (TDst is TSrc).
      return WithConversion(v => v).To(targetExpr);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TSrc> To(Expression<Func<TOwner, IList>> targetExpr) { return To(_bindings.Expressions.CreateExpressionWithInitialValues(targetExpr, _bindings._owner)); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TSrc> To(Expression<Func<IList<TSrc>>> targetExpr)
    {
      return WithConversion(v => v).To(targetExpr);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TSrc> To(Expression<Func<TOwner, IList<TSrc>>> targetExpr)
    {
      return WithConversion(v => v).To(targetExpr);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TSrc> To(IList<TSrc> targetList)
    {
      return WithConversion(v => v).To(targetList);
    }
  }

  /// <summary>
  /// Final setup step: records the target on the extended info and hands it to Binding_Finish.
  /// </summary>
  public class Binding_ConvertList<TOwner, TSrc, TDst> : Binding_ListConfig<TOwner, TSrc, TDst>
  {
    readonly Bindings<TOwner, BindingInfoExt<TSrc, TDst>> _bindings;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_ConvertList(Bindings<TOwner, BindingInfoExt<TSrc, TDst>> bindingParams)
    {
      _bindings = bindingParams;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TDst> To(Expression<Func<IList>> targetExpr)
    {
      // An expression target goes in TargetList, while a direct list goes in TargetListRef.
      _bindings.BindingInfo.TargetList = BindExpression.CallExpressionInitializer(targetExpr);

      var res = new Binding_Finish<TOwner, TSrc, TDst>(_bindings);

      return res;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TDst> To(Expression<Func<TOwner, IList>> targetExpr) { return To(_bindings.Expressions.CreateExpressionWithInitialValues(targetExpr, _bindings._owner)); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TDst> To(Expression<Func<IList<TDst>>> targetExpr)
    {
      _bindings.BindingInfo.TargetList = BindExpression.CallExpressionInitializer(targetExpr);

      var res = new Binding_Finish<TOwner, TSrc, TDst>(_bindings);

      return res;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TDst> To(Expression<Func<TOwner, IList<TDst>>> targetExpr) { return To(_bindings.Expressions.CreateExpressionWithInitialValues(targetExpr, _bindings._owner)); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Binding_FinishConfig<TOwner, TSrc, TDst> To(IList<TDst> targetList)
    {
      // The list instance itself is kept, not an expression that would be evaluated later.
      _bindings.BindingInfo.TargetListRef = targetList;
      var res = new Binding_Finish<TOwner, TSrc, TDst>(_bindings);

      return res;
    }
  }
}
