namespace OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD
{
    /// <summary>
    /// An open-file dialog a presenter sets up and shows; Reset clears the previous setup.
    /// </summary>
    public interface MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE
    {
        string Filter { get; set; }
        int FilterIndex { get; set; }
        string Title { get; set; }
        bool Multiselect { get; set; }
        string InitialDirectory { get; set; }
        string FileName { get; }
        string[] FileNames { get; }

        void Reset();

        /// <summary>Returns false when the user cancels.</summary>
        bool Show();

        /// <summary>Sets whether several files may be chosen.</summary>
        void ADAJBHCLEHCDEGONHPOACABNIMNKPJDBANIB(bool multiselect);

        /// <summary>The chosen files.</summary>
        string[] BKMGNHBADNPJMCDEKGAEHNEFIPGKGFNEAHIH();
    }
}
