/*
 * Splits a stream of integer pairs into ThickSegment runs of constant
 * IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI value along CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE. A value
 * change sets a tentative boundary half a step before the point, and a run is closed and yielded
 * only when a later point lies at least MinLayerThickness past that boundary. The last run is
 * closed after the input ends.
 */
using System.Collections.Generic;
namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
	public class HAENHBAONGHHNNCPFLKIJOIPLBPIAEDCDEPH : CCOBKPAPCNJOLDBINDJOLBJBNLNHMEBMGGCD
	{
		private int minLayerThickness;

		public int MinLayerThickness
		{
			get
			{
				return minLayerThickness;
			}
			set
			{
				if (value < 0)
				{
					throw new System.ArgumentOutOfRangeException();
				}
				minLayerThickness = value;
			}
		}

		/// <summary>
		/// Rounds half of a positive odd number up, so 5 gives 3, while negatives keep truncation
		/// toward zero, so -5 gives -2; the pair for one step spans exactly that step.
		/// </summary>
		private int HalfRoundedUp(int a)
		{
			int roundedUp = a / 2;
			if (a >= 0 && (a & 1) != 0)
			{
				roundedUp++;
			}
			return roundedUp;
		}

		/// <summary>
		/// Because this is an iterator, the depthIncrement check runs only when enumeration starts,
		/// not at the call; empty input yields nothing.
		/// </summary>
		public IEnumerable<Model.ThickSegment> CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(IEnumerable<InsituValueTypes.IntPair> pointsIn, int depthIncrement)
		{
			if (depthIncrement <= 0)
			{
				throw new System.ArgumentOutOfRangeException("Must be positive (and non-zero)");
			}
			// This starts equal to layerStartPointScaledZ (0), so leading points whose value is 0
			// are skipped.
			int layerTempPointScaledZ2 = 0;
			int layerEndPointScaledZ = -1;
			int layerStartPointScaledZ = 0;
			int layerStartZ = -1;
			int prevLayerStartPointZ = -1;
			int layerTempPointScaledZ3 = -1;
			int halfStepMax = HalfRoundedUp(depthIncrement);
			int halfStepMin = HalfRoundedUp(-depthIncrement);
			IEnumerator<InsituValueTypes.IntPair> pointEnum = pointsIn.GetEnumerator();
			try
			{
				while (pointEnum.MoveNext())
				{
					InsituValueTypes.IntPair point = pointEnum.Current;
					// This is recorded before any skip, so the final segment is placed after the
					// last point read.
					layerTempPointScaledZ3 = point.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE;
					if (layerTempPointScaledZ2 == layerStartPointScaledZ)
					{
						if (point.IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI == layerStartPointScaledZ)
						{
							continue;
						}
						// The boundary is clamped so it never goes below 0.
						prevLayerStartPointZ = System.Math.Max(0, point.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE + halfStepMin);
						layerTempPointScaledZ2 = point.IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI;
						layerEndPointScaledZ = prevLayerStartPointZ;
					}
					else if (point.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE - layerEndPointScaledZ < minLayerThickness)
					{
						if (point.IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI != layerTempPointScaledZ2)
						{
							layerTempPointScaledZ2 = point.IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI;
							if (layerTempPointScaledZ2 != layerStartPointScaledZ)
							{
								layerEndPointScaledZ = point.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE + halfStepMin;
							}
						}
					}
					else
					{
						if (layerStartZ < 0)
						{
							// No run is open yet, so the first run starts at 0.
							layerEndPointScaledZ = 0;
						}
						else if (layerEndPointScaledZ > prevLayerStartPointZ)
						{
							// Overlapping boundaries meet in the middle, rounded down: prev 10 and
							// end 15 give delta 5 and step 3, which becomes 12 after the odd
							// correction.
							int delta = layerEndPointScaledZ - prevLayerStartPointZ;
							int deltaStepUp = HalfRoundedUp(delta);
							prevLayerStartPointZ += deltaStepUp;
							if ((delta & 1) != 0)
							{
								prevLayerStartPointZ--;
							}
							layerEndPointScaledZ = prevLayerStartPointZ;
						}
						if (layerStartZ >= 0)
						{
							// The previous run is yielded only once the next one is confirmed
							// thick enough.
							yield return new Model.ThickSegment(layerStartZ, prevLayerStartPointZ, layerStartPointScaledZ);
						}
						layerStartZ = layerEndPointScaledZ;
						layerStartPointScaledZ = layerTempPointScaledZ2;
						if (point.IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI != layerTempPointScaledZ2)
						{
							prevLayerStartPointZ = System.Math.Max(0, point.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE + halfStepMin);
							layerTempPointScaledZ2 = point.IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI;
							layerEndPointScaledZ = prevLayerStartPointZ;
						}
					}
				}
			}
			finally
			{
				if (pointEnum != null)
				{
					pointEnum.Dispose();
				}
			}
			// If a run was opened, it ends half a step past the last point; if none was, a single
			// segment is emitted around that point.
			if (layerTempPointScaledZ3 >= 0)
			{
				if (layerStartZ >= 0)
				{
					yield return new Model.ThickSegment(layerStartZ, layerTempPointScaledZ3 + halfStepMax, layerStartPointScaledZ);
				}
				else
				{
					yield return new Model.ThickSegment(System.Math.Max(0, layerTempPointScaledZ3 + halfStepMin), layerTempPointScaledZ3 + halfStepMax, layerTempPointScaledZ2);
				}
			}
		}
	}
}
