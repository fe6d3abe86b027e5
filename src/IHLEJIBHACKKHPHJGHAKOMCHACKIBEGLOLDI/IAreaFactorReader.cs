/*
 * Declares a contract that adds two read-only float area factors to the members inherited from
 * NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN.
 */
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // for DL7600. imposes read-only properties
    public interface IAreaFactorReader : NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN
    {
        float AreaFactorA
        {
            get;
        }
        float AreaFactorB
        {
            get;
        }
    }
}
