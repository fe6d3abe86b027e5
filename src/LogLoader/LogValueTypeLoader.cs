/*
 * Counts handlers per log and tells a subclass, through StartUpdates and StopUpdates, when a log
 * starts and stops needing updates. Each subscribed log gets one Subscription holding its
 * handlers. That log's secondary log is also tracked and mapped back to a subscription, so changes
 * reported for the secondary reach that primary's handlers. Subclasses report changes through
 * NotifyChanged. A log stays in need of updates while it is subscribed directly or tracked as a
 * secondary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using Fennoro.Log.Data;

namespace LogLoader
{
  public abstract class LogValueTypeLoader : ILogValueTypeLoader
  {
    /// <summary>
    /// Keyed by the primary log passed to Subscribe, with one entry per log however many handlers
    /// share it.
    /// </summary>
    Dictionary<LogInfo, Subscription> subscriptions;
    /// <summary>
    /// Maps a secondary log to the single subscription whose handlers hear its changes.
    /// </summary>
    Dictionary<LogInfo, Subscription> secondarySubscriptions;
    LogValueType valueType;

    protected abstract void StartUpdates(LogInfo log);

    protected abstract void StopUpdates(LogInfo log);

    public LogValueType ValueType
    {
      get
      {
        return valueType;
      }
      set
      {
        // Setting an equal value does nothing, so OnValueTypeChanged runs only on a real change.
        if (value == valueType)
          return;
        valueType = value;
        OnValueTypeChanged();
      }
    }

    protected virtual void OnValueTypeChanged()
    {
    }

    public void Subscribe(LogInfo a, EventHandler<LogValueTypeChangedEventArgs> handler)
    {
      if (a == null || handler == null)
        throw new ArgumentNullException();
      // Logs the current value type does not support are ignored, so a later Unsubscribe for them
      // finds nothing.
      if (!LogTypeCompatibility.IsSupported(a.LogTypeSpecific, ValueType))
        return;
      if (!subscriptions.ContainsKey(a))
      {
        // Updates may already be running because this log is tracked as another primary's
        // secondary.
        if (!secondarySubscriptions.ContainsKey(a))
          StartUpdates(a);
        Subscription subscription = new Subscription() { Log = a, Owner = this };
        subscription.Changed += handler;
        subscriptions.Add(a, subscription);
        // The handler is attached first, so an Availability raise caused by tracking the secondary
        // reaches it.
        UpdateSecondaryLog(subscription);
        // Attached only when the subscription is created, matching the single detach in
        // Unsubscribe.
        a.SecondaryLogChanged += OnSecondaryLogChanged;
      }
      else
        subscriptions[a].Changed += handler;
    }

    public void Unsubscribe(LogInfo a, EventHandler<LogValueTypeChangedEventArgs> handler)
    {
      // A null log makes ContainsKey throw ArgumentNullException; an unknown log is a no-op.
      if (!subscriptions.ContainsKey(a))
        return;
      Subscription subscription = subscriptions[a];
      subscription.Changed -= handler;
      // The last handler removed tears down the subscription and releases its tracked secondary
      // log.
      if (!subscription.HasHandlers())
      {
        a.SecondaryLogChanged -= OnSecondaryLogChanged;
        subscriptions.Remove(a);
        ReleaseSecondaryLog(subscription);
        // Updates keep running while the log is still mapped as some subscription's secondary.
        if (!secondarySubscriptions.ContainsKey(a))
          StopUpdates(a);
      }
    }

    protected void NotifyChanged(LogValueTypeChangedKind a, LogInfo b)
    {
      Subscription subscription;
      // A log can be both a subscribed primary and a mapped secondary, so one change may raise two
      // subscriptions.
      if (subscriptions.TryGetValue(b, out subscription))
        subscription.Raise(a);
      if (!secondarySubscriptions.TryGetValue(b, out subscription))
        return;
      subscription.Raise(a);
    }

    /// <summary>
    /// Returns the live key view rather than a copy, so it reflects later subscribes and
    /// unsubscribes.
    /// </summary>
    protected IEnumerable<LogInfo> GetSubscribedLogs()
    {
      return subscriptions.Keys;
    }

    void OnSecondaryLogChanged(object a, EventArgs b)
    {
      LogInfo log = a as LogInfo;
      Subscription subscription;
      if (log == null || !subscriptions.TryGetValue(log, out subscription))
        return;
      UpdateSecondaryLog(subscription);
    }

    void UpdateSecondaryLog(Subscription a)
    {
      Func<LogInfo, bool> func1 = b => b != null && ValueType.IsAvailableForLog(b);
      // num is 1 only when availability flips. For example, an old tracked secondary of null and a
      // new available secondary give 1, while two available logs give 0 even if they differ.
      int num = func1(a.TrackedSecondaryLog) ? (!func1(a.Log.SecondaryLog) ? 1 : 0) : (func1(a.Log.SecondaryLog) ? 1 : 0);
      // When the old and new secondary are the same log, this can stop its updates and then
      // restart them below.
      ReleaseSecondaryLog(a);
      a.TrackedSecondaryLog = a.Log.SecondaryLog;
      if (a.TrackedSecondaryLog != null)
      {
        // A secondary log shared by several primaries maps to only one of the subscriptions
        // tracking it, so only that one is notified of its changes.
        if (!secondarySubscriptions.ContainsKey(a.TrackedSecondaryLog))
        {
          secondarySubscriptions.Add(a.TrackedSecondaryLog, a);
          // Skipped when the secondary is also subscribed directly, because that subscription
          // already started its updates.
          if (!subscriptions.ContainsKey(a.TrackedSecondaryLog))
            StartUpdates(a.TrackedSecondaryLog);
        }
      }
      if (num == 0)
        return;
      a.Raise(LogValueTypeChangedKind.Availability);
    }

    void ReleaseSecondaryLog(Subscription a)
    {
      LogInfo log = a.TrackedSecondaryLog;
      a.TrackedSecondaryLog = null;
      if (log == null)
        return;
      Subscription other = null;
      // Looks for another subscription tracking the same secondary, so the mapping can pass to it.
      foreach (Subscription s in subscriptions.Values)
      {
        if (s != a && s.TrackedSecondaryLog == log)
        {
          other = s;
          break;
        }
      }
      Subscription mapped;
      // Only the mapped subscription hands the mapping over; other trackers leave it unchanged.
      if (secondarySubscriptions.TryGetValue(log, out mapped) && mapped == a)
      {
        secondarySubscriptions.Remove(log);
        if (other != null)
          secondarySubscriptions.Add(log, other);
      }
      if (other == null && !subscriptions.ContainsKey(log))
        StopUpdates(log);
    }

    protected LogValueTypeLoader()
    {
      subscriptions = new Dictionary<LogInfo, Subscription>();
      secondarySubscriptions = new Dictionary<LogInfo, Subscription>();
    }

    /// <summary>
    /// Holds one primary log's handlers, the secondary it currently tracks and the loader whose
    /// value type is sent with each raise.
    /// </summary>
    class Subscription
    {
      public LogValueTypeLoader Owner;
      public LogInfo Log;
      public LogInfo TrackedSecondaryLog;
      EventHandler<LogValueTypeChangedEventArgs> changed;

      public event EventHandler<LogValueTypeChangedEventArgs> Changed
      {
        // Retries Delegate.Combine through CompareExchange until no concurrent add or remove
        // intervened, so no handler is lost.
        [MethodImpl(MethodImplOptions.NoInlining)] add
        {
          EventHandler<LogValueTypeChangedEventArgs> handler1 = changed;
          EventHandler<LogValueTypeChangedEventArgs> handler2;
          do
          {
            handler2 = handler1;
            EventHandler<LogValueTypeChangedEventArgs> handler3 = (EventHandler<LogValueTypeChangedEventArgs>) Delegate.Combine(handler2, value);
            handler1 = Interlocked.CompareExchange(ref changed, handler3, handler2);
          }
          while (handler1 != handler2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] remove
        {
          EventHandler<LogValueTypeChangedEventArgs> handler1 = changed;
          EventHandler<LogValueTypeChangedEventArgs> handler2;
          do
          {
            handler2 = handler1;
            EventHandler<LogValueTypeChangedEventArgs> handler3 = (EventHandler<LogValueTypeChangedEventArgs>) Delegate.Remove(handler2, value);
            handler1 = Interlocked.CompareExchange(ref changed, handler3, handler2);
          }
          while (handler1 != handler2);
        }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool HasHandlers()
      {
        return changed != null;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Raise(LogValueTypeChangedKind a)
      {
        // Copying the delegate first keeps a concurrent removal from nulling it between the check
        // and the call.
        EventHandler<LogValueTypeChangedEventArgs> handler = changed;
        if (handler == null)
          return;
        handler(Owner.ValueType, new LogValueTypeChangedEventArgs(a, Log, Owner.ValueType));
      }
    }
  }
}
