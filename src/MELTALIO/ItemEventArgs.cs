/*
 * Carries one item, its position and the collection it belongs to as event data. The values are
 * set once through a constructor and can only be read back through the three getter methods, since
 * the fields are private and have no setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.IO.Compression;
using System.Numerics;
using System.Windows;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace MELTALIO
{
    public class ItemEventArgs : EventArgs
    {
        private object item;

        private int index;

        private IEnumerable items;

        /// <summary>
        /// Chains to the full constructor with a null item, index -1 and a null collection, so a
        /// default instance reports no item and no position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemEventArgs()
            : this(null, -1, null)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemEventArgs(object item, int index, IEnumerable items)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.item = item;
            // Stored as given with no range check, so -1 or any other value reaches GetIndex
            // unchanged.
            this.index = index;
            this.items = items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetItem()
        {
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIndex()
        {
            return index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable GetItems()
        {
            return items;
        }
    }
}
