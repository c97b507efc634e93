using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Service Wcf Proxy")]
[assembly: AssemblyCompany("Example Corporation")]
[assembly: AssemblyCopyright("Copyright @ Example Corporation 2013")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("6.59.20.3039")]
[assembly: AssemblyFileVersion("6.59.20.3039")]
