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
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IntPair(int first, int second) {
      ModuleInitializer.Initialize();
      First = first;
      Second = second;
    }
  }
}
