using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("3.3.1354.68")]
