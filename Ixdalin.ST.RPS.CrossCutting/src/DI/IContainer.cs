/*
 * Declares a fluent dependency-injection container: every registration method returns IContainer
 * so calls chain, and Resolve<T> hands back an instance of a reference type. A class can be
 * registered with no service type argument, as one to five generic service types, or as any number
 * of Type values; instances, IBootable factories, XAML resources and named parameters have their
 * own registrations.
 */
using System;
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    public interface IContainer
    {
        bool Booted { get; }

        IContainer Build();

        void Reset();

        IContainer RegisterType<TRegister>()
          where TRegister : class;

        /// <summary>
        /// Service types arrive as a run-time array, so any count, including none, can be passed.
        /// </summary>
        IContainer RegisterType<TRegister>(params Type[] asTypes)
          where TRegister : class;

        IContainer RegisterType<TRegister, TAsType>()
          where TRegister : class
          where TAsType : class;

        IContainer RegisterType<TRegister, TAsType1, TAsType2>()
          where TRegister : class
          where TAsType1 : class
          where TAsType2 : class;

        IContainer RegisterType<TRegister, TAsType1, TAsType2, TAsType3>()
          where TRegister : class
          where TAsType1 : class
          where TAsType2 : class
          where TAsType3 : class;

        IContainer RegisterType<TRegister, TAsType1, TAsType2, TAsType3, TAsType4>()
          where TRegister : class
          where TAsType1 : class
          where TAsType2 : class
          where TAsType3 : class
          where TAsType4 : class;

        IContainer RegisterType<TRegister, TAsType1, TAsType2, TAsType3, TAsType4, TAsType5>()
          where TRegister : class
          where TAsType1 : class
          where TAsType2 : class
          where TAsType3 : class
          where TAsType4 : class
          where TAsType5 : class;

        IContainer RegisterInstance<TAsType>(object instance)
          where TAsType : class;

        T Resolve<T>() where T : class;

        IContainer RegisterFactoryFor<TRegister>() where TRegister : IBootable;

        /// <summary>
        /// Only this overload and the two-service-type overload below accept named parameters.
        /// </summary>
        IContainer RegisterType<TRegister, TAsType>(IEnumerable<NamedParameter> namedParameters)
          where TRegister : class
          where TAsType : class;

        IContainer RegisterXaml(string assemblyName, string relativePath);

        IContainer RegisterType<TRegister, TAsT1, TAsT2>(IEnumerable<NamedParameter> namedParameters)
          where TRegister : class
          where TAsT1 : class
          where TAsT2 : class;
    }
}
