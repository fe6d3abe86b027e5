namespace Fennoro.DataBinder {
    using System;
    using System.Linq.Expressions;
    using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

    /// <summary>
    /// Two-way binding with a known source: the target it is kept equal to.
    /// </summary>
    public interface
    IPropertyBindingFrom<TOwner, T> {
        AAMPLENNKJJBDCHLKGIKOCCKJDABKIOKONNB<TOwner, T>
        To(Expression<Func<T>> targetExpr);

        AAMPLENNKJJBDCHLKGIKOCCKJDABKIOKONNB<TOwner, T>
        To(Expression<Func<TOwner, T>> targetExpr);
    }

    /// <summary>
    /// End of an event binding: Add builds it once, hands it to the callback (when given) and
    /// returns the binding owner.
    /// </summary>
    public interface
    IEventBindingHandler<TBindingOwner, TEventOwner>
        where TEventOwner : class {

        TBindingOwner
        Add(Action<IDisposable> bindingAction);
    }

    /// <summary>
    /// Dictionary binding with a known dictionary: the handlers attached to each of its values.
    /// </summary>
    public interface
    IDictionaryBindingTarget<TBindingOwner, TKey, TValue>
        where TValue : class {

        IDictionaryBindingEnd<TBindingOwner, TKey, TValue>
        Handler(Action<TValue> attachHandler, Action<TValue> detachHandler);
    }
}
