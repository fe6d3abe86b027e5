/*
 * Collects four source monitors and an optional update predicate for a binding whose target value
 * is computed from all four. WithFunc packs the function, the predicate and the four sources into
 * one combined source and hands it to a base-class method. The predicate therefore has to be set
 * before WithFunc is called to be included.
 */
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class LEBOBAEDONEBDJIHPMMDOPIOBEOFPCFDNOLG<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> :
        JLJKKJEMINEDCHHAPEFBIBKBCAFNPKEOAJIE<TOwner, TDst>,
        BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst>
    {
        readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> firstSource;
        readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> secondSource;
        readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> thirdSource;
        readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn4> fourthSource;

        /// <summary>
        /// Stays null until WithUpdateCondition runs, and is read only when WithFunc builds the
        /// combined source.
        /// </summary>
        Func<TIn1, TIn2, TIn3, TIn4, bool> updateCondition;

        public LEBOBAEDONEBDJIHPMMDOPIOBEOFPCFDNOLG(
            TOwner owner,
            KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<TDst> target,
            JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO a,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn4> param4) : base(owner, target, a)
        {
            // A single null source fails the whole constructor, and the base constructor has
            // already run by this point.
            if (param1 == null || param2 == null || param3 == null || param4 == null)
            {
                throw new ArgumentNullException();
            }
            firstSource = param1;
            secondSource = param2;
            thirdSource = param3;
            fourthSource = param4;
        }
        public BKJGENCNMCNGBEAAMEBJLPELODAKCBLFHKEF<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> WithUpdateCondition(Func<TIn1, TIn2, TIn3, TIn4, bool> predicate)
        {
            // Later calls replace the predicate but do not change a combined source that WithFunc
            // has already built.
            updateCondition = predicate;
            return this;
        }

        public IPropertyBinding<TOwner, TDst, TDst> WithFunc(Func<TIn1, TIn2, TIn3, TIn4, TDst> func)
        {
            return CDLBPCCOPKJHFCGMIMDIABNGNKMJPAKDJMDF(
                new DMNMCKEPGOLJEOLGAJAPNNNOALKNPFADOMMM<TIn1, TIn2, TIn3, TIn4, TDst>(
                    func,
                    updateCondition,
                    firstSource,
                    secondSource,
                    thirdSource,
                    fourthSource));
        }
    }
}
