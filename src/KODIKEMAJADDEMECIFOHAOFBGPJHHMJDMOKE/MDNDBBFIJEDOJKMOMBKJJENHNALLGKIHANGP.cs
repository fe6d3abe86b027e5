/*
 * Keeps two values in step in both directions. The constructor subscribes to ValueChanged on both
 * the source and the target, then copies the source into the target once. A change on either side
 * passes through _updateLock twice, first GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP with a push method
 * and then INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC with a copy method, before CopyValue writes the
 * other side. Disposal only raises the _disposed flag, and after that both handlers return at
 * once.
 */
using System;
using System.Linq.Expressions;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	public class MDNDBBFIJEDOJKMOMBKJJENHNALLGKIHANGP<T> : IDisposable
	{
		private readonly BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN _updateLock;
		private readonly KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> _source;
		private readonly KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> _target;
		private bool _disposed;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MDNDBBFIJEDOJKMOMBKJJENHNALLGKIHANGP(KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> source, KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> target)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			_updateLock = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
			// Both ends are required, because the handlers and CopyValue read them without
			// checking.
			if (source == null || target == null)
			{
				throw new ArgumentNullException();
			}
			_source = source;
			_source.ValueChanged += OnSourceValueChanged;
			_target = target;
			_target.ValueChanged += OnTargetValueChanged;
			// The first sync runs from source to target only: a source of 5 and a target of 0
			// leave both at 5.
			CopyValue(_source, _target);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSourceValueChanged(object sender, EventArgs e)
		{
			// Dispose does not unsubscribe, so this flag is the only thing that stops later events
			// from copying.
			if (_disposed)
			{
				return;
			}
			_updateLock.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(PushSourceToTarget);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnTargetValueChanged(object sender, EventArgs e)
		{
			if (_disposed)
			{
				return;
			}
			_updateLock.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(PushTargetToSource);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyValue(KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> from, KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> to)
		{
			// A null source value is written as default(T), which is null for reference types and
			// the zero value for value types; any other value is copied as it is.
			if (from.Value == null)
			{
				to.SetValue(default(T));
				return;
			}
			to.SetValue(from.Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			Dispose(true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		~MDNDBBFIJEDOJKMOMBKJJENHNALLGKIHANGP()
		{
			Dispose(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}
			// Setting the flag first makes a repeated Dispose do nothing, and GC.SuppressFinalize
			// keeps the finalizer from running after an explicit Dispose; nothing else is
			// released.
			_disposed = true;
			if (disposing)
			{
				GC.SuppressFinalize(this);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PushSourceToTarget()
		{
			// The copy goes through INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC instead of calling
			// CopyValue directly, and the reverse path in PushTargetToSource has the same shape.
			_updateLock.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(CopySourceToTarget);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopySourceToTarget()
		{
			CopyValue(_source, _target);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PushTargetToSource()
		{
			_updateLock.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(CopyTargetToSource);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyTargetToSource()
		{
			CopyValue(_target, _source);
		}
	}
}
