using System.Runtime.CompilerServices;

namespace InsituValueTypes {
  using Startup;

  /// <summary>
  /// A mutable value pair, so assigning it copies it and changing the copy leaves the source
  /// unchanged.
  /// </summary>
  public struct IntPair {
    public int First;
    public int Second;
    // The names the soil layer detector reads: depth (x 1000) and soil type.
    public int CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE { get { return First; } set { First = value; } }
    public int IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI { get { return Second; } set { Second = value; } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IntPair(int first, int second) {
      ModuleInitializer.Initialize();
      First = first;
      Second = second;
    }
  }
}
