/*
 * Extends an OIP log with atmospheric pressure, a dissipation log and hydrostatic data, and
 * accepts only statuses whose log type is OipHpt. The constructor stores the factories and
 * subscribes to the pressure reader's change event. That event is re-raised from this object, so
 * listeners see the log as sender. InitLog must run before DissipationLog or HydrostaticData hold
 * anything. It validates the type, lets the base class initialise, initialises the reader, then
 * builds the dissipation log and the hydrostatic data, passing this object as owner and as
 * pressure source.
 */
using Fennoro.Log.Data;
using Localization;
using System;
using System.Runtime.CompilerServices;
namespace LogViewer {
  using DataTableFactory = Func<Core.ILogOwner, Core.ILogDataTable>;
  using HydrostaticDataFactory = Func<IAtmosphericPressure, IHydrostaticData>;
  public class OipHptLog : OipLog, IOipLog, Core.IBaseLog, IOipHptLog, IHptLog, Oip.IImageSource, IAtmosphericPressure, Core.ILogOwner, IDisposable {
    readonly IDissipationLogFactory dissipationLogFactory;
    readonly IAtmosphericPressureReader atmosphericPressureReader;
    readonly HydrostaticDataFactory hydrostaticDataFactory;
    IHydrostaticData hydrostaticData;
    IDissipationLog dissipationLog;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public OipHptLog(DataTableFactory dataTableFactory, HydrostaticDataFactory hydrostaticDataFactory, ILogEnvironment environment, IDissipationLogFactory dissipationLogFactory, IAtmosphericPressureReader atmosphericPressureReader, Core.ILogRepository repository, Core.ILogLoader loader) : base(dataTableFactory, environment, repository, loader) {
      this.dissipationLogFactory = dissipationLogFactory;
      this.atmosphericPressureReader = atmosphericPressureReader;
      // Subscribed in the constructor, so changes from the reader are forwarded even before
      // InitLog runs.
      this.atmosphericPressureReader.AtmosphericPsiChanged += OnReaderAtmosphericPsiChanged;
      this.hydrostaticDataFactory = hydrostaticDataFactory;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void InitLog(string filePath, Core.OipStatus status, string folder, string title, string comment) {
      // The type check comes before the base class sees the file, so a wrong status leaves the
      // reader uninitialised and the dissipation log and hydrostatic data null.
      if (status.LogType != LogType.OipHpt) {
        throw new ArgumentException(Strings.Get(53434));
      }
      base.InitLog(filePath, status, folder, title, comment);
      this.atmosphericPressureReader.Initialize(filePath, folder, UnitSettings.GetCurrent());
      this.dissipationLog = this.dissipationLogFactory.CreateDissipationLog(filePath, this, UnitSettings.GetCurrent());
      // Runs last because the factory receives this object as its IAtmosphericPressure, whose
      // AtmosphericPsi reads from the reader initialised above.
      this.hydrostaticData = this.hydrostaticDataFactory(this);
    }
    public IDissipationLog DissipationLog
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.dissipationLog; } }
    public IHydrostaticData HydrostaticData
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.hydrostaticData; } }
    public float AtmosphericPsi
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.atmosphericPressureReader.AtmosphericPsi; } }
    public event EventHandler AtmosphericPsiChanged;
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnAtmosphericPsiChanged() {
      this.AtmosphericPsiChanged?.Invoke(this, EventArgs.Empty);
    }
    public string RspText
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.atmosphericPressureReader.RspText; } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ReadRspFile(string path) {
      return this.atmosphericPressureReader.ReadRspFile(path);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnReaderAtmosphericPsiChanged(object sender, EventArgs e) {
      this.OnAtmosphericPsiChanged();
    }
  }
}
