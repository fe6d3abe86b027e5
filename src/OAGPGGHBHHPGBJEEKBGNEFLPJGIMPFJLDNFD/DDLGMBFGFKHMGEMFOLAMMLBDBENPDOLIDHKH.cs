/*
 * Abstract presenter base that shows a switchable multi-log on a view's graph and keeps the view
 * in step with that log's collection. The constructor builds a bound print-allowed flag from the
 * log count, creates the add-logs and multi-log sub-presenters, and hands the view a context-menu
 * handler. Initialize supplies the log context that the context-menu helper writes into, so it has
 * to run before menus are built. Switching logs detaches the old multi-log's graph link and
 * handlers before wiring the new one, then raises MultiLogChanged. Subclasses supply the print
 * type, the menu entries and the reaction to allowed value types.
 */
#nullable enable

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using EVDENIA;
using MELTALIO;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using DRARENEX;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Fennoro.Apps.DisplayLog;
using Fennoro.Log.Data;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using Microsoft.Practices.Unity;
using IXDAREN;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
	public abstract class DDLGMBFGFKHMGEMFOLAMMLBDBENPDOLIDHKH : FJDIFIEIFBJELKLLIHLBGCFIGKOFDNJFLKML, GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO, PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA, FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, IDisposable, PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM
	{
		public event EventHandler? MultiLogChanged;

		/// <summary>
		/// Bound flag that is true while the current multi-log has at least one log. For example, 0
		/// logs gives false and 3 gives true. Its ValueChanged event is forwarded as
		/// PrintAllowedChanged.
		/// </summary>
		private readonly COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> printAllowedValue;

		private readonly JCLGCJGNBGMHECPMHCCIMFBCCLFHMOFEDBKM view;

		private readonly JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH addLogsPresenter;

		private readonly PFMKAAGJBIHLMBFOJCLMGBAELGKAFDHGAHBL multiLogPresenter;

		/// <summary>
		/// Kept after construction so the context-menu helper can resolve its entry factories on
		/// each call.
		/// </summary>
		protected readonly IUnityContainer ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL;

		private bool initialized;

		/// <summary>
		/// Set by Initialize. The context-menu helper overwrites its Log with each clicked element
		/// before building an entry from it.
		/// </summary>
		private DHJDOFBPPAFKPPHOFDHIANMJJHBNBMCJKEJD logContext;

		public event EventHandler? PrintAllowedChanged;

		/// <summary>
		/// Null until a multi-log is set. Graph attachment and the two collection handlers always
		/// follow this reference.
		/// </summary>
		private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO currentMultiLog;

		public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO MultiLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return currentMultiLog;
			}
		}

		public bool PrintAllowed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return printAllowedValue.Value;
			}
		}

		public JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH AddLogsPresenter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return addLogsPresenter;
			}
		}

		public abstract PrintType PrintType
		{
			get;
		}

		/// <summary>
		/// Passes -1 as the layout index to the four-argument constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DDLGMBFGFKHMGEMFOLAMMLBDBENPDOLIDHKH(IUnityContainer container, GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI parentPresenter, JCLGCJGNBGMHECPMHCCIMFBCCLFHMOFEDBKM view)
			: this(container, parentPresenter, view, -1)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DDLGMBFGFKHMGEMFOLAMMLBDBENPDOLIDHKH(IUnityContainer container, GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI parentPresenter, JCLGCJGNBGMHECPMHCCIMFBCCLFHMOFEDBKM view, int layoutIndex)
			: base(parentPresenter)
		{
			// A null container is not checked here; it fails at the first Resolve call instead.
			if (view == null)
			{
				throw new ArgumentNullException();
			}
			ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL = container;
			KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC gappCharacteristics = container.Resolve<KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC>();
			// The count is read through an expression lambda so the binding can observe
			// MultiLog.Logs.Count, and WithConversion maps it to count > 0. SubscribePrintAllowed
			// is handed over as the callback that hooks the bound value's changes.
			printAllowedValue = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, int, bool>(KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(gappCharacteristics).From((Expression<Func<int>>)(() => MultiLog.Logs.Count)).WithConversion((int count) => count > 0)), SubscribePrintAllowed);
			// Both sub-presenters are keyed by base.Name, so the base constructor must already
			// have set it.
			addLogsPresenter = container.Resolve<JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH>().Initialize(base.Name, layoutIndex);
			multiLogPresenter = container.Resolve<PFMKAAGJBIHLMBFOJCLMGBAELGKAFDHGAHBL>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(base.Name);
			this.view = view;
			// AddLogsPresenter must already be assigned at this point, because the resolved
			// factory receives it here.
			this.view.Initialize(GraphContextMenuHandler, container.Resolve<AHGPDFFBBLIBHDLPNNBHEEMPDOKCCAOBNCBG>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(AddLogsPresenter), multiLogPresenter);
			InitializeView(this.view);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA Initialize(DHJDOFBPPAFKPPHOFDHIANMJJHBNBMCJKEJD log)
		{
			if (initialized)
			{
				throw new InvalidOperationException();
			}
			if (log == null)
			{
				throw new ArgumentNullException();
			}
			logContext = log;
			// Returns the same instance so callers can chain calls after Initialize.
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void LCBCIKOLIOCAKMLJOMOPDDIHGKPJIAIHJPPL(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO multiLog)
		{
			// The object cast forces a reference comparison. Passing the current log again
			// therefore does nothing and raises no events.
			if ((object)multiLog == currentMultiLog)
			{
				return;
			}
			// Unhooking the old log stops it from drawing on this graph and from driving
			// visibility or type updates.
			if (currentMultiLog != null)
			{
				currentMultiLog.DetachFromGraph();
				currentMultiLog.Logs.AllowedValueTypesChanged -= OnAllowedValueTypesChanged;
				currentMultiLog.Logs.ItemsChanged -= OnLogsItemsChanged;
			}
			currentMultiLog = multiLog;
			// Both sub-presenters are told about the new log even when it is null.
			addLogsPresenter.CGHOONAADOOLEPGIGGALBGOOOIFMGBKLAEPC(multiLog);
			multiLogPresenter.CGHOONAADOOLEPGIGGALBGOOOIFMGBKLAEPC(multiLog);

			if (currentMultiLog != null)
			{
				// Applies the current allowed types right away. Later changes arrive through the
				// handler subscribed below.
				UpdateForAllowedValueTypes(currentMultiLog.Logs.AllowedValueTypes);
				currentMultiLog.AttachToGraph(view.Graph);
				currentMultiLog.Logs.AllowedValueTypesChanged += OnAllowedValueTypesChanged;
				currentMultiLog.Logs.ItemsChanged += OnLogsItemsChanged;
			}
			// Runs for a null log too, so the graph is hidden after clearing.
			UpdateGraphIsVisible();
			OnMultiLogChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnMultiLogChanged()
		{
			this.MultiLogChanged?.Invoke(this, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnPrintAllowedChanged()
		{
			this.PrintAllowedChanged?.Invoke(this, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> OFPKJCOOCCPLLHHNFLOKBOFDIAGPLDOFJCKF(NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG element)
		{
			// Entries are added in a fixed order. First an info entry when InfText is set, then an
			// element-specific entry for the matching element type when more than one log is
			// loaded. Next comes the log-context entry, and last a further entry for every log
			// type except Cpt.
			List<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> list = new List<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>();
			if (element.InfText != null)
			{
				list.Add((MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA)HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL.Resolve<LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL>(), (PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH)ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL.Resolve<NNPCBGPDELPBJCENLEFANLBDPJHDDJBILLOH>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(element), string.Format(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(42008), element.Name)));
			}
			// Dereferences currentMultiLog, so a multi-log must be set whenever a menu is built.
			if (element is GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD && currentMultiLog.Logs.Count > 1)
			{
				list.Add((MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA)ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL.Resolve<AGIHBDJBOLPMNLJKOHGAOCLHBBJKFBBHLHGF>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(currentMultiLog, element));
			}
			// The as cast yields null for other element types, which clears the context's Log.
			logContext.Log = element as FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH;
			list.Add((MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA)HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL.Resolve<LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL>(), (PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH)logContext, string.Format(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(42050), element.Name)));
			if (element.LogType != LogType.Cpt)
			{
				list.Add((MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA)HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL.Resolve<LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL>(), (PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH)ODKCLPIEJCIMBCLJIBPOHJPMADGFEPBLNDPL.Resolve<OEJNCGHEGNDMFEJBBHKECECKFBIJPCIJFAAO>().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(element), string.Format(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(42098), element.Name)));
			}
			return list;
		}

		protected abstract IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> GraphContextMenuHandler(MELTALIO.IGraphContext element);

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnLogsItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateGraphIsVisible();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAllowedValueTypesChanged(object sender, EventArgs e)
		{
			// Only subscribed while this log is current, so currentMultiLog is non-null here.
			UpdateForAllowedValueTypes(currentMultiLog.Logs.AllowedValueTypes);
		}

		protected abstract void UpdateForAllowedValueTypes(IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> allowedTypes);

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateGraphIsVisible()
		{
			// Visible only when a log is set and holds entries. For example, a null log or 0 logs
			// hides the graph, while 2 logs shows it.
			view.GraphIsVisible = currentMultiLog != null && currentMultiLog.Logs.Count > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SubscribePrintAllowed(COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> boundValue)
		{
			// Invoked during binding construction, so the print-allowed event is wired before the
			// constructor returns.
			boundValue.ValueChanged += OnPrintAllowedValueChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPrintAllowedValueChanged(object sender, EventArgs e)
		{
			OnPrintAllowedChanged();
		}
	}
}
