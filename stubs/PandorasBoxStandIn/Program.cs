// Starts the Pandoras Box stand-in (not the product):
//   dotnet run --project stubs/PandorasBoxStandIn -- [port] [project file]
using Sellaza.PandorasBox.Stubs;

int port = args.Length > 0 ? int.Parse(args[0]) : 6211;
string projectFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "project.json");
port = new PandorasBoxStandIn(projectFile).Start(port);
Console.WriteLine($"Pandoras Box stand-in on 127.0.0.1:{port}, project {projectFile}");
await Task.Delay(Timeout.Infinite);
