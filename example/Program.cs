using System;
using Belnolia;

namespace Example
{
	/// <summary>
	/// ORs together the LoginOptions named on the command line and prints them with their value.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			LoginOptions options = LoginOptions.None;
			foreach (string name in args)
			{
				options |= (LoginOptions)Enum.Parse(typeof(LoginOptions), name);
			}
			Console.WriteLine("{0} = {1}", options, (int)options);
		}
	}
}
