/*
 * Lets a user edit a document's footer text and logo through a bound view, choosing between
 * manually entered footer data and footer data from an nfo model. The constructor creates three
 * binding variables, and InitializeView wires a single view so that the current footer follows the
 * view's Source selection and the text fields mirror it. Load then fills the variables from the
 * document and an optional nfo model. GetResult copies the current footer and, when asked, writes
 * it and the logo back. InitializeView must run before Load or GetResult, since both dereference
 * the bound view.
 */
namespace Fennoro.Apps.DisplayLog.UI {
  using System;
  using System.Windows.Forms;
  
  using Fennoro.Apps.Commands;
  using Fennoro.Apps.DataBinding;
  using Fennoro.Apps.Dialogs;
  using Fennoro.Apps.DisplayLog.PluginAPI;
  using Fennoro.Apps.Resources;
  using Fennoro.Apps.Utilities;
  
  
  public class FooterController : IFooterController {
    
    private readonly IDocumentModel document;
    
    private readonly IBindingContext bindingContext;
    
    private readonly Fennoro.Apps.DisplayLog.IDLAppSettings appSettings;
    
    private readonly ICommandFactory commandFactory;
    
    private readonly IDialogService dialogService;
    
    /// <summary>
    /// Set once by InitializeView; Load and GetResult dereference it, so they need it set first.
    /// </summary>
    private IFooterView boundView;
    
    /// <summary>
    /// Null means the default logo is in use and the saved setting is cleared on apply; an empty
    /// string marks a logo already in the document whose setting is left alone; any other value is
    /// a file picked by the change-logo command.
    /// </summary>
    private string logoFilename;
    
    private readonly BindingVariable<IFooterModel> nfoFooter;
    
    /// <summary>
    /// Holds the editable manual footer; it starts as an empty FooterModel so manual entry has a
    /// target before Load runs.
    /// </summary>
    private readonly BindingVariable<IFooterModel> docFooter;
    
    /// <summary>
    /// Holds whichever of docFooter or nfoFooter the view's Source selects, recomputed by the
    /// binding built in InitializeView.
    /// </summary>
    private readonly BindingVariable<IFooterModel> currentFooter;

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public FooterController(IDocumentModel document, IBindingContext bindingContext, Fennoro.Apps.DisplayLog.IDLAppSettings appSettings, ICommandFactory commandFactory, IDialogService dialogService) {
      // Any null dependency throws ArgumentNullException without a parameter name.
      if (((document == null) 
                  || ((bindingContext == null) 
                  || ((appSettings == null) 
                  || ((commandFactory == null) 
                  || (dialogService == null)))))) {
        throw new System.ArgumentNullException();
      }
      this.document = document;
      this.bindingContext = bindingContext;
      this.appSettings = appSettings;
      this.commandFactory = commandFactory;
      this.dialogService = dialogService;
      this.nfoFooter = bindingContext.CreateBindingVariable<IFooterModel>();
      this.docFooter = ObjectInitializer.With<BindingVariable<IFooterModel>>(bindingContext.CreateBindingVariable<IFooterModel>(), delegate (BindingVariable<IFooterModel> variable) {
                variable.Value = new FooterModel();
            });
      this.currentFooter = bindingContext.CreateBindingVariable<IFooterModel>();
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IFooterController InitializeView(IFooterView view) {
      if ((view == null)) {
        throw new System.ArgumentNullException();
      }
      // A controller binds only one view; a second call throws.
      if ((this.boundView != null)) {
        throw new System.InvalidOperationException();
      }
      BindingSource<BindingVariable<IFooterModel>> footerSource = Bind.Source<BindingVariable<IFooterModel>>(this.currentFooter, this.bindingContext);
      // Manual selects docFooter and any other Source selects nfoFooter; for example, NfoFile with
      // no nfo data makes the current footer null.
      ConversionBinding.Build<BindingVariable<IFooterModel>, IFooterModel, IFooterModel>(footerSource.To<IFooterModel>(v => v.Value)
                  .From<FooterDataSource, IFooterModel, IFooterModel>(() => view.Source, () => this.docFooter.Value, () => this.nfoFooter.Value)
                  .WithFunc((FooterDataSource srcType, IFooterModel docData, IFooterModel nfoData) => ((srcType == FooterDataSource.Manual) ? docData : nfoData)));
      BindingSource<IFooterView> viewSource = Bind.Source<IFooterView>(view, this.bindingContext);
      // SourceVisible is true only while nfo data exists, so the source choice is offered only
      // when there is something to switch to.
      BindingSource<IFooterView> sourceVisibleBound = Bind.Source<IFooterView>(ConversionBinding.Build<IFooterView, IFooterModel, bool>(viewSource.To<bool>(v => v.SourceVisible)
                  .From<IFooterModel>((IBindingValue<IFooterModel>)this.nfoFooter)
                  .WithConversion((IFooterModel d) => (d != null))), this.bindingContext);
      // TextEntryAllowed is true only for Manual, so nfo values are shown without being editable.
      BindingTarget<IFooterView, bool> textEntryTarget = sourceVisibleBound.To<bool>(v => v.TextEntryAllowed);
      PendingBinding<IFooterView, string> companyBinding = Bind.Target<IFooterView>(ConversionBinding.Build<IFooterView, FooterDataSource, bool>(textEntryTarget.From<FooterDataSource>(v => v.Source)
                  .WithConversion((FooterDataSource s) => (s == FooterDataSource.Manual))), this.bindingContext)
                  .From<string>(() => this.currentFooter.Value.Company);
      PendingBinding<IFooterView, string> projectIdBinding = Bind.Target<IFooterView>(DirectBinding.Build<IFooterView, string>(companyBinding.To(v => v.Company)), this.bindingContext)
                  .From<string>(() => this.currentFooter.Value.ProjectId);
      PendingBinding<IFooterView, string> operatorBinding = Bind.Target<IFooterView>(DirectBinding.Build<IFooterView, string>(projectIdBinding.To(v => v.ProjectId)), this.bindingContext)
                  .From<string>(() => this.currentFooter.Value.Operator);
      PendingBinding<IFooterView, string> clientBinding = Bind.Target<IFooterView>(DirectBinding.Build<IFooterView, string>(operatorBinding.To(v => v.Operator)), this.bindingContext)
                  .From<string>(() => this.currentFooter.Value.Client);
      // The chain binds Company, ProjectId, Operator and Client to currentFooter, and the result
      // of its last Build is kept as boundView.
      this.boundView = DirectBinding.Build<IFooterView, string>(clientBinding.To(v => v.Client));
      view.ChangeLogoCommand = this.commandFactory.Create(new System.Action(() => {
                string filename = this.dialogService.ShowOpenImage();
                if ((filename != null)) {
                    try {
                        // Image.FromFile holds the file until disposed, so a clone is shown and
                        // the loaded image is released; on any failure an error box appears and
                        // the logo and filename stay unchanged.
                        using (System.Drawing.Image newImage = System.Drawing.Image.FromFile(filename)) {
                            view.Logo = ((System.Drawing.Image)(newImage.Clone()));
                            this.logoFilename = filename;
                        }
                    }
                    catch {
                        MessageBox.Show(StringTable.Get(105906), StringTable.Get(105962), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            })).Named(StringTable.Get(31938)).Build();
      view.ResetLogoCommand = this.commandFactory.Create(new System.Action(() => {
                // Clearing the filename makes an applied GetResult clear the saved logo setting.
                view.Logo = DefaultImages.Logo;
                this.logoFilename = null;
            })).Named(StringTable.Get(31970)).Build();
      return this;
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Load(IFooterModel nfoData) {
      // A clone is edited, so the document's footer changes only when GetResult applies it.
      this.docFooter.Value = FooterModelHelper.Clone(DocumentFooter.GetFooter(this.document));
      // Each branch sets the variable that Source will select before or alongside the Source
      // change, and with no nfo data the view is forced to Manual.
      if ((nfoData == null)) {
        this.boundView.Source = FooterDataSource.Manual;
        this.nfoFooter.Value = null;
      }
      else {
        this.nfoFooter.Value = FooterModelHelper.Clone(nfoData);
        this.boundView.Source = FooterDataSource.NfoFile;
      }
      this.boundView.Logo = (this.document.Logo ?? DefaultImages.Logo);
      // A missing logo, or the very DefaultImages.Logo instance, maps to null; any other document
      // logo maps to an empty string so applying keeps the stored filename.
      this.logoFilename = ((this.document.Logo == null) 
                  || ((object)this.document.Logo 
                  == (object)DefaultImages.Logo)) 
                  ? null 
                  : "";
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IFooterModel GetResult(bool apply) {
      // A copy is returned whether or not apply is true.
      IFooterModel model = FooterModelHelper.Copy(this.currentFooter.Value);
      if (apply) {
        // Only manual footer data is written into the document; nfo data is never stored there.
        if ((this.boundView.Source == FooterDataSource.Manual)) {
          DocumentFooter.SetFooter(this.document, model);
        }
        this.document.Logo = this.boundView.Logo;
        // Null clears the setting; an empty or whitespace-only name leaves it unchanged; otherwise
        // the trimmed name is saved, and the trimmed value also replaces the field.
        if ((this.logoFilename == null)) {
          this.appSettings.DocLogoFilename = null;
        }
        else {
          this.logoFilename = this.logoFilename.Trim();
          if ((string.Empty != this.logoFilename)) {
            this.appSettings.DocLogoFilename = this.logoFilename;
          }
        }
      }
      return model;
    }
  }
}
