/*
 * Describes one row of type T being checked, as a cancelable event argument that carries the row's
 * index and the row value, both fixed at construction. Cancel starts false from CancelEventArgs,
 * and a handler can attach a message through SetErrorText.
 */
namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class RowValidatingEventArgs<T> : System.ComponentModel.CancelEventArgs
    {
        public readonly int RowIndex;
        public readonly T Row;
        /// <summary>
        /// The constructor never assigns this, so GetErrorText returns null until SetErrorText is
        /// called.
        /// </summary>
        private string errorText;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetErrorText()
        {
            return errorText;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void SetErrorText(string value)
        {
            errorText = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RowValidatingEventArgs(int rowIndex, T rowVal)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.RowIndex = rowIndex;
            this.Row = rowVal;
        }
    }
}
