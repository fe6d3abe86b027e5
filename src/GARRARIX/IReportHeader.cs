/*
 * Four settable report header strings, with property-change notification and a Clone that returns
 * the same interface type.
 */
namespace GARRARIX
{
    public interface DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN : System.ComponentModel.INotifyPropertyChanged
    {
        string Company { get; set; }
        string ProjectId { get; set; }
        string Operator { get; set; }
        string Client { get; set; }

        DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN Clone();
    }
}
