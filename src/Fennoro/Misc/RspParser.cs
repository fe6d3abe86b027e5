/*
 * Derives an atmospheric pressure in psi from report text, taken either directly or from a file
 * next to a given path. Initialize tries the supplied text first and falls back to the sibling
 * file through ReadRspFile; both feed parse. parse walks the lines with a small state machine over
 * a pre section and a post section, takes one pressure reading from each, and detects the probe
 * model from instrument lines. The readings are averaged and a per-model offset is subtracted. The
 * result is stored in AtmosphericPsi and AtmosphericPsiChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text.RegularExpressions;
using System.Linq;
using Fennoro.Apps.DisplayLog.Log;

namespace Fennoro.Misc {
public class RspParser : IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC {
	/// <summary>
	/// None is the state before any section header, Pre is inside the first section, and Post
	/// follows the switch out of it.
	/// </summary>
	private enum PrePostState { None, Pre, Post };

	private static readonly Regex PreRegex = new Regex(EncryptedStrings_Probe.ABC0001, RegexOptions.Compiled | RegexOptions.IgnoreCase); 
	private static readonly Regex PostRegex = new Regex(EncryptedStrings_Probe.ABC0002, RegexOptions.Compiled | RegexOptions.IgnoreCase); 
	/// <summary>
	/// Unlike the other patterns this one is case-sensitive; its group 1 goes to parseFloat.
	/// </summary>
	private static readonly Regex PressureRegex = new Regex(EncryptedStrings_Probe.ABC0003, RegexOptions.Compiled); 
	/// <summary>
	/// It is matched against the upper-cased line, and group 1 holds the model text.
	/// </summary>
	private static readonly Regex MvInstrumentRegex = new Regex(EncryptedStrings_Probe.ABC0005, RegexOptions.Compiled | RegexOptions.IgnoreCase); 

  /// <summary>
  /// A model missing from this table, including Unknown, makes parse return false.
  /// </summary>
  private static readonly IDictionary<ProbeModel, float> OFFSET_PSI = new Dictionary<ProbeModel, float> {
    { ProbeModel.K6050, 5.89f },
    { ProbeModel.K8050, 7.65f },
    { ProbeModel.MH6530, 4.98f },
    { ProbeModel.MH8530, 4.23f },
    { ProbeModel.KS8050, 5.46f },
    { ProbeModel.FFDHPT, 5.46f },
    { ProbeModel.OH6570, 3.19f },
    { ProbeModel.OH6720, 3.19f },
    { ProbeModel.K4520, 2.95f },
    { ProbeModel.MH6534, 3.188f },
    { ProbeModel.SnorkleProbe, 3.0f },
	};

	/// <summary>
	/// This stays NaN until a parse succeeds.
	/// </summary>
	private float _atm;
	public float AtmosphericPsi => _atm;

  public event EventHandler AtmosphericPsiChanged;
  protected virtual void OnAtmosphericPsiChanged() {
    AtmosphericPsiChanged?.Invoke(this, EventArgs.Empty);
  }

	private string _rspText;
	private NumberFormatInfo _nfi;
	public string RspText => _rspText;

	public RspParser() {
		_atm = float.NaN;
	}

	// first tries using rspText, then tries reading a file with the same name as `filePath` but a .rsp extension
	public void Initialize(string filePath, string rspText, NumberFormatInfo numfmt) {
		// _nfi also serves as the initialized flag, so a second call throws.
		if (_nfi != null)
			throw new InvalidOperationException();
		if (numfmt == null)
			throw new ArgumentNullException();
		_nfi = numfmt;
		// The supplied text is kept only if it parses; otherwise the file is tried. An
		// ArgumentException for an unrecognized model escapes to the caller from here.
		if (rspText != null) {
			using (StringReader tr = new StringReader(rspText)) {
				if (parse(tr)) {
					_rspText = rspText;
					return;
				}
			}
		}
		// If no such file exists, nothing is set and AtmosphericPsi stays NaN.
		string rspPath = Path.ChangeExtension(filePath, EncryptedStrings_Common.ABC0071);
		if (File.Exists(rspPath)) {
			ReadRspFile(rspPath);
		}
	}

	/// <summary>
	/// Returns null on success, a fixed message when the content does not parse, or the exception's
	/// message, including one for an unrecognized model.
	/// </summary>
	public string ReadRspFile(string rspPath) {
		try {
			using (StreamReader r = new StreamReader(rspPath)) {
				if (!parse(r))
					return EncryptedStrings_Probe.ABC0006;
				// parse can stop before the end of the stream, so the reader is rewound and its
				// buffer dropped to capture the whole text.
				r.BaseStream.Seek(0, SeekOrigin.Begin);
				r.DiscardBufferedData();
				_rspText = r.ReadToEnd();
			}
		} catch (Exception e) {
			return e.Message;
		}
		return null;
	}

	private bool parse(TextReader s) {
		PrePostState state = PrePostState.None;
		float pre = float.NaN, post = float.NaN;
		string line;
		bool havePre = false, havePost = false;
		bool problem = false;
		bool hasMvInstrument = false;
		ProbeModel? probeModel = null;
		// Scanning stops once both sections are satisfied, so later instrument lines are never
		// seen.
		while ((!havePre || !havePost) && (line = s.ReadLine()) != null) {
			if (Regex.IsMatch(line, EncryptedStrings_Probe.ABC0007)) {
				hasMvInstrument = true;
			}
			Match m = PreRegex.Match(line);
			if (m.Success) {
				// The same pattern both opens the pre section and switches to post. Opening is
				// allowed only from None. Switching is allowed only from Pre after the pre section
				// is satisfied.
				if (m.Groups[1].Value.Equals(EncryptedStrings_Probe.ABC0008, StringComparison.CurrentCultureIgnoreCase)) {
					if (state != PrePostState.None) {
						problem = true;
						break;
					}
					state = PrePostState.Pre;
				} else {
					if (state != PrePostState.Pre || !havePre) {
						problem = true;
						break;
					}
					state = PrePostState.Post;
				}
			} else {
				m = PostRegex.Match(line);
				if (m.Success) {
					// A closing marker sets havePre or havePost without a value, so that reading
					// can stay NaN.
					if (m.Groups[1].Value.Equals(EncryptedStrings_Probe.ABC0009)) {
						if (state != PrePostState.Pre || havePre) {
							problem = true;
							break;
						}
						havePre = true;
					} else {
						if (state != PrePostState.Post || havePost) {
							problem = true;
							break;
						}
						havePost = true;
					}
				} else {
					m = PressureRegex.Match(line);
					if (m.Success) {
						if (!parseFloat(m.Groups[1].Value, out float f)) {
							problem = true;
							break;
						}
						// Pressure lines seen in the None state go to the post branch. Only the
						// first value per section is kept.
						if (PrePostState.Pre == state) {
							if (float.IsNaN(pre)) {
								if (havePre) {
									problem = true;
									break;
								}
								pre = f;
								havePre = true;
							}
						} else {
							if (float.IsNaN(post)) {
								if (havePost) {
									problem = true;
									break;
								}
								post = f;
								havePost = true;
							}
						}
					} else {
						// The first matching branch wins. Most branches also set the shared
						// ProbeSettings.CurrentModel, but the first branch does so only when a
						// further substring is present.
						m = MvInstrumentRegex.Match(line.ToUpper());
						if (m.Success) {
							var mdlStr = m.Groups[1].Value;
							var firstToken = mdlStr.Split(' ')[0];
							if (mdlStr.Contains(EncryptedStrings_Probe.ABC0010)
									|| mdlStr.Contains(EncryptedStrings_Probe.ABC0011)
									|| mdlStr.Contains(EncryptedStrings_Probe.ABC0012)) {
									probeModel = ProbeModel.MH6530;
									if (mdlStr.Contains(EncryptedStrings_Probe.ABC0013)
											|| mdlStr.Contains(EncryptedStrings_Probe.ABC0014)) {
										ProbeSettings.CurrentModel = ProbeModel.MH6530;
									}
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0015)
								|| mdlStr.Contains(EncryptedStrings_Probe.ABC0016)) {
									probeModel =  ProbeModel.SnorkleProbe;
									ProbeSettings.CurrentModel = ProbeModel.SnorkleProbe;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0017)) {
									probeModel = ProbeModel.K8050;
									ProbeSettings.CurrentModel = ProbeModel.K8050;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0018)) {
									probeModel = ProbeModel.K6050;
									ProbeSettings.CurrentModel = ProbeModel.K6050;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0019)) {
									probeModel = ProbeModel.MH8530;
									ProbeSettings.CurrentModel = ProbeModel.MH8530;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0020)) {
									probeModel = ProbeModel.MH6534;
									ProbeSettings.CurrentModel = ProbeModel.MH6534;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0021)) {
									probeModel = ProbeModel.KS8050;
									ProbeSettings.CurrentModel = ProbeModel.KS8050;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0022)) {
									probeModel = ProbeModel.K4520;
									ProbeSettings.CurrentModel = ProbeModel.K4520;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0023)) {
									probeModel = ProbeModel.FFDHPT;
									ProbeSettings.CurrentModel = ProbeModel.FFDHPT;
							} else if (
								mdlStr.Contains(EncryptedStrings_Probe.ABC0024) ||
								mdlStr.Contains(EncryptedStrings_Probe.ABC0025)) {
									probeModel = ProbeModel.OH6570;
									ProbeSettings.CurrentModel = ProbeModel.OH6570;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0026)) {
									probeModel = ProbeModel.OH6720;
									ProbeSettings.CurrentModel = ProbeModel.OH6720;
							} else if (mdlStr.Contains(EncryptedStrings_Probe.ABC0027)) {
									probeModel = ProbeModel.MH6530;
									ProbeSettings.CurrentModel = ProbeModel.MH6530;
							} else {
								throw new ArgumentException(EncryptedStrings_Probe.ABC0028 + firstToken);
							}
						}
					}
				}
			}
		}

		// A problem is tolerated if the check at the top of the loop matched any line, but at
		// least one section must be satisfied.
		if ((problem && !hasMvInstrument) || !(havePre || havePost)) {
			return false;
		}
		// For example, pre 14.7 and post 14.5 give 14.6. If only one is set, that one is used.
		float avg = float.IsNaN(pre)
			? float.IsNaN(post)
				? float.NaN
				: post
			: float.IsNaN(post)
				? pre
				: (pre + post) / 2;
		if (!OFFSET_PSI.TryGetValue(probeModel ?? ProbeModel.Unknown, out float offsetPsi))
			return false;
		// For K6050, (5.89 + 6) / 27.68 ≈ 0.4296, so an average of 14.6 gives about 14.170.
		float offset = (offsetPsi + (float)6) / (float)27.68;
		_atm = float.IsNaN(avg)
			? float.NaN
			: avg - offset;

    // This is raised on every successful parse, even when the value is unchanged or NaN.
    OnAtmosphericPsiChanged();
		return true;
	}

	/// <summary>
	/// The text must split into exactly three tokens, and only the first is parsed with _nfi. For
	/// example, "14.60 a b" yields 14.6, while "14.60 a" fails.
	/// </summary>
	private bool parseFloat(string s, out float f) {
		string[] split = s.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

		f = float.NaN;
		if (split.Length != 3)
			return false;
		if (!float.TryParse(split[0], NumberStyles.Float, _nfi, out f))
			return false;
		return true;
	}
}
}
