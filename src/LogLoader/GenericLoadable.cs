/*
 * Relays a settable source value type's per-log changes to this loader's subscribers: starting
 * updates registers OnSourceChanged with the source, which re-raises each change through
 * NotifyChanged, and stopping removes that same handler.
 */
using Fennoro.Log.Data;

namespace LogLoader
{
  public class GenericLoadable : LogValueTypeLoader, IGenericLoadable, ILogValueTypeLoader
  {
    LogValueType source;

    public LogValueType GetSource()
    {
      return source;
    }

    public void SetSource(LogValueType value)
    {
      source = value;
    }

    protected override void StartUpdates(LogInfo log)
    {
      // With no source set, neither call registers anything.
      if (GetSource() == null)
        return;
      GetSource().RequestUpdatesForLog(log, OnSourceChanged);
    }

    void OnSourceChanged(object a, LogValueTypeChangedEventArgs b)
    {
      NotifyChanged(b.Kind, b.Log);
    }

    protected override void StopUpdates(LogInfo log)
    {
      if (GetSource() == null)
        return;
      GetSource().StopUpdatesForLog(log, OnSourceChanged);
    }

    public GenericLoadable()
    {
    }
  }
}
