/*
 * Disposable presenter combining several IXDAREN contracts, which receives its owner form through
 * InitParent and offers Autoscale. It exposes separate IMipLogPresenter instances for the pre log
 * and the post log.
 */
using Fennoro.Log.Graph;

namespace GARRARIX
{
    using System;

    public interface IMipResponsePresenter : IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, IXDAREN.COCPLDGNPFKGPHIDAMHCCCKPHKLJIGJGLDGA, IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM, OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO, IDisposable
    {
        void InitParent(BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH owner);

        void Autoscale();

        IMipLogPresenter PreLogPresenter { get; }
        IMipLogPresenter PostLogPresenter { get; }
    }
}
