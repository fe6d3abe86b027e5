/*
 * Declares a pressure node that raises value changes and exposes a float getter, an int getter and
 * one setter that takes both values together.
 */
using DRARENEX;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // abstraction for HL8610 'I' Type 'Pressure Nodes'
    public interface FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO : BNFBGPHLJIPGHKKGKBHNJHCKOEEOHGEEFCNF, IValueChangeSource
    {
        float LHEAABALKMBFKCAFOIECGKLIGLICMPINAFEK();
        int FDMCLAJJEIJMEKJOGPILOAGPMHPAJIFMFCIH();
        void JDJIKBEEPDPFGAPINJHHDPHDKLLMCGLFHHPD(float p0, int p1);
    }
}
