/*
 * Disposable holder of a replaceable pre log and post log, both
 * LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ, plus a read-only EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD
 * multi log.
 */
namespace GARRARIX
{
    using System;
    using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

    public interface NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI : IDisposable
    {
        LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PreLog
        {
            get;
            set;
        }

        LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PostLog
        {
            get;
            set;
        }

        EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD MultiLog { get; }
    }
}
