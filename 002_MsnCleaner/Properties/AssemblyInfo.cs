using System.Reflection;

[assembly: AssemblyTitle("MSN Virus Cleaner")]
[assembly: AssemblyCompany("Brivevex")]
[assembly: AssemblyVersion("2.0.3.2")]
[assembly: AssemblyFileVersion("2.0.3.2")]
