/*
 * Defines a command that shows the form owned by a required
 * GARRARIX.MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG host. This is the one command here whose
 * availability depends on its stored LogType. IsSupported accepts Mip, MipHpt and Invalid.
 * CanExecute applies that check to the current type, and the SpecialName setter raises
 * OnCanExecuteChanged whenever a new type moves the command between enabled and disabled. The
 * caption is fetched by a fixed numeric key.
 */
namespace EVDENIA
{
    public class LCBGKFHKAJJENFNLBNNCKJJDCOLDGAMMLFFL : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
       private readonly GARRARIX.MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG formHost;

       private Fennoro.Log.Data.LogType logType;

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public LCBGKFHKAJJENFNLBNNCKJJDCOLDGAMMLFFL(GARRARIX.MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG host)
       {
           HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
           this.logType = Fennoro.Log.Data.LogType.Invalid;
           // A null host is rejected at construction, so Execute can dereference formHost without
           // a check.
           if (host == null)
           {
               throw new System.ArgumentNullException();
           }
           this.formHost = host;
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
           // Example: the type is Invalid, so CanExecute is true, and a type outside
           // Mip/MipHpt/Invalid arrives. IsSupported is false, so flag is true and the event
           // fires. Setting MipHpt afterwards flips it back and fires again, while Mip to MipHpt
           // fires nothing.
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
           // Show is modeless, so Execute returns at once while the host's form stays open.
           this.formHost.Form.Show();
       }

       public override bool CanExecute
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get
           {
               return this.IsSupported(this.logType);
           }
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       private bool IsSupported(Fennoro.Log.Data.LogType type)
       {
           switch (type)
           {
           case Fennoro.Log.Data.LogType.Mip:
           case Fennoro.Log.Data.LogType.MipHpt:
               return true;
           }
           // Invalid counts as supported, so a new command is enabled before any type is assigned.
           return type == Fennoro.Log.Data.LogType.Invalid;
       }

       public override string Caption
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get
           {
               return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(46982);
           }
       }
    }
}
