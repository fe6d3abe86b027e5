using System;
using DRARENEX;

namespace ValueTypes
{
    /// <summary>
    /// A value type computed from other value types of the row, with the literature reference
    /// it follows and the acquisition parameters that make its inputs recorded.
    /// </summary>
    public abstract class DerivedValueType : NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF
    {
        protected DerivedValueType(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
            : base(converterFactory)
        {
        }

        /// <summary>The reference the value follows, as RTF text.</summary>
        public abstract string RtfReference { get; }

        public AcquisitionParameters AcquisitionParameters { get; private set; }

        protected void SetAcquisitionParameters(AcquisitionParameters acquisitionParameters)
        {
            if (acquisitionParameters == null)
            {
                throw new ArgumentNullException();
            }
            AcquisitionParameters = acquisitionParameters;
        }
    }
}
