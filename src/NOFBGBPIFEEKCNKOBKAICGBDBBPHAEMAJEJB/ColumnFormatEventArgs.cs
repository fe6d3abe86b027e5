/*
 * Carries one value, the type to convert it to, and the index and name of the column it came from,
 * for a handler that converts that value. The value and target type go to the ConvertEventArgs
 * base, where Value stays writable. Index and name are fixed at construction.
 */
using System;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class ColumnFormatEventArgs : System.Windows.Forms.ConvertEventArgs
    {
        public readonly int ColumnIndex;
        public readonly string ColumnName;
        /// <summary>
        /// Starts false in the constructor and changes only through SetHandled, so a handler can
        /// mark the conversion as done and the raiser can read this back with GetHandled.
        /// </summary>
        private bool handled;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool GetHandled()
        {
            return handled;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void SetHandled(bool value)
        {
            handled = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ColumnFormatEventArgs(int columnIndex, string columnName, object value, System.Type desiredType) : base(value, desiredType)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.ColumnIndex = columnIndex;
            this.ColumnName = columnName;
            SetHandled(false);
        }
    }
}
