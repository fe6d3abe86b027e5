/*
 * Turns a sequence of items into one RTF document, hands it to a view and then shows that view.
 * The view comes from the constructor and must not be null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;
namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class ErrorConsolePresenter : AGLJKGPCOFEPJMMPCDBCEIGOJNPPILAABHHE
    {
        private readonly CIEHDOAOENEHJFENJJDOJOMEFJAJMAFHBPLG _view;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorConsolePresenter(CIEHDOAOENEHJFENJJDOJOMEFJAJMAFHBPLG view)
        {
            if (view == null)
            {
                throw new ArgumentNullException();
            }
            _view = view;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes)
        {
            // The text is set before Show because, with ErrorConsoleForm as the view, Show does
            // not return until the dialog closes.
            _view.RtfText = BuildRtf(valueTypes);
            _view.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildRtf(IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes)
        {
            // Each item's RtfReference is appended as-is between the RTF header and the closing
            // brace, so an empty sequence gives a document with no content.
            StringBuilder stringBuilder = new StringBuilder("{\\rtf1\\ansi ");
            foreach (DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType in valueTypes)
            {
                stringBuilder.Append(valueType.RtfReference);
            }
            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }
    }
}
