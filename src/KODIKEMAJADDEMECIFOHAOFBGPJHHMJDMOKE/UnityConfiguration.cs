using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    /// <summary>
    /// Registers the binding library: the expression context the chains bind owner expressions
    /// with, and the binding context the presenters resolve (a new one per resolve, since each
    /// owner disposes its own bindings with it), and the one UI-thread dispatcher (bound to
    /// the thread that first resolves it).
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO, BindingExpressionBuilder>()
                     .RegisterType<KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC, MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC>()
                     .RegisterSingleton<BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.IUpdateDispatcher, BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.UpdateDispatcher>();
        }
    }
}
