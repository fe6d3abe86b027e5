/*
 * Loads and exposes an optical imaging log: it checks the log type, reads a lighting mode from the
 * text that the base class loads, and opens the archive to load two calibration slots and the
 * image list. The constructor takes the depth column's converter from the table definition and
 * registers it with the registry, and Dispose hands it back. InitLog must run before Filter,
 * ThresholdCutoffPoint or the fluorescence titles are used, because only InitLog fills the two
 * calibration slots. The image and still lists come from the same archive pass, and the still list
 * is a filtered view over the image array. Thread-safe event accessors let UI code subscribe to
 * key and selection notifications, and the public trigger methods raise them.
 */
using System.Linq;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
  /// <summary>
  /// Represents an optical imaging log.
  /// </summary>
  public class CIBCDEKGHKHKLIEJKHOBHJOIPEDAKPNAANBK : LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, CHAGFBOCNKAGOANNDFJCPKBKNJHEGHJPCAJF, ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.IFGPMMLCNLDKKOLNLEPNHOKDBMGAKJHILPDO, System.IDisposable, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
  {
    /// <summary>
    /// The valid log types for this class.
    /// </summary>
    protected static System.Collections.Generic.IList<Fennoro.Log.Data.LogType> MKNAIDLBLBPOFIMKAHDKGNPKLPEGEEABDHFL;

    /// <summary>
    /// The unit converter used for native values.
    /// </summary>
    private DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter;

    /// <summary>
    /// The table definition of the log.
    /// </summary>
    private DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB tableDefinition;

    /// <summary>
    /// The registry the unit converter is registered with.
    /// </summary>
    private DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE converterRegistry;

    /// <summary>
    /// The calibration data of the two channels.
    /// </summary>
    protected EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.OIENMBLBGPODKGIBKHPDBAMICILFDMDIINDH[] APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK;

    /// <summary>
    /// Backing field for the ImageArray property.
    /// </summary>
    protected System.Collections.Generic.IEnumerable<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> OMMFBPLMKPCFBDHBLPKGIPMIFMGALIDGJMPD;

    /// <summary>
    /// Backing field for the StillArray property.
    /// </summary>
    protected System.Collections.Generic.IEnumerable<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> CLKEBHFAJLMKKGFIBCJMJHJNFOAGCKBFEGON;

    /// <summary>
    /// Backing field for the LogLightingMode property.
    /// </summary>
    private Fennoro.Log.Data.Optical.OpticalStateSpecific logLightingMode;

    /// <summary>
    /// Backing field for the OnArrowKeyPressed event.
    /// </summary>
    private System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> arrowKeyPressed;

    /// <summary>
    /// Backing field for the OnArrowKeyReleased event.
    /// </summary>
    private System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> arrowKeyReleased;

    /// <summary>
    /// Backing field for the OnImageSelectedAtDepth event.
    /// </summary>
    private System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> imageSelectedAtDepth;

    /// <summary>
    /// Backing field for the OnImageSelectedByName event.
    /// </summary>
    private System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> imageSelectedByName;

    /// <summary>
    /// Backing field for the OnImageAdded event.
    /// </summary>
    private System.EventHandler imageAdded;

    /// <summary>
    /// Initializes a new instance of the log.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public CIBCDEKGHKHKLIEJKHOBHJOIPEDAKPNAANBK (System.Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory, NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN settings, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB definition, DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE registry) : base(dataTableFactory, settings)
    {
      // The static constructor makes this same call before it builds the log-type list.
      HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE ();
      // There are exactly two slots: index 0 backs Filter, ThresholdCutoffPoint and the
      // Fluorescence title, and index 1 backs the Fluorescence2 title. Both stay null until
      // InitLog assigns them.
      APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK = new EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.OIENMBLBGPODKGIBKHPDBAMICILFDMDIINDH[2];
      tableDefinition = definition;
      // The converter is the one attached to the Depth column of the definition.
      // GetValueFromNative and GetNativeFromValue both use it, so depth display and depth
      // selection share one unit setting.
      converter = tableDefinition.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG ()[Fennoro.Log.Data.ColumnType.Depth].GetConverter ();
      converterRegistry = registry;
      // Dispose passes this same converter to the registry's PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK
      // method, so each constructed instance should be disposed to balance this call.
      converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP (converter);
    }

    /// <summary>
    /// Raises the OnArrowKeyPressed event.
    /// </summary>
    /// <param name="key">
    /// The arrow key.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void TriggerArrowPressed (System.Windows.Forms.Keys key)
    {
      // The null-conditional invoke reads the field once. A handler removed on another thread
      // between the check and the call cannot cause a null call, and with no subscribers nothing
      // happens.
      arrowKeyPressed?.Invoke (this, new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM (key));
    }

    /// <summary>
    /// Raises the OnArrowKeyReleased event.
    /// </summary>
    /// <param name="key">
    /// The arrow key.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void TriggerArrowReleased (System.Windows.Forms.Keys key)
    {
      // Works the same way as TriggerArrowPressed, but raises the release event. Both events carry
      // the key wrapped in the same argument type.
      arrowKeyReleased?.Invoke (this, new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM (key));
    }

    /// <summary>
    /// Raises the OnImageSelectedByName event.
    /// </summary>
    /// <param name="name">
    /// The name of the image that has been selected.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SelectImageByName (string name)
    {
      // The name is passed through unchanged and is not checked against the loaded images here.
      imageSelectedByName?.Invoke (this, new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF (name));
    }

    /// <summary>
    /// Raises the OnImageSelectedAtDepth event.
    /// </summary>
    /// <param name="depth">
    /// The depth of the image that will be selected.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SelectImageByDepth (float depth)
    {
      // The displayed depth is converted to native units before it is passed on.
      imageSelectedAtDepth?.Invoke (this, new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK ((float)GetNativeFromValue (depth)));
    }

    /// <summary>
    /// Gets the list of 'still' images.
    /// </summary>
    public System.Collections.Generic.IEnumerable<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> StillArray
    {
      // Returns the filtered query built at the end of InitLog, not a copy. It is null before
      // InitLog and after Dispose.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return CLKEBHFAJLMKKGFIBCJMJHJNFOAGCKBFEGON;
      }
    }

    /// <summary>
    /// Gets the list of images in the log.
    /// </summary>
    public System.Collections.Generic.IEnumerable<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> ImageArray
    {
      // Returns the array built in InitLog. It is null before InitLog runs and null again after
      // Dispose.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return OMMFBPLMKPCFBDHBLPKGIPMIFMGALIDGJMPD;
      }
    }

    /// <summary>
    /// Gets the path to the image file.
    /// </summary>
    public string ImagePath
    {
      // Returns the inherited FilePath value; no separate image path is stored.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return FilePath;
      }
    }

    /// <summary>
    /// Gets the color correction filter.
    /// </summary>
    public byte[,,] Filter
    {
      // Reads only calibration slot 0. Slot 1 never affects the filter.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[0].KGCNKDCLJJAAPOOHECCEAGKAMODMKPCDLMAI ();
      }
    }

    /// <summary>
    /// Gets the threshold cutoff used to crop images.
    /// </summary>
    public int ThresholdCutoffPoint
    {
      // Like Filter, this comes only from calibration slot 0.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[0].IDNOOHAOJCHFIGKJABOPPGMJBMNGLBDOJAAM ();
      }
    }

    /// <summary>
    /// Gets a summary of the lighting conditions the log took place in.
    /// </summary>
    public Fennoro.Log.Data.Optical.OpticalStateSpecific LogLightingMode
    {
      // InitLog sets this only when the base class loaded non-null InfText. Otherwise it keeps its
      // default value.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return logLightingMode;
      }

      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected set
      {
        logLightingMode = value;
      }
    }

    /// <summary>
    /// Event raised when any arrow key is pressed.
    /// </summary>
    public event System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> OnArrowKeyPressed
    {
      // Lock-free subscribe: the loop builds a new combined delegate from a snapshot and publishes
      // it with CompareExchange only if the field still holds that snapshot. If another thread
      // changed the field meanwhile, CompareExchange returns the newer value, the loop retries on
      // it, and no concurrent subscription is lost.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      add
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> current = arrowKeyPressed;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM>) (System.Delegate)System.Delegate.Combine (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref arrowKeyPressed, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }

      // Same compare-and-swap retry loop as add, using Delegate.Remove. Removing a handler that is
      // not subscribed leaves the list unchanged, and the loop then exits on the first pass.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      remove
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> current = arrowKeyPressed;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM>) (System.Delegate)System.Delegate.Remove (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref arrowKeyPressed, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }
    }

    /// <summary>
    /// Event raised when a pressed arrow key is released.
    /// </summary>
    public event System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> OnArrowKeyReleased
    {
      // Same retry loop as OnArrowKeyPressed.add, applied to the release field.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      add
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> current = arrowKeyReleased;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM>) (System.Delegate)System.Delegate.Combine (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref arrowKeyReleased, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }

      // Same retry loop as the other remove accessors, so a concurrent add is not overwritten.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      remove
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> current = arrowKeyReleased;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM>) (System.Delegate)System.Delegate.Remove (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref arrowKeyReleased, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }
    }

    /// <summary>
    /// Event raised when an image is selected by depth.
    /// </summary>
    public event System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> OnImageSelectedAtDepth
    {
      // Same compare-and-swap subscription pattern. Handlers of this event receive depths that
      // SelectImageByDepth has already converted to native units.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      add
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> current = imageSelectedAtDepth;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK>) (System.Delegate)System.Delegate.Combine (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref imageSelectedAtDepth, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }

      // Same compare-and-swap removal pattern as the other events.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      remove
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> current = imageSelectedAtDepth;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK>) (System.Delegate)System.Delegate.Remove (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref imageSelectedAtDepth, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }
    }

    /// <summary>
    /// Event raised when an image is selected by name.
    /// </summary>
    public event System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> OnImageSelectedByName
    {
      // Same compare-and-swap subscription pattern, for name-based selection.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      add
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> current = imageSelectedByName;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF>) (System.Delegate)System.Delegate.Combine (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref imageSelectedByName, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }

      // Same compare-and-swap removal pattern.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      remove
      {
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> current = imageSelectedByName;
        System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> original;
        do
        {
          original = current;
          System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> combined = (System.EventHandler<ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF>) (System.Delegate)System.Delegate.Remove (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref imageSelectedByName, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }
    }

    /// <summary>
    /// Event raised when a new image is added to the log.
    /// </summary>
    public event System.EventHandler OnImageAdded
    {
      // Same compare-and-swap subscription pattern, using the plain EventHandler type.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      add
      {
        System.EventHandler current = imageAdded;
        System.EventHandler original;
        do
        {
          original = current;
          System.EventHandler combined = (System.EventHandler) (System.Delegate)System.Delegate.Combine (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref imageAdded, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }

      // Same compare-and-swap removal pattern.
      [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      remove
      {
        System.EventHandler current = imageAdded;
        System.EventHandler original;
        do
        {
          original = current;
          System.EventHandler combined = (System.EventHandler) (System.Delegate)System.Delegate.Remove (original, value);
          current = System.Threading.Interlocked.CompareExchange (ref imageAdded, combined, original);
        } while (!object.ReferenceEquals (current, original));
      }
    }

    /// <summary>
    /// Gets a measurement object for a native unit value.
    /// </summary>
    /// <param name="nativeValue">
    /// The native unit value.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF GetValueFromNative (double nativeValue)
    {
      // The number and the unit symbol are both read from the converter at call time. Each image
      // built by CreateImage holds this method as a delegate, so a later unit change is reflected
      // the next time that delegate is called.
      return new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF (converter.ConvertFromNative (nativeValue), converter.CurrentUnit.Symbol);
    }

    /// <summary>
    /// Converts a displayed unit value to its native value representation.
    /// </summary>
    /// <param name="value">
    /// The displayed user value.
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private double GetNativeFromValue (float value)
    {
      // This is the inverse direction of GetValueFromNative and uses the same depth converter.
      // SelectImageByDepth casts its double result back to float for the event argument.
      return converter.ConvertToNative (value);
    }

    /// <summary>
    /// Gets a name for a data value type. If no names are available for the given column's type, then null is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string GetValueTypeTitle (DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
    {
      // Value types of this kind skip the column checks and return their own Name.
      if (valueType is DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM)
      {
        return valueType.Name;
      }

      // The as-cast yields null for value types that are not this column type, and those fall
      // through to the base implementation.
      DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ column = valueType as DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
      if ((column != null) && (column.ColumnType == Fennoro.Log.Data.ColumnType.Fluorescence))
      {
        // The title is made from the channel name in slot 0: its first five characters followed by
        // its last two, between two fixed strings. For example, "ABCDEFGH" contributes "ABCDE" +
        // "GH" = "ABCDEGH". The name must have at least five characters, because Substring throws
        // an ArgumentOutOfRangeException for shorter names.
        string firstName = APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[0].EBCEGJOOJGGJIJNBCFKIEKMDKMIFHGNDCOOC ();
        return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (53504) + firstName.Substring (0, 5) + firstName.Substring (firstName.Length - 2, 2) + EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (53522);
      }
      if ((column != null) && (column.ColumnType == Fennoro.Log.Data.ColumnType.Fluorescence2))
      {
        // Same construction as the Fluorescence case, but using the name from calibration slot 1
        // and its own pair of fixed strings.
        string secondName = APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[1].EBCEGJOOJGGJIJNBCFKIEKMDKMIFHGNDCOOC ();
        return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (53528) + secondName.Substring (0, 5) + secondName.Substring (secondName.Length - 2, 2) + EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (53546);
      }

      // Any other column type, or a value type that is not a column, gets the base class's title.
      return base.GetValueTypeTitle (valueType);
    }

    /// <summary>
    /// Initializes the log.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void InitLog (string filePath, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logInfo, string infFilePath, string dataFilePath, string archivePath)
    {
      // The type is checked against the static read-only list before base.InitLog runs, so a
      // rejected log throws an ArgumentException without any base state being loaded.
      if (!MKNAIDLBLBPOFIMKAHDKGNPKLPEGEEABDHFL.Contains (logInfo.LogType))
      {
        throw new System.ArgumentException (EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (53552));
      }
      base.InitLog (filePath, logInfo, infFilePath, dataFilePath, archivePath);
      // InfText is available only after base.InitLog, which is why this step must follow that
      // call.
      if (InfText != null)
      {
        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match (InfText, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (53612));
        if (match.Success)
        {
          // The matched text is split on single spaces and the third token is used, so the match
          // must contain at least three space-separated parts. The newline is trimmed before the
          // carriage return, so a token ending in "\r\n" loses both characters, while one ending
          // in "\n\r" would keep its "\n".
          string[] parts = match.Value.Split (new System.Char[]{' '});
          LogLightingMode = EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.JNBIABFGONEPDFBKNFJJIKMOCDGCGMHECGLG.CANEAMFGOBNCANNLDDLOEJEOJLLNCHBLJGNB (parts[2].TrimEnd (new System.Char[]{'\n'}).TrimEnd (new System.Char[]{'\r'}));
        }
        else
        {
          // When there is text but no match, the mode is set explicitly to None instead of keeping
          // an earlier value.
          LogLightingMode = Fennoro.Log.Data.Optical.OpticalStateSpecific.None;
        }
      }

      // Now read images
      using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile (archivePath))
      {
        // Calibration slot 0 is loaded from the first archive entry whose name ends with the given
        // suffix. If no entry matches, a default is used, so slot 0 is never left null after
        // InitLog.
        if (zip.Entries.Any (x => x.FileName.EndsWith (EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (107438))))
        {
          Ionic.Zip.ZipEntry firstEntry = zip.Entries.First (x => x.FileName.EndsWith (EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (107464)));
          // The buffer is sized from the entry's uncompressed length, cast to int, so Extract can
          // write into it without growing it. The stream is disposed once the parser returns.
          using (System.IO.MemoryStream firstStream = new System.IO.MemoryStream ((int)firstEntry.UncompressedSize))
          {
            firstEntry.Extract (firstStream);
            APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[0] = EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP.FFCNNLHIDNJEIMEMHJFIJDHLFBFBPPIBMCCH (firstStream);
          }
        }
        else
        {
          // When the entry is missing, slot 0 gets the result of a factory call, whereas slot 1
          // below is set to a static member instead.
          APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[0] = EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP.KFIKOJBADBMFKGJCAPOJINABLAJCGCLOIOMA ();
        }
        // Slot 1 is loaded the same way as slot 0, but with its own suffix strings and the static
        // member BNEDGELLPKCOACJHOKOPJOLFELEAOCOFFGPF as its fallback.
        if (zip.Entries.Any (x => x.FileName.EndsWith (EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (107490))))
        {
          Ionic.Zip.ZipEntry secondEntry = zip.Entries.First (x => x.FileName.EndsWith (EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (107518)));
          using (System.IO.MemoryStream secondStream = new System.IO.MemoryStream ((int)secondEntry.UncompressedSize))
          {
            secondEntry.Extract (secondStream);
            APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[1] = EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP.FFCNNLHIDNJEIMEMHJFIJDHLFBFBPPIBMCCH (secondStream);
          }
        }
        else
        {
          APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK[1] = EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.KDKJAAEIHHOIDJOLHHOFDLAJNAOMCPMMDFAP.BNEDGELLPKCOACJHOKOPJOLFELEAOCOFFGPF;
        }
        // The custom comparer decides the order of images in ImageArray, and the still list below
        // keeps that same order.
        BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.NCBAFPAPFLCKKKNGAPFLGMDAKLIGOIPKFGKF fileNameComparer = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.NCBAFPAPFLCKKKNGAPFLGMDAKLIGOIPKFGKF ();
        // Entries are filtered by a name substring, sorted by file name, and turned into images,
        // and ToArray evaluates all of this while the archive is still open. Each image gets only
        // the entry's file name and the GetValueFromNative delegate.
        OMMFBPLMKPCFBDHBLPKGIPMIFMGALIDGJMPD = zip.Entries
                                                .Where (s => s.FileName.Contains (EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG (107546)))
                                                .OrderBy<Ionic.Zip.ZipEntry, object> (s => s.FileName, fileNameComparer)
                                                .Select (CreateImage)
                                                .ToArray ();
        // Create subgroups
        CLKEBHFAJLMKKGFIBCJMJHJNFOAGCKBFEGON = from s in OMMFBPLMKPCFBDHBLPKGIPMIFMGALIDGJMPD
                                               where s.EKFFBIBIHLBHOIPDPNCHJAKAILMEEPHJAGJM == Fennoro.Components.Imaging.ImageType.Still || s.EKFFBIBIHLBHOIPDPNCHJAKAILMEEPHJAGJM == Fennoro.Components.Imaging.ImageType.PreTest || s.EKFFBIBIHLBHOIPDPNCHJAKAILMEEPHJAGJM == Fennoro.Components.Imaging.ImageType.PostTest
                                               select s;
      }
    }

    /// <summary>
    /// Disposes of resources used in this log instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispose ()
    {
      // Hands the converter back to the registry before the field is cleared, because after the
      // next lines the reference is gone. LogLightingMode is not reset.
      converterRegistry.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK (converter);
      APAAHGGOHJEKJFCLEDFAPOBNMHKMOFJJJKKK = null;
      converter = null;
      converterRegistry = null;
      tableDefinition = null;
      OMMFBPLMKPCFBDHBLPKGIPMIFMGALIDGJMPD = null;
      CLKEBHFAJLMKKGFIBCJMJHJNFOAGCKBFEGON = null;
    }

    /// <summary>
    /// Initializes the valid log types.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static CIBCDEKGHKHKLIEJKHOBHJOIPEDAKPNAANBK ()
    {
      // This is the same call the instance constructor makes first.
      HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE ();
      // Only these three log types pass the check in InitLog. Because the list is wrapped as
      // read-only, callers cannot add types to it through the field.
      MKNAIDLBLBPOFIMKAHDKGNPKLPEGEEABDHFL = new System.Collections.Generic.List<Fennoro.Log.Data.LogType>{ Fennoro.Log.Data.LogType.OpticalEC, Fennoro.Log.Data.LogType.Oip, Fennoro.Log.Data.LogType.OipHpt }.AsReadOnly ();
    }

    /// <summary>
    /// Creates an image for an archive entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ CreateImage (Ionic.Zip.ZipEntry entry)
    {
      // Used as the Select projection in InitLog. Each image is built from the entry name plus a
      // delegate to this instance's native-to-display conversion, so images depend on this log's
      // converter.
      return new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ (entry.FileName, GetValueFromNative);
    }
  }
}
