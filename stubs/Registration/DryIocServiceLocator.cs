/*
 * Stand-in for the DryIoc.CommonServiceLocator adapter, which is not served here: the served
 * CommonServiceLocator's base class resolving from a DryIoc container. Keys are not supported.
 */
using System;
using System.Collections.Generic;
using CommonServiceLocator;

namespace DryIoc.CommonServiceLocator
{
    public class DryIocServiceLocator : ServiceLocatorImplBase
    {
        private readonly IContainer container;

        public DryIocServiceLocator(IContainer container) => this.container = container;

        protected override object DoGetInstance(Type serviceType, string key) => container.Resolve(serviceType);

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            => container.IsRegistered(serviceType) ? new[] { container.Resolve(serviceType) } : new object[0];
    }
}
