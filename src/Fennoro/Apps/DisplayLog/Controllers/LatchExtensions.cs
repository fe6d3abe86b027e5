using System;
using Latch = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN;

namespace Fennoro.Apps.DisplayLog.Controllers
{
	/// <summary>
	/// The update latch under the names the response-test controller calls.
	/// </summary>
	internal static class LatchExtensions
	{
		/// <summary>Runs the action with the latch held.</summary>
		public static void Execute( this Latch latch, Action action )
		{
			latch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC( action );
		}

		/// <summary>Runs the action only while the latch is free.</summary>
		public static void ExecuteUnlessLatched( this Latch latch, Action action )
		{
			latch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP( action );
		}
	}
}
