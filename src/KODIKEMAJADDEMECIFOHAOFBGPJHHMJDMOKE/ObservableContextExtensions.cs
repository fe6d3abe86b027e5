/*
 * Extension methods that start fluent binding chains on a KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC
 * context. They create binding variables, fetch property, two-way, list, event and dictionary
 * binding expressions for an owner, and wire some common chains from end to end. Most are one-line
 * calls to a context method. The composite ones chain To, From, WithConversion or ToOwner on those
 * expressions and return the owner, a new collection or the binding object.
 */
namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Generic;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;

public static class KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC
{
    /// <summary>
    /// The variable is created through the context, and its Value is set to initValue before it is
    /// returned.
    /// </summary>
    public static COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<T> APFNLLJNKJLIOEHPLLIIAHAJJNLHDMFICKIN<T>(this KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context, T initValue)
    {
        var result = context.CreateBindingVariable<T>();
        result.Value = initValue;
        return result;
    }

    public static DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<T>, T>
        AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<T>(this KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
    {
        // The new variable is both the binding owner and the target passed to To<T>.
        var observable = context.CreateBindingVariable<T>();
        return observable.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB(context).To<T>(observable);
    }

    public static KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<TOwner> APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<TOwner>(
        this TOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
        => context.GetPropertyBindingExpression(owner);

    public static DPJKOBFFJOGJKFNKCNFBLCCCFNONLGHNAJAJ<TOwner, TDst> BindTo<TOwner, TDst>(
        this TOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context,
        Expression<Func<TOwner, TDst>> targetExpr)
        => owner.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB(context)
            .To(targetExpr);

    /// <summary>
    /// Builds the owner's property expression, sets the owner-side lambda as the target and the
    /// parameterless one as the source, passes the chain to
    /// ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF with TProp as both
    /// value type arguments, and returns that call's result.
    /// </summary>
    public static TOwner BindPropertyFrom<TOwner, TProp>(
        this TOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context,
        Expression<Func<TOwner, TProp>> targetExpr,
        Expression<Func<TProp>> sourceExpr)
        => ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TOwner, TProp, TProp>(
            owner.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB(context)
                .To(targetExpr)
                .From(sourceExpr));

    /// <summary>
    /// The chain matches BindPropertyFrom: sourceExpr, the owner-side lambda, goes to To, and
    /// targetExpr, the parameterless one, goes to From.
    /// </summary>
    public static TOwner BindPropertyTo<TOwner, TProp>(
        this TOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context,
        Expression<Func<TOwner, TProp>> sourceExpr,
        Expression<Func<TProp>> targetExpr)
        => ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TOwner, TProp, TProp>(
            owner.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB(context)
                .To(targetExpr)
                .From(sourceExpr));

    public static IListBindingSource<TOwner> FHANAPOOPCDCMPJJGCNDPBOELHDEKENEFNDN<TOwner>(
        this TOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
        => context.GetListBindingExpression(owner);

    /// <summary>
    /// The owner is cast through object to MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP&lt;TSrc&gt;, so an
    /// owner of another type throws InvalidCastException; the owner is then both the list binding's
    /// owner and its source.
    /// </summary>
    public static IListBindingFrom<TOwner, TSrc> BindListFromSelf<TOwner, TSrc>(
        this TOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
        where TOwner : class
            => owner.FHANAPOOPCDCMPJJGCNDPBOELHDEKENEFNDN(context)
                .From<TSrc>((MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>)(object)owner);

    public static IPropertyBindingSource<TOwner> DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<TOwner>(
        this TOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
        => context.GetTwoWayBindingExpression(owner);

    public static MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TDst> Transform<TSrc, TDst>(
        this MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> list,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context,
        Func<TSrc, TDst> transform)
    {
        // The output list starts empty and is bound, as owner and target, to the source list
        // through transform; Add() ends the chain, and outList is returned for callers to read.
        MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TDst> outList = new ObservableItemCollection<TDst>();

        outList.FHANAPOOPCDCMPJJGCNDPBOELHDEKENEFNDN(context)
            .From(() => list)
            .WithConversion(transform)
            .To(() => outList).Add();

        return outList;
    }

    /// <summary>
    /// Passes null as the third argument of CreateSimpleListBinding.
    /// </summary>
    public static IDisposable CreateListBinding<TSrc, TDst>(this
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context,
        MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> sourceList,
        IList<TDst> targetList)
            => context.CreateSimpleListBinding(sourceList, targetList, null);

    public static IEventBindingSource<TBindingOwner> DLOMAFJBLOKACKKELFFCCGPKHLDEBIBGIKIN<TBindingOwner>(
        this TBindingOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
            => context.GetEventBindingExpression(owner);

    public static IEventBindingOwner<TBindingOwner, TBindingOwner> BindEventToSelf<TBindingOwner>(this
        TBindingOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
            where TBindingOwner : class
    {
        var expr = context.GetEventBindingExpression(owner);
        // Builds the identity lambda x => x over TBindingOwner, which makes the owner itself the
        // event binding's owner; the parameter name comes from the lookup call.
        var param = Expression.Parameter(typeof(TBindingOwner), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(67422));

        return expr.ToOwner<TBindingOwner>(Expression.Lambda<Func<TBindingOwner, TBindingOwner>>(param, param));
    }

    public static IDictionaryBindingSource<TBindingOwner> IDEFIKNJGPKIMLOEONIDHJIOBOGHKNEAFPPC<TBindingOwner>(
        this TBindingOwner owner,
        KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context)
            => context.GetDictionaryItemsEventBindingExpression(owner);
}

}
