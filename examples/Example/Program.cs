// Connects to a Pandoras Box (or the stand-in in stubs/) and shows a few calls:
//   dotnet run --project examples/Example -- [host] [port]
using Sellaza.PandorasBox;

string host = args.Length > 0 ? args[0] : "127.0.0.1";
int port = args.Length > 1 ? int.Parse(args[1]) : 6211;
PbAuto pb = new PbAuto(host, port);

GetHostRevisionNumberResult revision = await pb.GetHostRevisionNumberAsync();
Console.WriteLine($"Revision: {revision.Revision}");

GetSiteIdsResult sites = await pb.GetSiteIdsAsync();
foreach (int siteId in sites.SiteIds)
{
    Console.WriteLine($"Site {siteId}");
    GetDeviceIdsResult devices = await pb.GetDeviceIdsAsync(siteId);
    foreach (int deviceId in devices.DeviceIds)
    {
        GetDeviceTypeResult type = await pb.GetDeviceTypeAsync(siteId, deviceId);
        Console.WriteLine($"  Device {deviceId}: {type.Type}");
    }
}

await pb.SetCueNameAsync(1, 1, "Opening");
GetCueNameResult cue = await pb.GetCueNameAsync(1, 1);
Console.WriteLine($"Cue 1 of sequence 1: {cue.CueName}");
