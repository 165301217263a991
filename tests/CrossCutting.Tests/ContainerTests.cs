/*
 * Boots the process-wide dependency container around each test and checks what it resolves.
 * Greeters are registered in two ways: AttributeGreeter through its RegisterAs attribute, and
 * RegisteredGreeter through TestRegister. GreeterConsumer gets both an enumerable and an array of
 * them. xUnit builds a new ContainerTests instance for each test, so the constructor initializes
 * the container with the feature-flag and test registers, and Dispose shuts it down again. The
 * flag tests switch a key-file flag and an environment-variable flag by creating or removing their
 * file or variable, and restore the old state in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using Xunit;

namespace CrossCutting.Tests
{
    /// <summary>
    /// One contract with two implementations, so resolving a collection shows whether both kinds of
    /// registration take effect.
    /// </summary>
    public interface IGreeter
    {
        string Name { get; }
    }

    [RegisterAs(typeof(IGreeter))]
    public class AttributeGreeter : IGreeter
    {
        public string Name => "attribute";
    }

    public class RegisteredGreeter : IGreeter
    {
        public string Name => "register";
    }

    public class GreeterConsumer
    {
        /// <summary>
        /// Names are sorted, so the assert does not depend on registration order; the array count
        /// must match the enumerable.
        /// </summary>
        public GreeterConsumer(IEnumerable<IGreeter> greeters, IGreeter[] greeterArray)
        {
            Names = greeters.Select(greeter => greeter.Name).OrderBy(name => name).ToArray();
            ArrayCount = greeterArray.Length;
        }

        public string[] Names { get; }

        public int ArrayCount { get; }
    }

    public class TestRegister : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
            // The consumer itself must be registered so that it can be resolved with its
            // collection arguments injected.
            container.RegisterType<RegisteredGreeter, IGreeter>().RegisterType<GreeterConsumer>();
        }

        /// <summary>
        /// Nothing is needed after the container is built.
        /// </summary>
        public void AfterBuild(IContainer container)
        {
        }
    }

    /// <summary>
    /// The container is one per process, so every test that boots it lives in this class.
    /// </summary>
    public class ContainerTests : IDisposable
    {
        public ContainerTests()
        {
            // The feature-flag register must be included, or the flag and validator interfaces
            // below could not be resolved.
            ContainerBridge.Initialize(new IContainerRegister[] { new FeatureFlagContainerRegister(), new TestRegister() });
        }

        public void Dispose()
        {
            // Shutting down after each test lets the next constructor initialize the container
            // afresh.
            ContainerBridge.ShutdownContainer();
        }

        [Fact]
        public void ResolvesAttributeAndRegisterClassesIntoAnEnumerable()
        {
            var consumer = ServiceLocator.GetService<GreeterConsumer>();

            Assert.Equal(new[] { "attribute", "register" }, consumer.Names);
            Assert.Equal(2, consumer.ArrayCount);
        }

        [Fact]
        public void KeyFileFlagIsOffWithoutKeyAndBadKeyIsReportedAsMisconfigured()
        {
            string keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, KeyFileFeatureToggle.KeyFileFolderName,
                nameof(ImprovedUserInterfaceFeatureFlag) + KeyFileFeatureToggle.KeyFileExtension);
            // File.Delete does not throw when the file is absent, so this only makes sure the flag
            // starts with no key.
            File.Delete(keyFile);

            Assert.False(Container.Instance.Resolve<IImprovedUserInterfaceFeatureFlag>().IsFeatureEnabled);
            // With no key file at all, the validator reports a valid state.
            Assert.True(Container.Instance.Resolve<IFeatureFlagStateValidator>().IsValid);

            Directory.CreateDirectory(Path.GetDirectoryName(keyFile));
            File.WriteAllText(keyFile, "not an issued key");
            try
            {
                // The validator is resolved after the bad key is written, so it sees the file.
                var validator = Container.Instance.Resolve<IFeatureFlagStateValidator>();

                Assert.False(Container.Instance.Resolve<IImprovedUserInterfaceFeatureFlag>().IsFeatureEnabled);
                Assert.False(validator.IsValid);
                // The launcher cuts the 11-character "FeatureFlag" suffix off each name it lists.
                Assert.Equal(new[] { "ImprovedUserInterface" },
                    validator.InvalidFeatureFlags.Select(flag => flag.GetType().Name.Remove(flag.GetType().Name.Length - 11)));
            }
            finally
            {
                // Removing the file keeps the bad key from reaching later tests.
                File.Delete(keyFile);
            }
        }

        [Fact]
        public void EnvironmentFlagTurnsOnFromItsVariable()
        {
            // The variable name is the flag's class name in snake case, with value "true".
            Environment.SetEnvironmentVariable("create_configuration_development_file_feature_flag", "true");
            try
            {
                Assert.True(Container.Instance.Resolve<ICreateConfigurationDevelopmentFileFeatureFlag>().IsFeatureEnabled);
            }
            finally
            {
                // Setting the variable to null removes it from the process.
                Environment.SetEnvironmentVariable("create_configuration_development_file_feature_flag", null);
            }
        }
    }
}
