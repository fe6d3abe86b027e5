/*
 * Declares the fluent stages of a data-binding builder. A chain starts at a source interface
 * (property, list, dictionary or event) and passes through From, ToDict or ToOwner. Each call
 * returns the next stage, ending in Add, which returns TOwner so more bindings can be declared on
 * the same owner. Sources and targets can be given in three forms: an expression with no
 * parameter, an expression that takes the owner, or a direct instance or delegate. Which stage
 * each method returns decides, at compile time, which calls may follow.
 */
namespace Fennoro.DataBinder {
    using System;
    using System.Linq.Expressions;
    using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
    using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
    using IDisp = System.IDisposable;

    /// <summary>
    /// All three overloads require TValue to be a reference type.
    /// </summary>
    public interface 
    IDictionaryBindingSource<TBindingOwner> {
        IDictionaryBindingTarget<TBindingOwner, TKey, TValue>
        ToDict<TKey, TValue>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>> dictMonitor) where TValue : class;

        IDictionaryBindingTarget<TBindingOwner, TKey, TValue>
        ToDict<TKey, TValue>(Expression<Func<AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>>> dictExpr) where TValue : class;

        IDictionaryBindingTarget<TBindingOwner, TKey, TValue>
        ToDict<TKey, TValue>(Expression<Func<TBindingOwner, AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>>> dictExpr) where TValue : class;
    }

    /// <summary>
    /// The four overloads accept a list expression, a list expression that takes the owner, a list
    /// instance, or a monitor of IEnumerable&lt;TSrc&gt;.
    /// </summary>
    public interface
    IListBindingSource<TOwner> {
        IListBindingFrom<TOwner, TSrc>
        From<TSrc>(Expression<Func<TOwner, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>>> sourceExpr);

        IListBindingFrom<TOwner, TSrc>
        From<TSrc>(Expression<Func<MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>>> sourceExpr);

        IListBindingFrom<TOwner, TSrc>
        From<TSrc>(MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> sourceList);

        IListBindingFrom<TOwner, TSrc>
        From<TSrc>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<System.Collections.Generic.IEnumerable<TSrc>> sourceBinding);
    }

    /// <summary>
    /// Every configuring method returns this same interface, so the type system lets triggers,
    /// defaults, targets, latch and synchronization be set in any order and repeated. Add ends the
    /// chain.
    /// </summary>
    public interface
    IPropertyBinding<TOwner, TSrc, TDst> {
        IPropertyBinding<TOwner, TSrc, TDst>
        WithTrigger<TTrigger>(Expression<Func<TTrigger>> triggerExpr);

        IPropertyBinding<TOwner, TSrc, TDst>
        WithTrigger<TTrigger>(Expression<Func<TOwner, TTrigger>> triggerExpr);

        /// <summary>
        /// Takes a sequence of owners and one property expression, which yields one trigger per
        /// owner.
        /// </summary>
        IPropertyBinding<TOwner, TSrc, TDst>
        WithTriggers<TTriggerOwner, TTrigger>(
            System.Collections.Generic.IEnumerable<TTriggerOwner> owners,
            Expression<Func<TTriggerOwner, TTrigger>> triggerPropExpr);

        IPropertyBinding<TOwner, TSrc, TDst>
        WithDefault(TSrc defaultValue);

        IPropertyBinding<TOwner, TSrc, TDst>
        AndTarget(Expression<Func<TDst>> targetExpr);

        IPropertyBinding<TOwner, TSrc, TDst>
        AndTarget(Expression<Func<TOwner, TDst>> targetExpr);

        /// <summary>
        /// Besides expressions, a target can be a setter delegate, with or without the owner.
        /// Calling AndTarget again adds further targets to the same binding.
        /// </summary>
        IPropertyBinding<TOwner, TSrc, TDst>
        AndTarget(Action<TDst> targetSetter);

        IPropertyBinding<TOwner, TSrc, TDst>
        AndTarget(Action<TOwner, TDst> targetSetter);

        IPropertyBinding<TOwner, TSrc, TDst>
        WithUpdateLatch(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN updateLatch);

        /// <summary>
        /// ISynchronizeInvoke is the standard interface for marshalling calls onto another thread,
        /// for example a WinForms control.
        /// </summary>
        IPropertyBinding<TOwner, TSrc, TDst>
        WithSynchronizingObject(System.ComponentModel.ISynchronizeInvoke synchronizingObject);

        /// <summary>
        /// The callback receives an IDisposable, and the owner is returned so the chain can
        /// continue on it.
        /// </summary>
        TOwner
        Add(Action<IDisp> bindingAction);
    }

    /// <summary>
    /// WithConversion returns plain IPropertyBinding, which has no WithConversion. A chain can
    /// therefore apply at most one converter.
    /// </summary>
    public interface
    IConvertiblePropertyBinding<TOwner, TSrc, TDst> :
    IPropertyBinding<TOwner, TSrc, TDst> {
        IPropertyBinding<TOwner, TSrc, TDst>
        WithConversion(Func<TSrc, TDst> converter);

        IPropertyBinding<TOwner, TSrc, TDst>
        WithConversion(Func<TOwner, TSrc, TDst> converter);
    }

    public interface
    IPropertyBindingSource<TOwner> {
        IPropertyBindingFrom<TOwner, T>
        From<T>(Expression<Func<T>> sourceExpr);

        IPropertyBindingFrom<TOwner, T>
        From<T>(Expression<Func<TOwner, T>> sourceExpr);
    }

    /// <summary>
    /// WithUpdateCondition returns the same stage, so a predicate on both inputs must be set before
    /// WithFunc. WithFunc returns a property binding whose source and destination types are both
    /// TDst, so no conversion step follows.
    /// </summary>
    public interface
    IFuncBinding2<TOwner, TIn1, TIn2, TDst> {
        IFuncBinding2<TOwner, TIn1, TIn2, TDst>
        WithUpdateCondition(Func<TIn1, TIn2, bool> predicate);

        IPropertyBinding<TOwner, TDst, TDst>
        WithFunc(Func<TIn1, TIn2, TDst> func);
    }

    /// <summary>
    /// The three-input form has no update condition; WithFunc is its only step.
    /// </summary>
    public interface
    IFuncBinding3<TOwner, TIn1, TIn2, TIn3, TDst> {
        IPropertyBinding<TOwner, TDst, TDst>
        WithFunc(Func<TIn1, TIn2, TIn3, TDst> func);
    }

    /// <summary>
    /// Targets can be a non-generic IList or an IList&lt;TDst&gt;, given as an expression or, for
    /// the generic case, as an instance.
    /// </summary>
    public interface
    IListBindingConverted<TOwner, TSrc, TDst> {
        IListBindingEnd<TOwner, TSrc, TDst>
        To(Expression<Func<System.Collections.IList>> targetExpr);

        IListBindingEnd<TOwner, TSrc, TDst>
        To(Expression<Func<TOwner, System.Collections.IList>> targetExpr);

        IListBindingEnd<TOwner, TSrc, TDst>
        To(Expression<Func<System.Collections.Generic.IList<TDst>>> targetExpr);

        IListBindingEnd<TOwner, TSrc, TDst>
        To(Expression<Func<TOwner, System.Collections.Generic.IList<TDst>>> targetExpr);

        IListBindingEnd<TOwner, TSrc, TDst>
        To(System.Collections.Generic.IList<TDst> targetList);
    }

    /// <summary>
    /// Handler takes matching attach and detach actions, so the binding can hook the event on the
    /// current event owner and unhook it later.
    /// </summary>
    public interface
    IEventBindingOwner<
        TBindingOwner, TEventOwner> 
        where TEventOwner : class {

        IEventBindingHandler<TBindingOwner, TEventOwner>
        Handler(Action<TEventOwner> attachHandler, Action<TEventOwner> detachHandler);
    }

    public interface
    IDictionaryBindingEnd<TBindingOwner, TKey, TValue> 
        where TValue : class {

        TBindingOwner
        Add(Action<IDisp> bindingHandler);
    }
    
    /// <summary>
    /// Add returns the owner for further chaining. GetBinding instead returns the binding as an
    /// IDisposable.
    /// </summary>
    public interface
    IListBindingEnd<TOwner, TSrc, TDst> {
        TOwner
        Add();

        IDisposable
        GetBinding();
    }
    
    /// <summary>
    /// WithConversion&lt;TDst&gt; moves to the converted stage with a new element type. The To
    /// overloads here skip conversion, so source and target elements are both TSrc.
    /// </summary>
    public interface
    IListBindingFrom<TOwner, TSrc> {
        IListBindingConverted<TOwner, TSrc, TDst>
        WithConversion<TDst>(Func<TSrc, TDst> converter);

        IListBindingConverted<TOwner, TSrc, TDst>
        WithConversion<TDst>(Func<TOwner, TSrc, TDst> converter);
        
        IListBindingEnd<TOwner, TSrc, TSrc>
        To(System.Collections.Generic.IList<TSrc> targetList);

        IListBindingEnd<TOwner, TSrc, TSrc>
        To(Expression<Func<System.Collections.IList>> targetExpr);

        IListBindingEnd<TOwner, TSrc, TSrc>
        To(Expression<Func<TOwner, System.Collections.IList>> targetExpr);

        IListBindingEnd<TOwner, TSrc, TSrc>
        To(Expression<Func<System.Collections.Generic.IList<TSrc>>> targetExpr);

        IListBindingEnd<TOwner, TSrc, TSrc>
        To(Expression<Func<TOwner, System.Collections.Generic.IList<TSrc>>> targetExpr);
    }

    /// <summary>
    /// The event owner can come from a monitor, from an expression with no parameter, or from an
    /// expression that takes the binding owner.
    /// </summary>
    public interface 
    IEventBindingSource<TBindingOwner> {
        IEventBindingOwner<TBindingOwner, TEventOwner>
        ToOwner<TEventOwner>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> eventOwnerMonitor)
            where TEventOwner : class;

        IEventBindingOwner<TBindingOwner, TEventOwner>
        ToOwner<TEventOwner>(Expression<Func<TEventOwner>> eventOwnerExpr)
            where TEventOwner : class;

        IEventBindingOwner<TBindingOwner, TEventOwner>
        ToOwner<TEventOwner>(Expression<Func<TBindingOwner, TEventOwner>> eventOwnerExpr)
            where TEventOwner : class;
    }
}
