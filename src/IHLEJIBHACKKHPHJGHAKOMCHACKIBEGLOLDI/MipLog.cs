/*
 * Ties a Mip-type log to its detector list, value-type title provider and response tests, all of
 * which are passed in rather than created here. InitLog runs the base initialization and then
 * feeds each helper in turn, while the response and title members only forward to those helpers.
 * Title-change events from the provider are raised again through the base class's
 * OnValueTypeTitleChanged.
 */
using System;
using System.Runtime.CompilerServices;
using Fennoro.Log.Data;
using DRARENEX;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	public class MipLog : LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF, GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
	{
		private readonly IDetectorList _detectors;

		private readonly IValueTypeTitleProvider _valueTypeTitles;

		private readonly OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP _responseTests;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MipLog(
			Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory, NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN options,
			IDetectorList detectors, OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP responseTests, IValueTypeTitleProvider valueTypeTitles)
			: base(dataTableFactory, options)
		{
			// Only these three are checked here; the factory and options go straight to the base
			// constructor.
			if (detectors == null || responseTests == null || valueTypeTitles == null)
			{
				throw new ArgumentNullException();
			}
			_responseTests = responseTests;
			_detectors = detectors;
			_valueTypeTitles = valueTypeTitles;
			// The handler is attached in the constructor, so title changes are forwarded from
			// construction onward.
			_valueTypeTitles.ValueTypeTitleChanged += ValueTypeTitlesOnValueTypeTitleChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void InitLog(string datFilename, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI headerAttributes, string firstText, string secondText, string thirdText)
		{
			// Any other log type is refused before the base class sees the file.
			if (headerAttributes.LogType != LogType.Mip)
			{
				throw new ArgumentException(@"HeaderAttributes.LogType");
			}
			base.InitLog(datFilename, headerAttributes, firstText, secondText, thirdText);
			// The order matters: detectors are filled from InfText after the base call, the title
			// provider then receives the filled list, and the response tests receive that list
			// with this log as parent.
			_detectors.PopulateFromInf(InfText);
			_valueTypeTitles.Initialize(_detectors, headerAttributes);
			_responseTests.Initialize(datFilename, _detectors, this);
		}

		public IDetectorList Detectors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _detectors;
			}
		}

		public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PreResponse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The value is read through on each access rather than cached, so it always
				// matches what the response tests currently hold.
				return _responseTests.PreResponse;
			}
		}

		public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PostResponse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _responseTests.PostResponse;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetValueTypeTitle(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			return _valueTypeTitles.GetValueTypeTitle(valueType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ValueTypeTitlesOnValueTypeTitleChanged(object sender, EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK args)
		{
			OnValueTypeTitleChanged(args.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
		}
	}
}
