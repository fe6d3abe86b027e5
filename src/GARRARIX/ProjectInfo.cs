/*
 * Holds four text values (company, project id, operator and client) and announces each real change
 * through PropertyChanged. Every setter stores the new value only when it differs, then builds an
 * expression tree that reads the same property through a getter of
 * DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN and hands it to OnPropertyChanged. OnPropertyChanged passes
 * that expression to IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM and raises the event with the result as
 * the property name. Subscriptions share one delegate field, updated with a lock-free
 * compare-and-swap loop. Clone copies the four values into a fresh instance.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;

namespace GARRARIX
{
	public class ProjectInfo : DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN
	{
		private string company;
		private string projectId;
		private string operatorName;
		private string client;
		/// <summary>
		/// Backing delegate for PropertyChanged, holding every subscriber; null until the first
		/// handler is added.
		/// </summary>
		private PropertyChangedEventHandler propertyChangedHandler;

		public string Company
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.company;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// String == compares contents, so assigning equal text, or null over null, stores
				// nothing and raises no event.
				bool flag = (value == this.company);
				if (!flag)
				{
					this.company = value;
					// The parameter's name comes from HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12662);
					// each setter passes its own number.
					var parameterExpression = Expression.Parameter(typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12662));
					// Builds the lambda p => p.Company by looking up get_Company on
					// DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN, so the event names the property that
					// actually changed.
					this.OnPropertyChanged<string>(Expression.Lambda<Func<DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN, string>>(Expression.Property(parameterExpression, typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN).GetMethod("get_Company", new Type[0])), new ParameterExpression[]
					{
						parameterExpression
					}));
				}
			}
		}

		public string ProjectId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.projectId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				bool flag = (value == this.projectId);
				if (!flag)
				{
					// Same pattern as Company, with get_ProjectId as the property in the
					// expression.
					this.projectId = value;
					var parameterExpression = Expression.Parameter(typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12668));
					this.OnPropertyChanged<string>(Expression.Lambda<Func<DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN, string>>(Expression.Property(parameterExpression, typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN).GetMethod("get_ProjectId", new Type[0])), new ParameterExpression[]
					{
						parameterExpression
					}));
				}
			}
		}

		public string Operator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.operatorName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				bool flag = (value == this.operatorName);
				if (!flag)
				{
					// Same pattern as Company, with get_Operator as the property in the
					// expression.
					this.operatorName = value;
					var parameterExpression = Expression.Parameter(typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12674));
					this.OnPropertyChanged<string>(Expression.Lambda<Func<DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN, string>>(Expression.Property(parameterExpression, typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN).GetMethod("get_Operator", new Type[0])), new ParameterExpression[]
					{
						parameterExpression
					}));
				}
			}
		}

		public string Client
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.client;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				bool flag = (value == this.client);
				if (!flag)
				{
					// Same pattern as Company, with get_Client as the property in the expression.
					this.client = value;
					var parameterExpression = Expression.Parameter(typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12680));
					this.OnPropertyChanged<string>(Expression.Lambda<Func<DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN, string>>(Expression.Property(parameterExpression, typeof(DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN).GetMethod("get_Client", new Type[0])), new ParameterExpression[]
					{
						parameterExpression
					}));
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Takes a snapshot, builds a combined delegate, and swaps it in only if the field
				// still holds the snapshot; otherwise it retries with the value another thread
				// stored, so concurrent subscriptions are not lost.
				PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					var propertyChangedEventHandler3 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, propertyChangedEventHandler3, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					// Removing a handler that was never added leaves the list unchanged; removing
					// the last one makes the field null again.
					var propertyChangedEventHandler3 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, propertyChangedEventHandler3, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPropertyChanged<TProp>(Expression<Func<DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN, TProp>> propExpr)
		{
			// Without subscribers, no event args are built and the expression is never passed on.
			bool flag = this.propertyChangedHandler != null;
			if (flag)
			{
				// The sender is this instance.
				this.propertyChangedHandler(this, new PropertyChangedEventArgs(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN, TProp>(propExpr)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN Clone()
		{
			// The copy starts with no subscribers, so its setters raise nothing, and the
			// original's handlers are not carried over.
			return new ProjectInfo
			{
				Company = this.Company,
				ProjectId = this.ProjectId,
				Operator = this.Operator,
				Client = this.Client
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProjectInfo()
		{
			// Apart from this call, the constructor leaves all four values null.
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
		}
	}
}
