/*
 * Defines a command that opens a CustomDataEditor for the stored Path and, once it closes,
 * notifies subscribers through a custom event. Execute builds the editor from path and centres it
 * on its parent. The dialog is shown modally only when the editor's FilePath is not empty; in that
 * case editorClosed is raised after it returns. The event's add and remove accessors update the
 * delegate field without locks, using a compare-and-swap loop. The command holds a LogType that
 * starts as Invalid, but IsSupported accepts every type, so CanExecute is always true and the
 * setter never raises OnCanExecuteChanged.
 */
namespace EVDENIA
{
    public class EFOOHPBODBNAHDGOJGPKHPNJLPLMCDHLADPM : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
       private Fennoro.Log.Data.LogType logType;

       private string path;

       /// <summary>
       /// Backing delegate for the event below. It is null until the first handler is added and is
       /// replaced as a whole on each add or remove.
       /// </summary>
       private System.Windows.Forms.FormClosingEventHandler editorClosed;

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public EFOOHPBODBNAHDGOJGPKHPNJLPLMCDHLADPM()
       {
           HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
           this.logType = Fennoro.Log.Data.LogType.Invalid;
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
           // Evaluated before logType changes, so CanExecute reflects the old type. With
           // IsSupported always true, flag is always false.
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
           // The using block disposes the editor whether or not it was shown.
           using (Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataEditor customDataEditor = new Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataEditor(this.path))
           {
               customDataEditor.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
               // If the editor reports an empty FilePath, nothing is shown and no closed
               // notification is sent.
               if (customDataEditor.FilePath != "")
               {
                   customDataEditor.ShowDialog();
                   // This fires after ShowDialog returns, with this command as sender and null
                   // event args, so handlers must not dereference the args.
                   this.OnEditorClosed(this, null);
               }
           }
       }

       public event System.Windows.Forms.FormClosingEventHandler DLJJGOGPGNJFHAANHDDPNNEKMKAAMGKNHBNH
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           add
           {
               // Read a snapshot of the current delegate, combine the new handler into it, and
               // publish the result only if the field still holds that snapshot.
               System.Windows.Forms.FormClosingEventHandler formClosingEventHandler = this.editorClosed;
               System.Windows.Forms.FormClosingEventHandler formClosingEventHandler2;
               do
               {
                   formClosingEventHandler2 = formClosingEventHandler;
                   System.Windows.Forms.FormClosingEventHandler value2 = (System.Windows.Forms.FormClosingEventHandler)System.Delegate.Combine(formClosingEventHandler2, value);
                   // CompareExchange returns what was in the field. If that differs from the
                   // snapshot, another thread changed it in between, and the loop retries with the
                   // newer value so no concurrent add or remove is lost.
                   formClosingEventHandler = System.Threading.Interlocked.CompareExchange<System.Windows.Forms.FormClosingEventHandler>(ref this.editorClosed, value2, formClosingEventHandler2);
               }
               while ((object)formClosingEventHandler != formClosingEventHandler2);
           }
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           remove
           {
               // Same compare-and-swap pattern as add. Delegate.Remove returns the list without
               // the handler, or null once the last handler is gone.
               System.Windows.Forms.FormClosingEventHandler formClosingEventHandler = this.editorClosed;
               System.Windows.Forms.FormClosingEventHandler formClosingEventHandler2;
               do
               {
                   formClosingEventHandler2 = formClosingEventHandler;
                   System.Windows.Forms.FormClosingEventHandler value2 = (System.Windows.Forms.FormClosingEventHandler)System.Delegate.Remove(formClosingEventHandler2, value);
                   formClosingEventHandler = System.Threading.Interlocked.CompareExchange<System.Windows.Forms.FormClosingEventHandler>(ref this.editorClosed, value2, formClosingEventHandler2);
               }
               while ((object)formClosingEventHandler != formClosingEventHandler2);
           }
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnEditorClosed(object sender, System.Windows.Forms.FormClosingEventArgs args)
        {
            // Copying to a local means a handler removed on another thread after the null check
            // cannot turn the invocation into a null call.
            var temp = this.editorClosed;
            if (temp != null)
            {
                temp(sender, args);
            }
        }

       public override bool CanExecute
       {
           [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get
           {
               // Availability follows IsSupported, which accepts every LogType, so the command is
               // always enabled.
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
               return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(47140);
           }
       }
    }
}
