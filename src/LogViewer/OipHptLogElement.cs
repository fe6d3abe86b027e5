/*
 * Graph element that shows an OipHpt log and passes image selection, arrow keys, pressure queries
 * and RSP file reads through to that log. InitBaseLog(IOipHptLog) must run before most members,
 * because they dereference the log field without a null check. That call builds a dissipation
 * graph when the log has a dissipation log, attaches the static pressure overlay to this element,
 * and subscribes to the log's pressure changes, which are re-raised with this element as sender.
 * Disposing the element also disposes the log.
 */
using Fennoro.Log.Graph;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace LogViewer {
  using LogGraphFactory = Func<Core.ILogOwner, ILogStackedGraph>;
  public class OipHptLogElement : LogElement, Core.IBaseLog, Core.ILogOwner, ILogStackedGraph, IOipLogElement, IHptLogElement, IImageLogElement, INotifyPropertyChanged, IDissipationLogHost, IAtmosphericPressure, Elements.IArrowKeyHandler, Elements.IBaseLogElement, System.IDisposable {
    IOipHptLog log;
    readonly System.Func<IDissipationLog, IDissipationLogHost, IDissipationLogGraph> dissipationLogFactory;
    readonly IStaticPressureOverlay staticPressureOverlay;
    IDissipationLogGraph dissipationLogGraph;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public OipHptLogElement(LogGraphFactory logGraphFactory, ISingleLogStackedGraphSettings settings, Core.ILogViewState viewState, IUnityContainer container, IStaticPressureOverlay staticPressureOverlay, System.Func<IDissipationLog, IDissipationLogHost, IDissipationLogGraph> dissipationLogFactory) : base(logGraphFactory, settings, viewState, container) {
      this.dissipationLogFactory = dissipationLogFactory;
      this.staticPressureOverlay = staticPressureOverlay;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetImageToDepth(float depth) {
      this.log.SelectImageByDepth(depth);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetImage(string name) {
      this.log.SelectImageByName(name);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnGraphChanged(object sender, EventArgs e) {
      base.OnGraphChanged(sender, e);
      // After the base handling, the alternate axis display is rebuilt from the log's StillArray,
      // with the log's GetValueFromNative passed in as a delegate.
      this.Graph.ShowOipAltAxisDisplay(this.log.StillArray, this.log.GetValueFromNative);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override LogElement InitBaseLog(Core.IBaseLog baseLog) {
      // The cast throws InvalidCastException when the base log is not an IOipHptLog; the typed
      // overload below does the work.
      return InitBaseLog((IOipHptLog)baseLog);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ArrowPressed(Keys key) {
      // The log is told about the key before the base element handles it; key release keeps the
      // same order.
      this.log.TriggerArrowPressed(key);
      base.ArrowPressed(key);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ArrowReleased(Keys key) {
      this.log.TriggerArrowReleased(key);
      base.ArrowReleased(key);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public OipHptLogElement InitBaseLog(IOipHptLog oipHptLog) {
      base.InitBaseLog(oipHptLog);
      this.log = oipHptLog;
      // When the log has no dissipation log, no graph is created and DissipationLogGraph stays
      // null.
      if (this.log.DissipationLog != null) {
        this.dissipationLogGraph = this.dissipationLogFactory(this.log.DissipationLog, this);
      }
      // The overlay receives this element, and later UpdateStaticPressureNodesOverlay calls go to
      // the same overlay instance.
      this.staticPressureOverlay.Attach(this);
      this.log.AtmosphericPsiChanged += OnLogAtmosphericPsiChanged;
      return this;
    }
    public IDissipationLogGraph DissipationLogGraph
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.dissipationLogGraph; } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateStaticPressureNodesOverlay(StaticPressure.StaticPressureNodes east, Core.PressureNodes west, Core.PressureNodes stationary, StaticPressure.OverlayType type) {
      this.staticPressureOverlay.UpdateStaticPressureNodesOverlay(east, west, stationary, type);
    }
    public IDissipationLog DissipationLog
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.log?.DissipationLog; } }
    public IHydrostaticData HydrostaticData
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.log.HydrostaticData; } }
    public float AtmosphericPsi
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.log.AtmosphericPsi; } }
    public event System.EventHandler AtmosphericPsiChanged;
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnAtmosphericPsiChanged() {
      this.AtmosphericPsiChanged?.Invoke(this, System.EventArgs.Empty);
    }
    public string RspText
      { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.log.RspText; } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ReadRspFile(string path) {
      return this.log.ReadRspFile(path);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing) {
      // The element owns the log and disposes it whatever the value of disposing, before the base
      // class cleans up.
      this.log.Dispose();
      base.Dispose(disposing);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnLogAtmosphericPsiChanged(object sender, System.EventArgs e) {
      this.OnAtmosphericPsiChanged();
    }
  }
}
