/*
 * Defines a command whose Execute makes one static call on
 * HBCIIGKHBMNNAJJKJEBPOOAHEOMMDOOJLIOB.BCMLAOGHKDPKFPHNDBCAMIJCKJGHFOJIPDMA. CanExecute is fixed
 * at true. The class keeps a LogType, initially Invalid, exposed through a SpecialName getter and
 * setter. Because both CanExecute and IsSupported are always true, the setter's change test never
 * passes and OnCanExecuteChanged is not raised. The caption comes from the shared lookup with a
 * fixed numeric key.
 */
namespace EVDENIA
{
    public class KDLLFFEEILLBLLINFBHOPEPCLMKBCJLLOFAO : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
       private Fennoro.Log.Data.LogType logType;

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public KDLLFFEEILLBLLINFBHOPEPCLMKBCJLLOFAO()
       {
           HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
           // Starting value until the setter assigns a real type.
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
           // True only if availability would flip between the old state and the new value. With
           // both sides always true, it never does.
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
           // Execute ignores the stored logType; the call takes no arguments.
           HBCIIGKHBMNNAJJKJEBPOOAHEOMMDOOJLIOB.BCMLAOGHKDPKFPHNDBCAMIJCKJGHFOJIPDMA.JHDFNCCDEJLCBLDAFIEGAACANCCJMGDFBGIK();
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
               // Key specific to this command; the same lookup serves the other command classes.
               return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(47112);
           }
       }
    }
}
