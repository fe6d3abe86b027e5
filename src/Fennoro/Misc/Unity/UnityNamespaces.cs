// The code names Unity's older namespace Microsoft.Practices.Unity; Unity 5 serves the same
// types under these namespaces.
global using Unity;
global using Unity.Injection;
global using Unity.Lifetime;
global using Unity.Resolution;

namespace Microsoft.Practices.Unity
{
}
