/*
 * Maintains a value derived from several observed sources. A subclass constructor stores its
 * function, optional condition and sources, then calls Watch, which subscribes to each source and
 * computes once. Every later source change recomputes through TryCompute and then raises
 * ValueChanged. The two- and four-source variants can refuse a computation through their
 * condition; the three-source one always computes.
 */
using System;
using System.ComponentModel;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// A value computed from observed sources: it is computed at once and again whenever a source
	/// changes, unless the update condition (when given) returns false for the source values.
	/// </summary>
	public abstract class ComputedValueBase<TDst> : ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TDst>
	{
		private TDst value;
		private bool hasValue;
		/// <summary>
		/// Null until SynchronizingObject is called; it is passed along with each ValueChanged
		/// raise.
		/// </summary>
		private ISynchronizeInvoke synchronizingObject;

		public event EventHandler ValueChanged;

		protected void Watch(params INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON[] sources)
		{
			foreach (INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON source in sources)
			{
				source.ValueChanged += OnSourceChanged;
			}
			// The first computation raises no ValueChanged, so listeners see only changes that
			// come after construction.
			Update();
		}

		/// <summary>
		/// False when the update condition rejects the current source values.
		/// </summary>
		protected abstract bool TryCompute(out TDst result);

		private void Update()
		{
			TDst result;
			if (TryCompute(out result))
			{
				// A refused computation leaves both value and hasValue as they were. HasValue
				// therefore stays false until the first accepted computation, and afterwards the
				// last accepted value is kept.
				value = result;
				hasValue = true;
			}
		}

		private void OnSourceChanged(object sender, EventArgs e)
		{
			Update();
			// Raised after every source change, whether or not TryCompute accepted it. With
			// condition (a, b) => b != 0 and func a / b, sources 6 and 2 give 3; a change of the
			// second to 0 raises ValueChanged while Value stays 3.
			OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<TDst>.Raise(ValueChanged, this, synchronizingObject);
		}

		public TDst Value
		{
			get { return value; }
		}

		public bool HasValue
		{
			get { return hasValue; }
		}

		public Type ValueType
		{
			get { return typeof(TDst); }
		}

		/// <summary>
		/// The untyped view returns the same field, boxed.
		/// </summary>
		object INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON.Value
		{
			get { return value; }
		}

		public void SynchronizingObject(ISynchronizeInvoke synchronizingObject)
		{
			this.synchronizingObject = synchronizingObject;
		}
	}

	public class DMPKCJJLILJALDCAOPCKFAJHPOCCLHCDEKGG<TIn1, TIn2, TDst> : ComputedValueBase<TDst>
	{
		private readonly Func<TIn1, TIn2, TDst> func;
		private readonly Func<TIn1, TIn2, bool> updateCondition;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2;

		public DMPKCJJLILJALDCAOPCKFAJHPOCCLHCDEKGG(Func<TIn1, TIn2, TDst> func, Func<TIn1, TIn2, bool> updateCondition, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2)
		{
			if (func == null)
			{
				throw new ArgumentNullException("func");
			}
			this.func = func;
			this.updateCondition = updateCondition;
			this.param1 = param1;
			this.param2 = param2;
			// Watch runs only after every field is set, because it calls TryCompute straight away.
			// A null source fails inside Watch when its event is subscribed.
			Watch(param1, param2);
		}

		protected override bool TryCompute(out TDst result)
		{
			result = default(TDst);
			// A null condition accepts every set of values.
			if (updateCondition != null && !updateCondition(param1.Value, param2.Value))
			{
				return false;
			}
			result = func(param1.Value, param2.Value);
			return true;
		}
	}

	public class POJMBHDOFHOEGEKIFCGKICNMKGLFCAHINNPP<TIn1, TIn2, TIn3, TDst> : ComputedValueBase<TDst>
	{
		private readonly Func<TIn1, TIn2, TIn3, TDst> func;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3;

		public POJMBHDOFHOEGEKIFCGKICNMKGLFCAHINNPP(Func<TIn1, TIn2, TIn3, TDst> func, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3)
		{
			if (func == null)
			{
				throw new ArgumentNullException("func");
			}
			this.func = func;
			this.param1 = param1;
			this.param2 = param2;
			this.param3 = param3;
			Watch(param1, param2, param3);
		}

		protected override bool TryCompute(out TDst result)
		{
			// Without a condition this variant accepts every change, so HasValue is true from
			// construction.
			result = func(param1.Value, param2.Value, param3.Value);
			return true;
		}
	}

	public class DMNMCKEPGOLJEOLGAJAPNNNOALKNPFADOMMM<TIn1, TIn2, TIn3, TIn4, TDst> : ComputedValueBase<TDst>
	{
		private readonly Func<TIn1, TIn2, TIn3, TIn4, TDst> func;
		private readonly Func<TIn1, TIn2, TIn3, TIn4, bool> updateCondition;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn4> param4;

		public DMNMCKEPGOLJEOLGAJAPNNNOALKNPFADOMMM(Func<TIn1, TIn2, TIn3, TIn4, TDst> func, Func<TIn1, TIn2, TIn3, TIn4, bool> updateCondition, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn1> param1, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn2> param2, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn3> param3, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TIn4> param4)
		{
			if (func == null)
			{
				throw new ArgumentNullException("func");
			}
			this.func = func;
			this.updateCondition = updateCondition;
			this.param1 = param1;
			this.param2 = param2;
			this.param3 = param3;
			this.param4 = param4;
			Watch(param1, param2, param3, param4);
		}

		protected override bool TryCompute(out TDst result)
		{
			result = default(TDst);
			// Each source's Value is read once for the condition and again for func.
			if (updateCondition != null && !updateCondition(param1.Value, param2.Value, param3.Value, param4.Value))
			{
				return false;
			}
			result = func(param1.Value, param2.Value, param3.Value, param4.Value);
			return true;
		}
	}
}
