using System.Reflection;

// Read by Help > About. The version is the release the engine writes into spoiler logs
[assembly: AssemblyTitle("LOZMX.Launcher")]
[assembly: AssemblyProduct("Legend of Zelda / Metroid Crossover")]
[assembly: AssemblyVersion("2.2.36.0")]
