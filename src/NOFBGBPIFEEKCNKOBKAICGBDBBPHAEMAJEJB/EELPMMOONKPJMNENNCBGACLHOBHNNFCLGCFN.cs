/*
 * Shows an export dialog for one item, preloads it with default and available value types, and
 * passes the user's choice to the exporter. The dependencies are fixed at construction, and Show
 * reads the dialog's filename and selected types only after the dialog returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARENEX;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class EELPMMOONKPJMNENNCBGACLHOBHNNFCLGCFN : PGBJJMDEGOEOKCGPKKOOKEBFFCEFGLOIDAIJ
    {
        readonly DGJCCDLCCFGOGBFCAIGPJONHEMGCMNAACLMO _dialog;
        readonly DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE _document;
        readonly DNDEECDLCBBOAGLKJIDEGPNKBCFGABHAIEJH _exporter;

        public EELPMMOONKPJMNENNCBGACLHOBHNNFCLGCFN(DGJCCDLCCFGOGBFCAIGPJONHEMGCMNAACLMO dialog, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE document, DNDEECDLCBBOAGLKJIDEGPNKBCFGABHAIEJH exporter)
        {
            {
                // Any null dependency is rejected here, so Show needs no null checks; the
                // exception carries no parameter name.
                if (dialog == null || document == null || exporter == null)
                {
                    throw new ArgumentNullException();
                }
                _dialog = dialog;
                _document = document;
                _exporter = exporter;
            }
        }

        public void Show(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG item, IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> defaultTypes)
        {
            {
                // Defaults of this nested type are kept only when their ParentRel is nonzero;
                // defaults of any other type are always kept.
                _dialog.SelectedTypes = from type in defaultTypes where !(type is DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.LHBNBBNHHBDFENMIDHEOLCJBFNDADGBOEFNP) || (type as DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.LHBNBBNHHBDFENMIDHEOLCJBFNDADGBOEFNP).ParentRel != 0 select type;
                _dialog.AvailableTypes = OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.GetYValueTypes(_document, item);
                // A false result from the dialog ends the call with no export.
                if (!_dialog.Show())
                {
                    return;
                }
                // Passes the dialog's current SelectedTypes rather than defaultTypes, with the
                // last argument always true.
                _exporter.IFPKGEOPMEIJBAECHOKKBALHJAFMELKJNPNH(_dialog.Filename, item, _dialog.SelectedTypes, true);
            }
        }
    }
}
