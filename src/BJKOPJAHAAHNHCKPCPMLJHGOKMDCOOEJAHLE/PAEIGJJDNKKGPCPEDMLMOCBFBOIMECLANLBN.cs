using System;

namespace BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE
{
	/// <summary>
	/// Update latch: INOGNF… runs an action with the latch held, GAMMFK… runs one only when the
	/// latch is free, so changes raised by an update in progress are not fed back.
	/// </summary>
	public interface PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN
	{
		void GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(Action action);

		void INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(Action action);
	}

	/// <summary>
	/// The latch on a nesting counter: held while any latched run is in progress.
	/// </summary>
	public class GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN : TerminalML.Utils.SuspendCounter, PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN
	{
		public void GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(Action action)
		{
			RunIfNotSuspended(action);
		}

		public void INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(Action action)
		{
			RunSuspended(action);
		}

		/// <summary>Runs the action with the latch held (the log viewers' name).</summary>
		public void OnSuspend(Action action)
		{
			RunSuspended(action);
		}

		/// <summary>Runs the action only while the latch is free (the log viewers' name).</summary>
		public void OnSuspendedRunOrLatch(Action action)
		{
			RunIfNotSuspended(action);
		}

		/// <summary>Takes the latch until OnSuspendedReleaseLatch releases it.</summary>
		public void LGHOOMMEOHPHAKLPJAINCGIEEIHCIGNCFGGM()
		{
			Suspend();
		}

		/// <summary>Releases the latch LGHOOMME… took.</summary>
		public void OnSuspendedReleaseLatch()
		{
			Resume();
		}
	}

	public static class JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI
	{
		/// <summary>
		/// Runs the action on the object and returns the object (ObjectExtensions.Apply).
		/// </summary>
		public static T BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<T>(this T obj, Action<T> action) where T : class
		{
			return TerminalML.Utils.ObjectExtensions.Apply(obj, action);
		}
	}
}
