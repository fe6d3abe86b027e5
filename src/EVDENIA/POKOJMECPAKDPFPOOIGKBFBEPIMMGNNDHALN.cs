/*
 * Defines a command that, when executed, creates a
 * FGEDAIFAIGDDMODKGPJOFJEIMLPMCGMDDICM.JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD dialog, shows it
 * modally and disposes it once it closes. The class also keeps a LogType, starting at Invalid and
 * changed through the SpecialName setter. CanExecute and IsSupported both always return true, so
 * the setter's change test never passes and no availability notification is raised. The caption
 * comes from the shared lookup with a fixed numeric key.
 */
namespace EVDENIA
{
    public class POKOJMECPAKDPFPOOIGKBFBEPIMMGNNDHALN : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
       private Fennoro.Log.Data.LogType logType;

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public POKOJMECPAKDPFPOOIGKBFBEPIMMGNNDHALN()
       {
           HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
           // Holds Invalid until a type is assigned.
           this.logType = Fennoro.Log.Data.LogType.Invalid;
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       [System.Runtime.CompilerServices.SpecialName]
       public Fennoro.Log.Data.LogType GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG()
       {
           return this.logType;
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       [System.Runtime.CompilerServices.SpecialName]
       public void FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(Fennoro.Log.Data.LogType value)
       {
           // Availability is compared before and after the change. Here it is always true on both
           // sides, so flag is false.
           bool flag = (this.CanExecute ? (!this.IsSupported(value)) : this.IsSupported(value));
           this.logType = value;
           if (flag)
           {
               this.OnCanExecuteChanged();
           }
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public override void Execute()
       {
           // A new dialog is created on each execution, and the using block disposes it after
           // ShowDialog returns, including when it throws.
           using (global::FGEDAIFAIGDDMODKGPJOFJEIMLPMCGMDDICM.JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD dialog = new global::FGEDAIFAIGDDMODKGPJOFJEIMLPMCGMDDICM.JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD())
           {
               dialog.ShowDialog();
           }
       }

       public override bool CanExecute
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get
           {
               return true;
           }
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       private bool IsSupported(Fennoro.Log.Data.LogType type)
       {
           return true;
       }

       public override string Caption
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get
           {
               return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(47070);
           }
       }
    }
}
