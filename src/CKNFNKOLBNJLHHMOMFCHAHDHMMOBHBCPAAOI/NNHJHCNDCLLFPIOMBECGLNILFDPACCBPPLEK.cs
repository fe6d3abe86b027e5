/*
 * Keeps the registry's GraphProperties commands in step with one graph presenter. The provider is
 * required at construction, and the registry is attached once through the fluent initializer.
 * Assigning a presenter moves the ContentVisibleChanged subscription, and for stacked-line
 * controls the GraphsChanged subscription, from the old presenter to the new one, then rebuilds
 * the commands. Disposal only marks the instance: after that the setter throws and the event
 * handlers do nothing.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using MELTALIO;
using Fennoro.Components.Graphing;
using Fennoro.Mvp.Command;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	public class NNHJHCNDCLLFPIOMBECGLNILFDPACCBPPLEK : IDisposable
	{
			private readonly HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA _provider;

			private IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG _commandRegistry;

			private bool _disposed;

			private IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK _presenter;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NNHJHCNDCLLFPIOMBECGLNILFDPACCBPPLEK(HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA provider)
			{
					HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
					if (provider == null)
					{
							throw new ArgumentNullException();
					}
					_provider = provider;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NNHJHCNDCLLFPIOMBECGLNILFDPACCBPPLEK HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commandRegistry)
			{
					// The registry can be attached only once: a second call throws
					// InvalidOperationException, and a null argument throws ArgumentNullException.
					// It must be attached before any presenter is assigned, because UpdateCommands
					// calls Unregister on it without a null check.
					if (_commandRegistry != null)
					{
							throw new InvalidOperationException();
					}
					if (commandRegistry == null)
					{
							throw new ArgumentNullException();
					}
					_commandRegistry = commandRegistry;
					return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK OBIHAIFBLDOFAFFBLBFKNCKLJEFLPEOEDPHN()
			{
					return _presenter;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK value)
			{
					if (_disposed)
					{
							throw new ObjectDisposedException(GetType().Name);
					}
					// Unsubscribing from the previous presenter before replacing it stops that
					// presenter's events from triggering rebuilds.
					if (_presenter != null)
					{
							_presenter.ContentVisibleChanged -= OnContentVisibleChanged;
							if (_presenter.Graph is IStackedLineGraphControl)
							{
									((IStackedLineGraphControl)_presenter.Graph).GraphsChanged -= OnGraphsChanged;
							}
					}
					// Null is accepted here. It detaches from the old presenter, and the rebuild
					// then leaves GraphProperties unregistered.
					_presenter = value;
					if (_presenter != null)
					{
							_presenter.ContentVisibleChanged += OnContentVisibleChanged;
							if (_presenter.Graph is IStackedLineGraphControl)
							{
									((IStackedLineGraphControl)_presenter.Graph).GraphsChanged += OnGraphsChanged;
							}
					}
					UpdateCommands();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void OnGraphsChanged(object sender, NotifyCollectionChangedEventArgs e)
			{
					if (!_disposed)
					{
							UpdateCommands();
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void OnContentVisibleChanged(object sender, EventArgs e)
			{
					if (!_disposed)
					{
							UpdateCommands();
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void UpdateCommands()
			{
					// Every rebuild starts by unregistering GraphProperties, so the registrations
					// that remain depend only on the current presenter.
					_commandRegistry.Unregister(CommandName.GraphProperties);
					if (_presenter != null)
					{
							// The checks run in this order, so a multi-graph presenter takes the
							// first branch even if its Graph would match a later case. A graph
							// that matches none of the cases gets no GraphProperties entry.
							if (_presenter is IXDAREN.COCPLDGNPFKGPHIDAMHCCCKPHKLJIGJGLDGA)
							{
									RegisterMultiGraphCommands();
							}
							else if (_presenter.Graph is JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA)
							{
									RegisterGraphCommand((JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA)_presenter.Graph);
							}
							else if (_presenter.Graph is IStackedLineGraphControl)
							{
									// While the content is hidden, a single entry is registered
									// with a null graph instead of one entry per stacked graph.
									if (!_presenter.ContentVisible)
									{
											RegisterGraphCommand(null);
									}
									else
									{
											RegisterStackedGraphCommands((IStackedLineGraphControl)_presenter.Graph);
									}
							}
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void RegisterStackedGraphCommands(IStackedLineGraphControl graphControl)
			{
					// This registers one entry per graph in the control; an empty control
					// registers nothing.
					foreach (JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA item in graphControl)
					{
							PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(_commandRegistry, CommandName.GraphProperties, _provider.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<GAFHONGCPLNJDBKLFEEGBLAKPGANDOHHAFOO>().FKOPNPJMMCOHIHLKFBMBCIENNAGNBAKDNLKB(item));
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void RegisterGraphCommand(JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph)
			{
					// The provider supplies an instance of the requested type, whose method
					// receives the graph, null included. The helper then registers the result
					// under GraphProperties.
					PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(_commandRegistry, CommandName.GraphProperties, _provider.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<HONPIPKPNLCIAMBFGBKHDMDPMOIEPIADKLHN>().FKOPNPJMMCOHIHLKFBMBCIENNAGNBAKDNLKB(graph));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void RegisterMultiGraphCommands()
			{
					foreach (JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph in ((IXDAREN.COCPLDGNPFKGPHIDAMHCCCKPHKLJIGJGLDGA)_presenter).Graphs)
					{
							PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(_commandRegistry, CommandName.GraphProperties, _provider.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<GAFHONGCPLNJDBKLFEEGBLAKPGANDOHHAFOO>().FKOPNPJMMCOHIHLKFBMBCIENNAGNBAKDNLKB(graph));
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose()
			{
					Dispose(true);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			~NNHJHCNDCLLFPIOMBECGLNILFDPACCBPPLEK()
			{
					Dispose(false);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected virtual void Dispose(bool disposing)
			{
					// The flag makes repeated calls harmless, and SuppressFinalize runs only on
					// the explicit Dispose path.
					if (!_disposed)
					{
							_disposed = true;
							if (disposing)
							{
									GC.SuppressFinalize(this);
							}
					}
			}
	}
}
