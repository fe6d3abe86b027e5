/*
 * Exposes a Unity container and a stored factory through one object. Two methods resolve instances
 * from the container, one generic and one for a fixed type, and the third wraps a caller's Action
 * with the factory in a new object. The constructor requires both dependencies.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Unity;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    public class PKEDOMKEECAJLJLIDCCJFPJAJAIMKJAJEADA : HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA
    {
        private readonly IUnityContainer container;

        private readonly KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC threadContextFactory;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PKEDOMKEECAJLJLIDCCJFPJAJAIMKJAJEADA(
            IUnityContainer containerParameter,
            KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC threadContextFactoryParameter)
        {
            // Runs before the null check, so it executes even when construction then fails.
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // A null in either argument throws, so no instance lacks a dependency.
            if (containerParameter == null || threadContextFactoryParameter == null)
            {
                throw new ArgumentNullException();
            }

            container = containerParameter;

            threadContextFactory = threadContextFactoryParameter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<T>()
            where T : class
        {
            // Any failure to resolve comes from the container itself.
            return container.Resolve<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI MMIFLAFGGCCBHKMDOOCINPKCKFEKGEHPKNIG()
        {
            return container.Resolve<EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ CKGLBGNLIJBCDJMMPMMPPEMABOIMMMJOGPAO(
            Action actionParameter)
        {
            // Builds a new wrapper on each call and passes the Action as given.
            return new EMGBHIJAKBPPLMBHNDBAIKKILOEHDIIFHJGK(actionParameter, threadContextFactory);
        }
    }
}
