/*
 * Describes one optical image: a rank-3 byte pixel array, an index, a Guid identity and a name. It
 * also has primary and secondary CGLOOEPAMELAEECGJMIMBCEEJCACPHMAFGHJ states, a sequence of
 * OpticalStateSpecific states and an initialized flag. The image is loaded from a file path and
 * can be compared with another image.
 */
using EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP;
using Fennoro.Log.Data.Optical;
using Fennoro.Log.Graph;

namespace EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA
{
    using System;
    using System.Collections.Generic;

    public interface IOpticalImage
    {
        byte[,,] Pixels { get; }

        int Index { get; }

        Guid Id { get; }

        string Name { get; }

        CGLOOEPAMELAEECGJMIMBCEEJCACPHMAFGHJ PrimaryState { get; }

        CGLOOEPAMELAEECGJMIMBCEEJCACPHMAFGHJ SecondaryState { get; }

        bool IsInitialized { get; }

        void Load(string filePath);
        IEnumerable<OpticalStateSpecific> States { get; }

        bool IsSameAs(IOpticalImage other);
    }
}
