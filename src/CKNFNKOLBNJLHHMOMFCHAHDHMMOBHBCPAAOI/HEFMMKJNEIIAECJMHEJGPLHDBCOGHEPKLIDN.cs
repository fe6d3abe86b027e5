/*
 * A command that applies only to stacked line graphs. It is visible and executable only when the
 * active presenter's Graph is an IStackedLineGraph, and executing it sets the proportion of every
 * entry to float.NaN. Executability also goes through the base check, so the presenter's content
 * must be visible as well.
 */
using System.Runtime.CompilerServices;
using Fennoro.Components.Graphing;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	public class HEFMMKJNEIIAECJMHEJGPLHDBCOGHEPKLIDN<T> : KFMKJMHPKJCLPKNEENFIINADJNJGHOEHOAML<T> where T : class
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public HEFMMKJNEIIAECJMHEJGPLHDBCOGHEPKLIDN()
			{
					HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			}

			public override bool IsVisible
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							// The explicit cast yields null when there is no active presenter, and
							// the command is then hidden.
							return (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter) != null && ((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter)).Graph is IStackedLineGraph;
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool GetCanExecute(T pres)
			{
					IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK presenter = (IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)pres);
					return base.GetCanExecute(pres) && (presenter != null && presenter.Graph is IStackedLineGraph);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Execute()
			{
					if (!CanExecute)
					{
							return;
					}
					IStackedLineGraph graph = ((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)((object)ActivePresenter)).Graph as IStackedLineGraph;
					// Indices run from 0 to Count - 1, so an empty graph leaves nothing to change.
					for (int i = 0; i < graph.Count; i++)
					{
							graph.SetProportion(i, float.NaN);
					}
			}

			public override string Caption
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
							return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(84906);
					}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnActivePresenterChanged()
			{
					// IsVisible depends on the active presenter's graph type, so visibility
					// listeners are notified whenever the presenter changes.
					OnIsVisibleChanged();
					base.OnActivePresenterChanged();
			}
	}
}
