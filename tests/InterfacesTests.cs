/*
 * Checks the assembly version, the flag behaviour of the login enums, and which EncryptPassword
 * overload a call binds to, using a DispatchProxy that records the interface method each call
 * reaches.
 */
using System;
using System.Reflection;
using Belnolia;
using Belnolia.Client;
using Xunit;

namespace Belnolia.Tests
{
	public class InterfacesTests
	{
		[Fact]
		public void AssemblyHasTheVersionOfAssemblyInfo()
		{
			Assert.Equal(new Version(3, 3, 1354, 68), typeof(LoginOptions).Assembly.GetName().Version);
		}

		[Fact]
		public void LoginOptionsCombineAsFlags()
		{
			LoginOptions options = LoginOptions.IntegratedAuthentication | LoginOptions.UseComputerName;
			Assert.Equal(3, (int)options);
			// A comma-joined name list comes only from ToString on a [Flags] enum.
			Assert.Equal("IntegratedAuthentication, UseComputerName", options.ToString());
			Assert.Equal(LoginOptions.None, default(LoginOptions));
		}

		[Fact]
		public void EachCapabilityIsItsOwnBit()
		{
			LoginProviderCapabilities all = LoginProviderCapabilities.Default;
			foreach (LoginProviderCapabilities capability in Enum.GetValues(typeof(LoginProviderCapabilities)))
			{
				// Each value may share no bit with the union of earlier values beyond Default's
				// bits.
				Assert.Equal(LoginProviderCapabilities.Default, all & capability);
				all |= capability;
			}
			Assert.Equal(255, (int)all);
		}

		[Fact]
		public void EncryptPasswordBindsToTheOverloadOfItsArguments()
		{
			// The returned proxy derives from Recorder, so the cast below succeeds.
			ILoginProvider provider = DispatchProxy.Create<ILoginProvider, Recorder>();
			Recorder recorder = (Recorder)provider;
			provider.EncryptPassword("secret");
			// The one-argument call reaches the overload whose second parameter is byte[].
			Assert.Equal(typeof(byte[]), recorder.Called.GetParameters()[1].ParameterType);
			provider.EncryptPassword("secret", "user");
			Assert.Equal(typeof(string), recorder.Called.GetParameters()[1].ParameterType);
		}

		/// <summary>
		/// Records the interface method that a call on the proxy reached.
		/// </summary>
		public class Recorder : DispatchProxy
		{
			public MethodInfo Called;

			protected override object Invoke(MethodInfo targetMethod, object[] args)
			{
				Called = targetMethod;
				// The tests ignore the return value.
				return null;
			}
		}
	}
}
