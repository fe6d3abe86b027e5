using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	/// <summary>
	/// Represents a command that autoscales the active graph presenter.
	/// </summary>
	public class CLGFBOGFHPBPPKMNOIKHBCPFNIOPENHDOJFK<T> : NBFIPKBKHLIKHFMMJPNOMCHNJHFIHMEENCOO<T> where T : class
	{
		/// <summary>
		/// Autoscales the active presenter when the command can execute.
		/// </summary>
		public override void Execute()
		{
			// Execute does nothing unless CanExecute holds. The cast goes through object because T
			// is an open class type; if the presenter is not of the cast type, it throws.
			if (CanExecute) {
				((IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)(object)ActivePresenter).Autoscale();
			}
		}

		/// <summary>
		/// Gets the caption of this command.
		/// </summary>
		public override string Caption
		{
			get { return FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x14B68); }
		}
	}
}
