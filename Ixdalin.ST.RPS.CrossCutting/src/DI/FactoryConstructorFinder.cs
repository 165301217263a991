/*
 * Autofac constructor finder that narrows the default finder's result to constructors that take
 * parameters, so a parameterless constructor is offered only when no other exists.
 */
using Autofac.Core.Activators.Reflection;
using System;
using System.Linq;
using System.Reflection;

namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    internal class FactoryConstructorFinder : IConstructorFinder
    {
        private readonly DefaultConstructorFinder _defaultConstructorFinder = new DefaultConstructorFinder();

        public ConstructorInfo[] FindConstructors(Type targetType)
        {
            var constructors = _defaultConstructorFinder.FindConstructors(targetType)
                .ToArray();

            var nonDefaultCtors = constructors.Where(info => info.GetParameters().Length != 0).ToArray();

            // Example: constructors () and (IFoo) yield only (IFoo), while a type with just ()
            // keeps ().
            return !nonDefaultCtors.Any() ? constructors : nonDefaultCtors;
        }
    }
}
