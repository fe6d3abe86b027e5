/*
 * Runs as a command that shows a dialog for the active presenter, and the constructor rejects a
 * null dialog. Execute does nothing while CanExecute is false. Otherwise it casts ActivePresenter
 * through object, so a presenter of any other type throws InvalidCastException and a null
 * presenter is passed on as null.
 */
using System;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using IXDAREN;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

namespace EVDENIA
{
    public class FNHFHOOCBPGEMLFBADIIOIEAJEEHCIPOMJMH<T> : KFMKJMHPKJCLPKNEENFIINADJNJGHOEHOAML<T> where T : class
    {
        public override string Caption
        {
            get
            {
                return FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(46798);
            }
        }

        public FNHFHOOCBPGEMLFBADIIOIEAJEEHCIPOMJMH(EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN dialog)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException();
            }

            this.dialog = dialog;
        }

        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }

            this.dialog.Show((FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK)(object)ActivePresenter);
        }

        private readonly EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN dialog;
    }
}
