/*
 * Pushes a computed value to one or more setter callbacks whenever a registered source raises
 * ValueChanged, and provides binding builders that pass their owner, context and disposal callback
 * on to the builders they create. An observer reads the value through its getter and gives it to
 * every setter. Each change goes through the scheduler twice: ScheduleUpdate hands it QueueUpdate,
 * and QueueUpdate then hands it InvokeUpdate. InvokeUpdate marshals to the synchronizing object's
 * thread when one is set and InvokeRequired is true. Disposal only sets a flag, after which source
 * changes are ignored.
 */
namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{

using System;
using System.ComponentModel;
using System.Collections.Generic;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;

public class ExpressionObserver<TSrc, TDst> : IDisposable
{
    private object _tag;
    private bool _disposed;
    /// <summary>
    /// Every setter receives the same value, read once per update; the first entry is the
    /// constructor's setter.
    /// </summary>
    private readonly List<Action<TDst>> _targetSetters;
    private readonly PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN _scheduler;
    private readonly ISynchronizeInvoke _synchronizingObject;
    private readonly Func<TDst> _valueGetter;

    public ExpressionObserver(
        INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON source,
        Action<TDst> targetSetter,
        Func<TDst> valueGetter,
        PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN scheduler,
        ISynchronizeInvoke synchronizingObject)
    {
        _targetSetters = new List<Action<TDst>>();
        // The list is created first, so a null argument throws before the scheduler or source is
        // touched; the scheduler and synchronizing object may be null.
        if (source == null || targetSetter == null || valueGetter == null)
            throw new ArgumentNullException();

        // A null scheduler is replaced with a new GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN, so
        // _scheduler is never null afterwards.
        _scheduler = scheduler ?? new GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
        if (synchronizingObject != null)
        {
            _synchronizingObject = synchronizingObject;
            source.SynchronizingObject(synchronizingObject);
        }

        _targetSetters.Add(targetSetter);

        source.ValueChanged += OnValueChanged;
        _valueGetter = valueGetter;

        // One update is scheduled during construction, so targets get an initial value without any
        // source change.
        ScheduleUpdate();
    }

    private void ScheduleUpdate()
        => _scheduler.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(QueueUpdate);

    private void UpdateTargets()
    {
        TDst value = _valueGetter();
        foreach (Action<TDst> setter in _targetSetters)
        {
            setter(value);
        }
    }

    /// <summary>
    /// Unlike the constructor and AddTarget, this does not check for null; the source is subscribed
    /// and, if the observer has a synchronizing object, told to use it too.
    /// </summary>
    public void AddSource(INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON source)
    {
        source.ValueChanged += OnValueChanged;

        if (_synchronizingObject != null)
        {
            source.SynchronizingObject(_synchronizingObject);
        }
    }

    public void AddTarget(Action<TDst> targetSetter)
    {
        if (targetSetter == null)
            throw new ArgumentNullException();

        // The new setter gets the current value at once, queued with BeginInvoke when the call
        // must be marshaled and called directly otherwise; only then is it added, so later updates
        // reach it as well.
        if (_synchronizingObject != null && _synchronizingObject.InvokeRequired)
            _synchronizingObject.BeginInvoke((Action)(() => targetSetter(_valueGetter())), new object[0]);
        else
            targetSetter(_valueGetter());

        _targetSetters.Add(targetSetter);
    }

    public void Dispose() => Dispose(true);

    private void OnValueChanged(object sender, EventArgs e)
    {
        if (_disposed) return;

        ScheduleUpdate();
    }

    ~ExpressionObserver()
        => Dispose(false);

    /// <summary>
    /// Both the finalizer path and Dispose() only set _disposed; with disposing true, finalization
    /// is also suppressed so the finalizer does not run later.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed)
            return;

        _disposed = true;

        if (disposing)
        {
            GC.SuppressFinalize(this);
        }
    }

    private void QueueUpdate()  => _scheduler.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(InvokeUpdate);

    private void InvokeUpdate()
    {
        // Unlike AddTarget, this uses the blocking Invoke, so InvokeUpdate returns only after
        // every setter has run on the synchronizing thread.
        if (_synchronizingObject != null && _synchronizingObject.InvokeRequired)
            _synchronizingObject.Invoke((Action)UpdateTargets, new object[0]);
        else
            UpdateTargets();
    }
}

public class BindingBuilder<TOwner>
{
    public TOwner Owner;
    public JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO Context;
    public Action<IDisposable> RegisterDisposable;

    /// <summary>
    /// The new T is cast through object to BindingBuilder&lt;TOwner&gt;, so T must derive from it
    /// or the cast throws InvalidCastException; the three shared fields are then copied onto it.
    /// </summary>
    public T Create<T>()
        where T : new()
    {
        var result = new T();

        ((BindingBuilder<TOwner>)(object)result).RegisterDisposable = RegisterDisposable;
        ((BindingBuilder<TOwner>)(object)result).Owner = Owner;
        ((BindingBuilder<TOwner>)(object)result).Context = Context;

        return result;
    }

    /// <summary>
    /// The initializer runs after the shared fields are copied, so it can read or replace them.
    /// </summary>
    public T Create<T>(Action<T> initializer)
        where T : new()
    {
        var item = this.Create<T>();
        initializer(item);
        return item;
    }
}

public class ExpressionBindingBuilder<TOwner, TExprInfo> : BindingBuilder<TOwner>
    where TExprInfo : class, new()
{
    public TExprInfo ExpressionInfo;

    /// <summary>
    /// Each call replaces ExpressionInfo with a fresh instance and returns this for chaining.
    /// </summary>
    public ExpressionBindingBuilder<TOwner, TExprInfo> WithExpression(Action<TExprInfo> initializer)
    {
        ExpressionInfo = new TExprInfo();
        initializer(ExpressionInfo);

        return this;
    }

    /// <summary>
    /// Returns a new builder that shares Owner, Context and RegisterDisposable and holds the
    /// converter's result as its ExpressionInfo; this builder's ExpressionInfo stays unchanged.
    /// </summary>
    public ExpressionBindingBuilder<TOwner, TNewExprInfo> ConvertExpression<TNewExprInfo>(Func<TExprInfo, TNewExprInfo> expressionConverter)
        where TNewExprInfo : class, new()
        => this.Create<ExpressionBindingBuilder<TOwner, TNewExprInfo>>(x =>
        {
            x.ExpressionInfo = expressionConverter(ExpressionInfo);
        });
}

}
