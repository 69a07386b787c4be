[assembly: System.Reflection.AssemblyVersion("3.0.40.0")]
[assembly: System.Reflection.AssemblyFileVersion("3.0.40.0")]
