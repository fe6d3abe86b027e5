using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// Watches the value of an expression such as () => a.B.C. Each member of the chain is watched
	/// through its owner's "&lt;Member&gt;Changed" event (on the declaring type, the object or one of
	/// its interfaces), or else through INotifyPropertyChanged; on a change the chain is read and
	/// watched again and ValueChanged is raised. While a link of the chain is null, HasValue is false.
	/// </summary>
	public class OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T> : KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T>
	{
		private readonly Func<object> root;
		private readonly MemberExpression[] chain;
		private readonly Func<object, T> convert;
		private readonly MethodInfo indexer;
		private readonly Func<object>[] indexArgs;
		private readonly List<Action> unsubscribers = new List<Action>();
		private ISynchronizeInvoke synchronizingObject;
		private T value;
		private bool hasValue;

		public event EventHandler ValueChanged;

		public OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP(Expression<Func<T>> expression)
		{
			if (expression == null)
			{
				throw new ArgumentNullException("expression");
			}
			var members = new List<MemberExpression>();
			Expression node = expression.Body;
			// A chain read through a conversion, as in () => (IFoo)a.B, is watched as the chain
			// and its value converted.
			if ((node.NodeType == ExpressionType.Convert || node.NodeType == ExpressionType.ConvertChecked) && ((UnaryExpression)node).Operand is MemberExpression)
			{
				node = ((UnaryExpression)node).Operand;
				ParameterExpression raw = Expression.Parameter(typeof(object));
				convert = Expression.Lambda<Func<object, T>>(Expression.Convert(Expression.Convert(raw, node.Type), typeof(T)), raw).Compile();
			}
			// A chain ending in an indexer, as in () => a.B[key], reads the item and watches the
			// collection's DictionaryChanged event; while the key is missing, HasValue is false.
			if (node is MethodCallExpression && ((MethodCallExpression)node).Method.Name == "get_Item" && ((MethodCallExpression)node).Object != null)
			{
				var call = (MethodCallExpression)node;
				indexer = call.Method;
				indexArgs = call.Arguments.Select(a => Expression.Lambda<Func<object>>(Expression.Convert(a, typeof(object))).Compile()).ToArray();
				node = call.Object;
			}
			while (node is MemberExpression)
			{
				members.Insert(0, (MemberExpression)node);
				node = ((MemberExpression)node).Expression;
			}
			chain = members.ToArray();
			if (node is ConstantExpression)
			{
				object constant = ((ConstantExpression)node).Value;
				root = () => constant;
			}
			else if (node != null)
			{
				root = Expression.Lambda<Func<object>>(Expression.Convert(node, typeof(object))).Compile();
			}
			Update();
		}

		public T Value
		{
			get { return value; }
		}

		public bool HasValue
		{
			get { return hasValue; }
		}

		public Type ValueType
		{
			get { return typeof(T); }
		}

		object INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON.Value
		{
			get { return value; }
		}

		public void SynchronizingObject(ISynchronizeInvoke synchronizingObject)
		{
			this.synchronizingObject = synchronizingObject;
		}

		/// <summary>
		/// Writes the last member of the chain; nothing is written while its owner is null.
		/// </summary>
		public void SetValue(T newValue)
		{
			if (chain.Length == 0)
			{
				throw new InvalidOperationException();
			}
			object owner;
			if (!TryRead(chain.Length - 1, false, out owner))
			{
				return;
			}
			MemberInfo member = chain[chain.Length - 1].Member;
			if (member is PropertyInfo)
			{
				((PropertyInfo)member).SetValue(owner, newValue, null);
			}
			else
			{
				((FieldInfo)member).SetValue(owner, newValue);
			}
			Update();
		}

		/// <summary>
		/// Reads the owner of chain[count] (the whole chain when count is chain.Length), watching
		/// every member passed when watch is set. False when a link on the way is null.
		/// </summary>
		private bool TryRead(int count, bool watch, out object current)
		{
			current = root == null ? null : root();
			for (int i = 0; i < count; i++)
			{
				MemberInfo member = chain[i].Member;
				bool isStatic = chain[i].Expression == null;
				if (current == null && !isStatic)
				{
					return false;
				}
				if (watch)
				{
					Watch(current, member);
				}
				current = member is PropertyInfo ? ((PropertyInfo)member).GetValue(current, null) : ((FieldInfo)member).GetValue(current);
			}
			if (indexer != null && count == chain.Length)
			{
				if (current == null)
				{
					return false;
				}
				if (watch)
				{
					WatchEvent(current, current.GetType().GetEvent("DictionaryChanged"));
				}
				try
				{
					current = indexer.Invoke(current, indexArgs.Select(arg => arg()).ToArray());
				}
				catch (TargetInvocationException e) when (e.InnerException is KeyNotFoundException)
				{
					current = null;
					return false;
				}
			}
			return true;
		}

		private void Update()
		{
			foreach (Action unsubscribe in unsubscribers)
			{
				unsubscribe();
			}
			unsubscribers.Clear();
			object current;
			hasValue = TryRead(chain.Length, true, out current);
			value = !hasValue || current == null ? default(T) : convert != null ? convert(current) : (T)current;
		}

		private void WatchEvent(object owner, EventInfo changedEvent)
		{
			if (changedEvent != null)
			{
				MethodInfo onChanged = typeof(OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>).GetMethod("OnMemberChanged", BindingFlags.NonPublic | BindingFlags.Instance);
				Delegate handler = Delegate.CreateDelegate(changedEvent.EventHandlerType, this, onChanged, false);
				if (handler != null)
				{
					changedEvent.AddEventHandler(owner, handler);
					unsubscribers.Add(() => changedEvent.RemoveEventHandler(owner, handler));
				}
			}
		}

		private void Watch(object owner, MemberInfo member)
		{
			string eventName = member.Name + "Changed";
			BindingFlags flags = BindingFlags.Public | (owner == null ? BindingFlags.Static : BindingFlags.Instance);
			EventInfo changedEvent = member.DeclaringType.GetEvent(eventName, flags)
				?? (owner == null ? null : owner.GetType().GetEvent(eventName, flags))
				?? (owner == null ? null : owner.GetType().GetInterfaces().Select(i => i.GetEvent(eventName)).FirstOrDefault(found => found != null));
			if (changedEvent != null)
			{
				MethodInfo onChanged = typeof(OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>).GetMethod("OnMemberChanged", BindingFlags.NonPublic | BindingFlags.Instance);
				Delegate handler = Delegate.CreateDelegate(changedEvent.EventHandlerType, this, onChanged, false);
				if (handler != null)
				{
					changedEvent.AddEventHandler(owner, handler);
					unsubscribers.Add(() => changedEvent.RemoveEventHandler(owner, handler));
					return;
				}
			}
			var notifier = owner as INotifyPropertyChanged;
			if (notifier != null)
			{
				string name = member.Name;
				PropertyChangedEventHandler handler = (s, e) =>
				{
					if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
					{
						OnMemberChanged(s, e);
					}
				};
				notifier.PropertyChanged += handler;
				unsubscribers.Add(() => notifier.PropertyChanged -= handler);
			}
		}

		private void OnMemberChanged(object sender, EventArgs e)
		{
			Update();
			Raise(ValueChanged, this, synchronizingObject);
		}

		/// <summary>
		/// Raises a change event, on the synchronizing object's thread when it requires that.
		/// </summary>
		internal static void Raise(EventHandler handler, object sender, ISynchronizeInvoke synchronizingObject)
		{
			if (handler == null)
			{
				return;
			}
			if (synchronizingObject != null && synchronizingObject.InvokeRequired)
			{
				synchronizingObject.Invoke(handler, new object[] { sender, EventArgs.Empty });
			}
			else
			{
				handler(sender, EventArgs.Empty);
			}
		}
	}

	public static class OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL
	{
		/// <summary>
		/// Watches the value of the expression.
		/// </summary>
		public static ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<T> ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<T>(Expression<Func<T>> expression)
		{
			return new OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>(expression);
		}

		/// <summary>
		/// Watches the value of the expression and writes its last member.
		/// </summary>
		public static KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> CKKAHPGHIFHJMBHMLDEPOBFHIOPAKADMPLIG<T>(Expression<Func<T>> expression)
		{
			return new OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>(expression);
		}
	}

	public static class DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG
	{
		/// <summary>
		/// The name of the member the expression reads, as in x =&gt; x.Name.
		/// </summary>
		public static string IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<TObj, TProp>(Expression<Func<TObj, TProp>> propExpr)
		{
			Expression body = propExpr.Body;
			if (body is UnaryExpression)
			{
				body = ((UnaryExpression)body).Operand;
			}
			var member = body as MemberExpression;
			if (member == null)
			{
				throw new ArgumentException(null, "propExpr");
			}
			return member.Member.Name;
		}

		public static string IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<TObj, TProp>(TObj obj, Expression<Func<TObj, TProp>> propExpr)
		{
			return IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM(propExpr);
		}
	}
}
