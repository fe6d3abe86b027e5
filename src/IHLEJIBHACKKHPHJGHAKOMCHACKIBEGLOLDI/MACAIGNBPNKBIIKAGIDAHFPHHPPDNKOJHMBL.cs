namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The reader of CPT logs of the "Gregg" layouts.
    /// </summary>
    public interface MACAIGNBPNKBIIKAGIDAHFPHHPPDNKOJHMBL : NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN
    {
    }
}
