/*
 * Defines a command that opens an
 * OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GMLIKLFNIEPCECADOPEAHGJOGANDGFFLNLCN dialog modally when
 * executed. It stores a LogType, which starts as Invalid and is changed through the SpecialName
 * setter, and a Path string, which starts empty and has a plain getter and setter. CanExecute
 * routes through IsSupported, which accepts every type. As a result the command is always
 * available, and the setter never raises OnCanExecuteChanged. The caption is fetched by a fixed
 * numeric key.
 */
namespace EVDENIA
{
    public class COAINIIGNICOLOIPKIFBLIAPOJDNMNOGLBND : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
       private Fennoro.Log.Data.LogType logType;

       private string path;

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public COAINIIGNICOLOIPKIFBLIAPOJDNMNOGLBND()
       {
           HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
           this.logType = Fennoro.Log.Data.LogType.Invalid;
           // Path starts as an empty string rather than null, so readers get a non-null value
           // before anything assigns it.
           this.path = "";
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
           // The check must run before the assignment, because CanExecute reads the old logType.
           // Since IsSupported accepts everything, the old and new availability always match and
           // flag is false.
           bool flag = (this.CanExecute ? (!this.IsSupported(value)) : this.IsSupported(value));
           this.logType = value;
           if (flag)
           {
               this.OnCanExecuteChanged();
           }
       }

       public string Path
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get
           {
               return this.path;
           }
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           set
           {
               this.path = value;
           }
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public override void Execute()
       {
           // ShowDialog blocks this call until the user closes the dialog.
           new OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GMLIKLFNIEPCECADOPEAHGJOGANDGFFLNLCN().ShowDialog();
       }

       public override bool CanExecute
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get
           {
               // Going through IsSupported keeps CanExecute and the setter's change test on one
               // rule. Changing IsSupported therefore updates both together.
               return this.IsSupported(this.logType);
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
               return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(47176);
           }
       }
    }
}
