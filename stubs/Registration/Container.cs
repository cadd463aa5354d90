/*
 * Stand-in for the DryIoc container, which is not served here: transient registrations only, each
 * resolve creating a new instance through the parameterless constructor; with the rule
 * WithTrackingDisposableTransients, disposable instances are kept and disposed with the container.
 */
using System;
using System.Collections.Generic;

namespace DryIoc
{
    /// <summary>
    /// Maps each service type to one implementation, and registering a service again replaces its
    /// earlier implementation.
    /// </summary>
    public interface IContainer : IDisposable
    {
        void Register<TService, TImplementation>() where TImplementation : TService;

        bool IsRegistered(Type serviceType);

        object Resolve(Type serviceType);
    }

    public sealed class Rules
    {
        public static readonly Rules Default = new Rules(false);

        private Rules(bool trackingDisposableTransients) => TrackingDisposableTransients = trackingDisposableTransients;

        public bool TrackingDisposableTransients { get; }

        public Rules WithTrackingDisposableTransients() => new Rules(true);
    }

    public class Container : IContainer
    {
        private readonly Dictionary<Type, Type> implementations = new Dictionary<Type, Type>();
        private readonly List<IDisposable> trackedDisposables = new List<IDisposable>();
        private readonly Rules rules;

        public Container(Func<Rules, Rules> configure) => rules = configure(Rules.Default);

        public void Register<TService, TImplementation>() where TImplementation : TService
            => implementations[typeof(TService)] = typeof(TImplementation);

        public bool IsRegistered(Type serviceType) => implementations.ContainsKey(serviceType);

        public object Resolve(Type serviceType)
        {
            if (!implementations.TryGetValue(serviceType, out var implementation))
                throw new InvalidOperationException($"Unable to resolve {serviceType}: it is not registered.");

            // Uses only the parameterless constructor, unlike DryIoc, which picks a constructor
            // and resolves its parameters from the container.
            var instance = Activator.CreateInstance(implementation);
            if (rules.TrackingDisposableTransients && instance is IDisposable disposable)
                lock (trackedDisposables)
                    trackedDisposables.Add(disposable);
            return instance;
        }

        public void Dispose()
        {
            lock (trackedDisposables)
            {
                foreach (var disposable in trackedDisposables)
                    disposable.Dispose();
                trackedDisposables.Clear();
            }
        }
    }
}
