/*
 * Loads up to two response documents that go with a log data file and exposes them as PreResponse
 * and PostResponse. A factory supplied by the caller turns a path into a response object, which
 * InitDetectorsAndParent then binds to the detectors and parent log. Initialize may run only once,
 * and each property stays null unless a load succeeds.
 */
using System;
using System.IO;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace Fennoro.Apps.DisplayLog.Log
{
	public class MipLogResponseTests : OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP
	{
		private OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON _preResponse;

        public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PreResponse
		{
			get { return _preResponse; }
			private set { _preResponse = value; }
		}

		private OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON _postResponse;

        public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PostResponse
		{
			get { return _postResponse; }
			private set { _postResponse = value; }
		}

        private readonly Func<string, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON> _responseFactory;

        private bool initialized;

        public MipLogResponseTests(Func<string, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON> responseFactory)
		{
            // The factory is rejected here so that Initialize never calls through a null delegate.
            if (responseFactory == null) throw new ArgumentNullException();
            _responseFactory = responseFactory;
        }

		public void Initialize(string datFilename, IDetectorList detectors, GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD parentLog)
		{
            // The flag is set before any file work, so a call that loads nothing or throws still
            // blocks a second call.
            if (initialized) throw new InvalidOperationException();
            initialized = true;

            // A ".bin" file, in any case and with surrounding spaces ignored, looks for its
            // response in a sibling "Resp" folder; for example, C:\x\a.BIN searches C:\x\Resp.
            if (Path.GetExtension(datFilename).Trim().ToLower() == @".bin")
			{
				string path = Path.Combine(Path.GetDirectoryName(datFilename), @"Resp");
				if (Directory.Exists(path))
				{
					try
					{
						string responseFile = null;
						string[] files = Directory.GetFiles(path);
						foreach (string file in files)
						{
							// This takes the first name ending in .response.xml, in the order
							// GetFiles returns; if nothing matches, the factory is called with
							// null.
							if (file.EndsWith(@".response.xml", StringComparison.InvariantCultureIgnoreCase))
							{
								responseFile = file;
								break;
							}
						}
						PreResponse = _responseFactory.Invoke(responseFile).InitDetectorsAndParent(detectors, parentLog);
					}
					catch (Exception)
					{
					}
				}
			}
			else
			{
				// Other extensions use two separately resolved files: bin.response.xml fills
				// PreResponse and bin.rresponse.xml fills PostResponse, each inside its own try.
				string inPreResponse = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.KALODNIBELLBFLMBEKPDCOCOPEIJILDDKNHF(datFilename, @"bin.response.xml");
				if (File.Exists(inPreResponse))
				{
					try
					{
						PreResponse = _responseFactory.Invoke(inPreResponse).InitDetectorsAndParent(detectors, parentLog);
					}
					catch (Exception)
					{
					}
				}
				inPreResponse = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.KALODNIBELLBFLMBEKPDCOCOPEIJILDDKNHF(datFilename, @"bin.rresponse.xml");
				if (File.Exists(inPreResponse))
				{
					try
					{
						PostResponse = _responseFactory.Invoke(inPreResponse).InitDetectorsAndParent(detectors, parentLog);
					}
					catch (Exception)
					{
					}
				}
			}
		}
	}

}
