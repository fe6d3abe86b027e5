/*
 * Holds a column value to be converted, together with its target type and the index and name of
 * its column. The value and desired type pass to the ConvertEventArgs base, whose Value a handler
 * can overwrite with the result. Index and name cannot change after construction.
 */
using System;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class ColumnParseEventArgs : System.Windows.Forms.ConvertEventArgs
    {
        public readonly int ColumnIndex;
        public readonly string ColumnName;
        /// <summary>
        /// Set to false when the object is built; a handler signals it has supplied the converted
        /// value by calling SetHandled(true).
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
        public ColumnParseEventArgs(int columnIndex, string columnName, object value, System.Type desiredType) : base(value, desiredType)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.ColumnIndex = columnIndex;
            this.ColumnName = columnName;
            SetHandled(false);
        }
    }
}
