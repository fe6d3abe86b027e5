/*
 * Describes one column value being checked, as a cancelable event argument. The column index,
 * column name and value are set once in the constructor. Cancel comes from CancelEventArgs and
 * starts false. An error text starts empty and can be replaced or read through SetErrorText and
 * GetErrorText.
 */
namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class ColumnValidatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public readonly int ColumnIndex;
        public readonly string ColumnName;
        public readonly object Value;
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
        public ColumnValidatingEventArgs(int columnIndex, string columnName, object value)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.ColumnIndex = columnIndex;
            this.ColumnName = columnName;
            this.Value = value;
            // Starting with an empty string rather than null means GetErrorText returns a non-null
            // string unless a handler later stores null.
            SetErrorText(string.Empty);
        }
    }
}
