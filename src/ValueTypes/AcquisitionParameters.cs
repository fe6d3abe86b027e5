using System;
using System.Collections.Generic;
using DRARENEX;

namespace ValueTypes
{
    /// <summary>
    /// What live acquisition must record for the value types in use: a derived value type adds
    /// the value types its values are computed from.
    /// </summary>
    public class AcquisitionParameters
    {
        private readonly List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> requiredValueTypes = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();

        public IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> RequiredValueTypes
        {
            get { return requiredValueTypes; }
        }

        public void AddRequiredValueType(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            if (valueType == null)
            {
                throw new ArgumentNullException();
            }
            if (!requiredValueTypes.Contains(valueType))
            {
                requiredValueTypes.Add(valueType);
            }
        }
    }
}
