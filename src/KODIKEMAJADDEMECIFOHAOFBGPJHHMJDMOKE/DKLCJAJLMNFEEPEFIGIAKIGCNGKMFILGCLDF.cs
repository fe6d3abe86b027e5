using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using Fennoro.DataBinder;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// Start of a list binding: the source list, given directly or through an expression or monitor
	/// that is followed when it changes.
	/// </summary>
	public class DKLCJAJLMNFEEPEFIGIAKIGCNGKMFILGCLDF<TOwner> : IListBindingSource<TOwner>
	{
		private readonly BindingBuilder<TOwner> initParams;

		public DKLCJAJLMNFEEPEFIGIAKIGCNGKMFILGCLDF(BindingBuilder<TOwner> initParams)
		{
			if (initParams == null)
			{
				throw new ArgumentNullException("initParams");
			}
			this.initParams = initParams;
		}

		public IListBindingFrom<TOwner, TSrc> From<TSrc>(Expression<Func<TOwner, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>>> sourceExpr)
		{
			return From(initParams.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(sourceExpr, initParams.Owner));
		}

		public IListBindingFrom<TOwner, TSrc> From<TSrc>(Expression<Func<MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc>>> sourceExpr)
		{
			return Start<TSrc>(x => x.SourceProperty = OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(sourceExpr));
		}

		public IListBindingFrom<TOwner, TSrc> From<TSrc>(MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> sourceList)
		{
			return Start<TSrc>(x => x.SourceCollection = sourceList);
		}

		public IListBindingFrom<TOwner, TSrc> From<TSrc>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IEnumerable<TSrc>> sourceBinding)
		{
			return Start<TSrc>(x => x.SourceProperty = sourceBinding);
		}

		private IListBindingFrom<TOwner, TSrc> Start<TSrc>(Action<BindingInfo<TSrc>> initializer)
		{
			return new ListBindingFrom<TOwner, TSrc>(initParams.Create<ExpressionBindingBuilder<TOwner, BindingInfo<TSrc>>>().WithExpression(initializer));
		}
	}

	/// <summary>
	/// List binding with a known source: a converter for the items, or the target list at once
	/// (the items are then cast).
	/// </summary>
	public class ListBindingFrom<TOwner, TSrc> : IListBindingFrom<TOwner, TSrc>
	{
		private readonly ExpressionBindingBuilder<TOwner, BindingInfo<TSrc>> initParams;

		public ListBindingFrom(ExpressionBindingBuilder<TOwner, BindingInfo<TSrc>> initParams)
		{
			this.initParams = initParams;
		}

		public IListBindingConverted<TOwner, TSrc, TDst> WithConversion<TDst>(Func<TSrc, TDst> converter)
		{
			return new ListBindingConverted<TOwner, TSrc, TDst>(initParams.ConvertExpression(info => new CollectionBindingInfo<TSrc, TDst>(info) { Converter = converter }));
		}

		public IListBindingConverted<TOwner, TSrc, TDst> WithConversion<TDst>(Func<TOwner, TSrc, TDst> converter)
		{
			return WithConversion<TDst>(v => converter(initParams.Owner, v));
		}

		public IListBindingEnd<TOwner, TSrc, TSrc> To(IList<TSrc> targetList)
		{
			return WithConversion<TSrc>((Func<TSrc, TSrc>)null).To(targetList);
		}

		public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<IList>> targetExpr)
		{
			return WithConversion<TSrc>((Func<TSrc, TSrc>)null).To(targetExpr);
		}

		public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<TOwner, IList>> targetExpr)
		{
			return WithConversion<TSrc>((Func<TSrc, TSrc>)null).To(targetExpr);
		}

		public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<IList<TSrc>>> targetExpr)
		{
			return WithConversion<TSrc>((Func<TSrc, TSrc>)null).To(targetExpr);
		}

		public IListBindingEnd<TOwner, TSrc, TSrc> To(Expression<Func<TOwner, IList<TSrc>>> targetExpr)
		{
			return WithConversion<TSrc>((Func<TSrc, TSrc>)null).To(targetExpr);
		}
	}

	/// <summary>
	/// List binding with source and converter: the target list, given directly or through an
	/// expression that is followed when it changes.
	/// </summary>
	public class ListBindingConverted<TOwner, TSrc, TDst> : IListBindingConverted<TOwner, TSrc, TDst>
	{
		private readonly ExpressionBindingBuilder<TOwner, CollectionBindingInfo<TSrc, TDst>> initParams;

		public ListBindingConverted(ExpressionBindingBuilder<TOwner, CollectionBindingInfo<TSrc, TDst>> initParams)
		{
			this.initParams = initParams;
		}

		public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<IList>> targetExpr)
		{
			initParams.ExpressionInfo.TargetProperty = OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(targetExpr);
			return new OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB<TOwner, TSrc, TDst>(initParams);
		}

		public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<TOwner, IList>> targetExpr)
		{
			return To(initParams.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(targetExpr, initParams.Owner));
		}

		public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<IList<TDst>>> targetExpr)
		{
			initParams.ExpressionInfo.TargetProperty = OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(targetExpr);
			return new OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB<TOwner, TSrc, TDst>(initParams);
		}

		public IListBindingEnd<TOwner, TSrc, TDst> To(Expression<Func<TOwner, IList<TDst>>> targetExpr)
		{
			return To(initParams.Context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(targetExpr, initParams.Owner));
		}

		public IListBindingEnd<TOwner, TSrc, TDst> To(IList<TDst> targetList)
		{
			initParams.ExpressionInfo.TargetCollection = targetList;
			return new OLMCMOJEAHGMPJFMNCKBINMAINLCNALODJHB<TOwner, TSrc, TDst>(initParams);
		}
	}
}
