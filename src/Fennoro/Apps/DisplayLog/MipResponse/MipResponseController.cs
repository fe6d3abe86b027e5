/*
 * Runs a graph window for MIP response data. It wires a response-graph presenter and a multi-log
 * presenter into the form's graph selector, registers file and help commands, and keeps the three
 * export commands pointed at whichever presenter is active. The document is read from the app
 * context on every access rather than held here. Before printing, when no shown log carries
 * InfText and the context has no Company, it shows a properties dialog and cancels the print
 * unless that dialog returns OK. Show raises DocChanged before showing the form, and disposal
 * releases the form once.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Log;
using MipLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ;
using Fennoro.Apps.DisplayLog.Commands;
using IAppContext = GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN;
using Fennoro.Mvp.Command;
using Fennoro.Mvp.Forms;
using MipResponseDocument = GARRARIX.NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI;
using Strings = Fennoro.Apps.DisplayLog.Resources.Strings;
using IMipResponseController = GARRARIX.BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH;
using ResponseGraphPresenter = GARRARIX.IMipResponsePresenter;
using MultiLogGraphPresenter = GARRARIX.IMultiLogPresenter;
using PrintPresenter = OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN;
using ICommandFactory = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA;
using CommandRegistration = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PresenterCommandsExtensions;
using FilePropertiesCommand = EVDENIA.BBHHKBMONMNDKIPECDKBNMAIKHGLFEJDHACE;
using HelpAboutCommand = EVDENIA.NIAHAAFCCNDDJECPLIEGBDPGBCPLNONAIMBE;
using HelpUserGuideCommand = EVDENIA.JBBANCMOFHBBMDJJKKGJOHBENNBFPDADHFID;

namespace Fennoro.Apps.DisplayLog.MipResponse
{
  public class MipResponseController : IMipResponseController, IDisposable
  {
    /// <summary>
    /// Created by the caller and disposed by this controller in Dispose.
    /// </summary>
    private readonly GraphForm form;
    private readonly ResponseGraphPresenter responseGraphPresenter;
    private readonly MultiLogGraphPresenter multiLogGraphPresenter;
    /// <summary>
    /// The three export command fields are kept so that UpdateCommands can retarget them each time
    /// the active presenter changes.
    /// </summary>
    private readonly ExportResponseGraphCommand exportPreGraphCommand;
    private readonly ExportResponseGraphCommand exportPostGraphCommand;
    private readonly ExportMultiLogGraphCommand exportMultiLogGraphCommand;
    private readonly PrintPresenter printPresenter;
    private bool disposed;
    private IAppContext context;
    /// <summary>
    /// Backing delegate for DocChanged; the add and remove accessors below update it with
    /// compare-and-swap loops.
    /// </summary>
    private EventHandler docChanged;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MipResponseController(GraphForm form, ResponseGraphPresenter responseGraphPresenter, MultiLogGraphPresenter multiLogGraphPresenter, ICommandFactory commandFactory, IAppContext context, IGraphFormInitializer formInitializer, IXDAREN.EAJJCKPCMLHJHIGKKOJDIFECHMGGLAFLACEA<IDLAppSettings> stateUpdater)
    {
      if(form == null || responseGraphPresenter == null || multiLogGraphPresenter == null || context == null)
        throw new ArgumentNullException();
      
      this.context = context;
      
      this.responseGraphPresenter = responseGraphPresenter;
      this.responseGraphPresenter.InitParent(this);
      
      this.multiLogGraphPresenter = multiLogGraphPresenter;
      // Doc reads context.MipResponse, so the assignment to this.context above must come before
      // this line.
      this.multiLogGraphPresenter.MultiLogGraph = Doc.MultiLog;
      
      this.form = form;
      this.form.GraphSelector.Presenters.Add(this.responseGraphPresenter);
      this.form.GraphSelector.Presenters.Add(this.multiLogGraphPresenter);
      this.form.Title = string.Format(Strings.MipResponseFormWindowTitle, Strings.ProductName);
      
      // The three lambdas pick the settings properties that persist this window's size, location
      // and state.
      this.form.InitializeStateUpdater(stateUpdater, it => it.MipResponseWindowSize, it => it.MipResponseWindowLocation, it => it.MipResponseWindowState);
      
      formInitializer.Initialize(
        this.form.GraphSelector,
        this.form.CommandManager
      );  

      printPresenter = formInitializer.GetPrintPresenter();
      
      // Hooks printing so that OnPrePrint can cancel it.
      formInitializer.GetPrintPresenter().PrePrint += OnPrePrint;
      
      // File
      
      CommandRegistration.Register(
        this.form.CommandManager, CommandName.FileProperties, commandFactory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<FilePropertiesCommand>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(this.context)
      );
      
      // All three export commands are registered under the same FileExportGraph name.
      CommandRegistration.Register(
        this.form.CommandManager, CommandName.FileExportGraph, exportPreGraphCommand = commandFactory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<ExportResponseGraphCommand>().Initialize(ResponseTestTime.Pre)
      );
      
      CommandRegistration.Register(
        this.form.CommandManager, CommandName.FileExportGraph, exportPostGraphCommand = commandFactory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<ExportResponseGraphCommand>().Initialize(ResponseTestTime.Post)
      );
      
      CommandRegistration.Register(
        this.form.CommandManager, CommandName.FileExportGraph, exportMultiLogGraphCommand = commandFactory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<ExportMultiLogGraphCommand>()
      );
      
      CommandRegistration.Register(
        this.form.CommandManager, CommandName.HelpAbout, commandFactory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<HelpAboutCommand>()
      );
      
      CommandRegistration.Register(
        this.form.CommandManager, CommandName.HelpUserGuide, commandFactory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<HelpUserGuideCommand>()
      );
      
      this.form.GraphSelector.ActivePresenter = this.responseGraphPresenter;
      // The first active presenter is set before subscribing, so this handler does not run for
      // that assignment; UpdateCommands is called directly instead.
      this.form.GraphSelector.ActivePresenterChanged += OnActivePresenterChanged;
      
      {
        UpdateCommands();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitResponseGraphParent()
    {
      responseGraphPresenter.InitParent(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnPrePrint(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Counts the logs in the current view that carry InfText. For example, with the response
      // graph active, PreLog having InfText and PostLog null, the count is 1 and no dialog
      // appears.
      int infCount = 0;
      
      if(form.GraphSelector.ActivePresenter == responseGraphPresenter)
      {
        if(Doc.PreLog != null && Doc.PreLog.InfText != null)
          infCount++;
        
        if(Doc.PostLog != null && Doc.PostLog.InfText != null)
          infCount++;
      }
      else
      {
        // Any presenter other than the response one is treated as the multi-log view. An empty
        // Logs list leaves the count at 0.
        foreach(var log in Doc.MultiLog.Logs)
        {
          if(log.InfText != null)
            infCount++;
        }
      }
      
      // Short-circuit order matters: the dialog opens only when the count is 0 and Company is
      // null, and any result other than OK cancels the print.
      if(infCount == 0 && context.Company == null && DialogResult.OK != context.PropertiesDialog.ShowDialog())
        e.Cancel = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateCommands()
    {
      // File
      
      exportPreGraphCommand.UpdatePresenter(form.GraphSelector.ActivePresenter);
      exportPostGraphCommand.UpdatePresenter(form.GraphSelector.ActivePresenter);
      exportMultiLogGraphCommand.UpdatePresenter(form.GraphSelector.ActivePresenter);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddToMultiLogView(MipLog log)
    {
      // After the log is appended, the multi-log presenter is made active so the new log is in
      // view.
      Doc.MultiLog.Logs.Add(log);
      form.GraphSelector.ActivePresenter = multiLogGraphPresenter;
    }

    public MipResponseDocument Doc
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Not cached, so a document replaced in the context is seen on the next read.
        return context.MipResponse;
      }
    }

    public event EventHandler DocChanged
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      add
      {
        EventHandler current = docChanged;
        EventHandler original;
        
        do
        {
          original = current;
          EventHandler combined = (EventHandler)Delegate.Combine(original, value);
          // Stores combined only if docChanged still equals original. If another thread changed it
          // in between, the loop retries with the value returned.
          current = System.Threading.Interlocked.CompareExchange(ref docChanged, combined, original);
        }
        while(current != original);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      remove
      {
        EventHandler current = docChanged;
        EventHandler original;
        
        do
        {
          original = current;
          EventHandler remaining = (EventHandler)Delegate.Remove(original, value);
          // Same retry pattern as add. Removing a handler that was never added leaves the list
          // unchanged.
          current = System.Threading.Interlocked.CompareExchange(ref docChanged, remaining, original);
        }
        while(current != original);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnDocChanged()
    {
      // Null when no handler is subscribed.
      if (docChanged != null)
        docChanged(this, EventArgs.Empty);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Show()
    {
      // Subscribers are notified before the form becomes visible.
      OnDocChanged();
      form.Show();
      form.Focus();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      Dispose(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    ~MipResponseController()
    {
      Dispose(false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void Dispose(bool disposing)
    {
      // Makes repeated calls do nothing, so the form is disposed at most once.
      if(disposed)
        return;

      form.Dispose();
      disposed = true;
      
      // Suppression happens only on the explicit Dispose path, so the finalizer does not run later
      // for this object.
      if (disposing)
        GC.SuppressFinalize(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnActivePresenterChanged(object sender, EventArgs e)
    {
      // Keeps the export commands tied to the newly active presenter.
      UpdateCommands();
    }
  }
}
