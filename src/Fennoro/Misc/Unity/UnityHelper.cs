/*
 * Extension methods on a Unity container that register types either through factory delegates or
 * with a container-controlled lifetime, which keeps one instance per container. Both
 * RegisterFactory overloads pass through RegisterType<T>, which wraps the delegate in an
 * InjectionFactory.
 */
using Microsoft.Practices.Unity;
using System;
using System.Runtime.CompilerServices;

namespace Fennoro.Misc.Unity
{
    public static class UnityHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnityContainer RegisterFactory<TOut, TIn>(this IUnityContainer unity, Func<IUnityContainer, Func<TIn, TOut>> factory)
        {
            // T is inferred as Func<TIn, TOut>, so resolving that delegate type calls factory with
            // the container and returns its result.
            return unity.RegisterType(factory);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnityContainer RegisterFactory<TOut, TIn1, TIn2>(this IUnityContainer unity, Func<IUnityContainer, Func<TIn1, TIn2, TOut>> factory)
        {
            return unity.RegisterType(factory);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnityContainer RegisterType<T>(this IUnityContainer unity, Func<IUnityContainer, T> factory)
        {
            // With no lifetime manager given, factory runs on every resolve.
            return unity.RegisterType<T>(new InjectionFactory(c => factory(c)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnityContainer RegisterSingleton<T>(this IUnityContainer unity, Func<IUnityContainer, T> factory)
        {
            // The lifetime manager keeps the first instance, so factory runs once per container.
            return unity.RegisterType<T>(new ContainerControlledLifetimeManager(), new InjectionFactory(c => factory(c)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnityContainer RegisterSingleton<TInt, TObj>(this IUnityContainer unity)
        {
            // Resolving TInt returns one shared TObj instance.
            return unity.RegisterType(typeof(TInt), typeof(TObj), new ContainerControlledLifetimeManager());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnityContainer RegisterSingleton<TObj>(this IUnityContainer unity)
        {
            return unity.RegisterType<TObj>(new ContainerControlledLifetimeManager());
        }
    }
}
