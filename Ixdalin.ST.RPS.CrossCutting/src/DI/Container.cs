/*
 * Wraps one Autofac ContainerBuilder, and the container built from it, behind the application's
 * IContainer interface. Callers chain the registration methods, which add to the current builder
 * and return this container. They then call Build, which also registers the collected XAML
 * resources as pack URIs and creates the Autofac container; Resolve works only after that.
 * Registrations made after Build never reach the built container. Reset disposes the built
 * container and starts a fresh builder and resource list for a new Build. Registrations can also
 * come from scanning assemblies for RegisterAsAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Autofac.Builder;

namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    /// <summary>
    /// The application's one dependency container, on Autofac. Registrations collect until Build;
    /// after that only Resolve works, until Reset starts over.
    /// </summary>
    public class Container : IContainer
    {
        /// <summary>
        /// Shared by the reflection-based registrations here (Register, RegisterFactoryFor and the
        /// attribute scan); RegisterInstance does not use it.
        /// </summary>
        private static readonly FactoryConstructorFinder ConstructorFinder = new FactoryConstructorFinder();

        /// <summary>
        /// Pairs of assembly name and relative path, kept until Build turns them into URIs; Reset
        /// empties the list.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _xamlResources = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Reset replaces this builder rather than clearing it, so registrations from before a
        /// Reset are gone.
        /// </summary>
        private ContainerBuilder _builder = new ContainerBuilder();

        /// <summary>
        /// Null until Build and again after Reset; Resolve checks it.
        /// </summary>
        private Autofac.IContainer _container;

        /// <summary>
        /// Created when the class is first used; new Container() still gives a separate,
        /// independent container.
        /// </summary>
        public static IContainer Instance { get; } = new Container();

        public bool Booted { get; private set; }

        public IContainer Build()
        {
            // The WPF application takes the registered XAML dictionaries as their pack URIs.
            _builder.RegisterInstance<IEnumerable<string>>(_xamlResources
                .Select(resource => $"pack://application:,,,/{resource.Key};component/{resource.Value}").ToList());
            // Everything registered so far, including the URI list, goes into this container.
            _container = _builder.Build();
            Booted = true;

            return this;
        }

        public void Reset()
        {
            // Disposing the Autofac container also disposes the instances it tracks; the null
            // check lets Reset run before any Build.
            _container?.Dispose();
            _container = null;
            _builder = new ContainerBuilder();
            _xamlResources.Clear();
            Booted = false;
        }

        public IContainer RegisterType<TRegister>() where TRegister : class
        {
            Register<TRegister>().AsSelf();
            return this;
        }

        public IContainer RegisterType<TRegister>(params Type[] asTypes) where TRegister : class
        {
            // Registers under the given types only; the class itself is resolvable only if it is
            // among them.
            Register<TRegister>().As(asTypes);
            return this;
        }

        public IContainer RegisterType<TRegister, TAsType>() where TRegister : class where TAsType : class
        {
            // Resolvable as TAsType only, because naming a service with As replaces the default
            // registration as the class itself.
            Register<TRegister>().As<TAsType>();
            return this;
        }

        public IContainer RegisterType<TRegister, TAsType1, TAsType2>()
            where TRegister : class where TAsType1 : class where TAsType2 : class
        {
            Register<TRegister>().As<TAsType1, TAsType2>();
            return this;
        }

        public IContainer RegisterType<TRegister, TAsType1, TAsType2, TAsType3>()
            where TRegister : class where TAsType1 : class where TAsType2 : class where TAsType3 : class
        {
            Register<TRegister>().As<TAsType1, TAsType2, TAsType3>();
            return this;
        }

        public IContainer RegisterType<TRegister, TAsType1, TAsType2, TAsType3, TAsType4>()
            where TRegister : class where TAsType1 : class where TAsType2 : class where TAsType3 : class
            where TAsType4 : class
        {
            Register<TRegister>().As(typeof(TAsType1), typeof(TAsType2), typeof(TAsType3), typeof(TAsType4));
            return this;
        }

        public IContainer RegisterType<TRegister, TAsType1, TAsType2, TAsType3, TAsType4, TAsType5>()
            where TRegister : class where TAsType1 : class where TAsType2 : class where TAsType3 : class
            where TAsType4 : class where TAsType5 : class
        {
            Register<TRegister>().As(typeof(TAsType1), typeof(TAsType2), typeof(TAsType3), typeof(TAsType4), typeof(TAsType5));
            return this;
        }

        public IContainer RegisterType<TRegister, TAsType>(IEnumerable<NamedParameter> namedParameters)
            where TRegister : class where TAsType : class
        {
            // The named parameters supply constructor arguments by parameter name; a null list
            // adds none.
            Register<TRegister>().As<TAsType>().WithParameters(ToAutofac(namedParameters));
            return this;
        }

        public IContainer RegisterType<TRegister, TAsT1, TAsT2>(IEnumerable<NamedParameter> namedParameters)
            where TRegister : class where TAsT1 : class where TAsT2 : class
        {
            Register<TRegister>().As<TAsT1, TAsT2>().WithParameters(ToAutofac(namedParameters));
            return this;
        }

        public IContainer RegisterInstance<TAsType>(object instance) where TAsType : class
        {
            // The cast runs at registration, so an object not assignable to TAsType throws
            // InvalidCastException here rather than at Resolve.
            _builder.RegisterInstance((TAsType) instance).As<TAsType>();
            return this;
        }

        public IContainer RegisterFactoryFor<TRegister>() where TRegister : IBootable
        {
            // Autofac hands out Func<TRegister> for every registered type, so registering the
            // class itself makes the factory available.
            _builder.RegisterType<TRegister>().AsSelf().FindConstructorsWith(ConstructorFinder);
            return this;
        }

        public IContainer RegisterXaml(string assemblyName, string relativePath)
        {
            // Only collected here; it takes effect at the next Build, and a duplicate pair yields
            // a duplicate URI.
            _xamlResources.Add(new KeyValuePair<string, string>(assemblyName, relativePath));
            return this;
        }

        public T Resolve<T>() where T : class
        {
            // True before the first Build and after each Reset.
            if (_container == null)
            {
                throw new InvalidOperationException("The container is not built yet.");
            }

            return _container.Resolve<T>();
        }

        /// <summary>
        /// Registers every class marked with RegisterAsAttribute in the assemblies that reference
        /// this one (loaded ones and those they reference).
        /// </summary>
        public void RegisterServicesByAttribute()
        {
            // Must run before Build for the registrations to land in the container; the loadable
            // types of every scanned assembly are checked.
            foreach (Type type in ScanAssemblies().SelectMany(GetLoadableTypes))
            {
                // With inherit set to false, a subclass of a marked class is picked up only if it
                // carries the attribute itself.
                var attribute = type.GetCustomAttribute<RegisterAsAttribute>(false);

                // Abstract classes are skipped even when marked, since they cannot be constructed.
                if (attribute == null || !type.IsClass || type.IsAbstract)
                {
                    continue;
                }

                // Registers under exactly the attribute's types; with AsSelf it is also registered
                // as the class.
                var registration = _builder.RegisterType(type).As(attribute.Types).FindConstructorsWith(ConstructorFinder);

                if (attribute.AsSelf)
                {
                    registration.AsSelf();
                }
            }
        }

        private IRegistrationBuilder<TRegister, ConcreteReflectionActivatorData, SingleRegistrationStyle> Register<TRegister>()
            where TRegister : class
        {
            // Common start of every RegisterType overload; the callers add the services with As or
            // AsSelf.
            return _builder.RegisterType<TRegister>().FindConstructorsWith(ConstructorFinder);
        }

        private static IEnumerable<Autofac.Core.Parameter> ToAutofac(IEnumerable<NamedParameter> namedParameters)
        {
            // Maps this code's NamedParameter to Autofac's, by name and value.
            return (namedParameters ?? Enumerable.Empty<NamedParameter>())
                .Select(parameter => new Autofac.NamedParameter(parameter.Name, parameter.Value));
        }

        /// <summary>
        /// This assembly and every assembly that references it, found from the loaded assemblies
        /// through their references (framework assemblies in the GAC are not followed).
        /// </summary>
        private static IEnumerable<Assembly> ScanAssemblies()
        {
            Assembly self = typeof(Container).Assembly;
            string selfName = self.GetName().Name;
            // Keyed by simple name, so a second assembly with the same name but another version is
            // never examined.
            var visited = new HashSet<string>();
            var found = new List<Assembly>();
            // Breadth-first walk that starts from the assemblies already loaded.
            var pending = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());

            while (pending.Count > 0)
            {
                Assembly assembly = pending.Dequeue();

                // Dynamic and GAC assemblies are neither checked nor followed into their
                // references.
                if (assembly.IsDynamic || assembly.GlobalAssemblyCache || !visited.Add(assembly.GetName().Name))
                {
                    continue;
                }

                AssemblyName[] references = assembly.GetReferencedAssemblies();

                // Only a direct reference to this assembly counts; an assembly that reaches it
                // only through another assembly is walked but not added.
                if (assembly == self || references.Any(reference => reference.Name == selfName))
                {
                    found.Add(assembly);
                }

                // Already visited names are skipped here; a name queued twice before its first
                // visit is dropped by the check at dequeue.
                foreach (AssemblyName reference in references.Where(reference => !visited.Contains(reference.Name)))
                {
                    try
                    {
                        // Assembly.Load brings the referenced assembly into the AppDomain as a
                        // side effect of the scan.
                        pending.Enqueue(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                        // An assembly that cannot be loaded has nothing to register.
                    }
                }
            }

            return found;
        }

        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                // Keeps the types that did load; Types holds null for each type that failed.
                return exception.Types.Where(type => type != null);
            }
        }
    }
}
