// A stand-in for a Pandoras Box host, not the product. It speaks PBAuto on 127.0.0.1, keeps a small project
// (project.json plus what the calls change, and cue names) in memory, answers the queries that PbAuto makes and
// prints every message it receives. It renders nothing and decodes no media.
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace Sellaza.PandorasBox.Stubs
{
    public class Device
    {
        public string Type { get; set; }
        public Dictionary<string, JsonElement> Attributes { get; set; } = new();
        public double[] YawPitchRoll = new double[3];
        public bool InRadians;
    }

    public class Item
    {
        public int Type { get; set; }
        public string Path { get; set; }
        public int DmxFolderId { get; set; }
        public int DmxFileId { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Fps { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }
        public int Frames { get; set; }
        public int Options { get; set; }
        public List<string> Entries = new();
        public List<string> Commands = new();
        public Dictionary<int, bool> WatchedProperties = new();
        public Dictionary<int, bool> SpreadToSites = new();
        public HashSet<int> OnSites = new();   // the sites it was spread to; its content is consistent when it is on all

        public string Folder => Path.Contains('/') ? Path[..Path.LastIndexOf('/')] : "";
        public string Name => Path[(Path.LastIndexOf('/') + 1)..];
    }

    public class Project
    {
        public int Revision { get; set; }
        public string ProjectPath { get; set; }
        public Dictionary<int, Dictionary<int, Device>> Sites { get; set; }
        public List<Item> Items { get; set; }
    }

    public class PandorasBoxStandIn
    {
        public const short ErrorCode = -1;    // the code of an error answer
        public const int ErrorNotFound = 3;   // the error number: no such item, site, device, attribute or cue
        public const int Folder = 1, Media = 2, Canvas = 3, Playlist = 4;   // tree item types
        private const int ByDmxIds = 0, ByPath = 1, ByIndex = 2;            // the ways a call addresses an item

        public readonly ConcurrentQueue<(short Code, byte[] Payload)> Received = new();
        private readonly Project _project;
        private readonly Dictionary<(int Sequence, int Cue), string> _cueNames = new();
        private readonly object _gate = new();

        public PandorasBoxStandIn(string projectFile)
        {
            _project = JsonSerializer.Deserialize<Project>(File.ReadAllText(projectFile));
        }

        /// <summary>Listens on 127.0.0.1 at port (0 picks a free one) and returns the port.</summary>
        public int Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                    _ = Serve(await listener.AcceptTcpClientAsync());
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private async Task Serve(TcpClient client)
        {
            using NetworkStream stream = client.GetStream();
            byte[] header = new byte[TcpConnector.HeaderLength];
            try
            {
                while (true)
                {
                    await stream.ReadExactlyAsync(header);
                    byte[] body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(9))];
                    await stream.ReadExactlyAsync(body);
                    if (!header.AsSpan(0, 4).SequenceEqual("PBAU"u8) || header[16] != TcpConnector.Checksum(header))
                    {
                        Console.WriteLine("dropped, wrong PBAU or checksum: " + Convert.ToHexString(header));
                        continue;
                    }
                    ByteUtil answer = Handle(body);
                    if (answer != null)
                        await stream.WriteAsync(TcpConnector.Frame(answer.getBytes(), BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(5))));
                }
            }
            catch (IOException)
            {
                // the client went away
            }
        }

        private ByteUtil Handle(byte[] body)
        {
            lock (_gate)
            {
                ByteUtil r = new ByteUtil(body);
                short code = 0;
                try
                {
                    code = r.readShort();
                    Received.Enqueue((code, body[2..]));
                    Console.WriteLine($"{code} {Convert.ToHexString(body, 2, body.Length - 2)}");
                    return Answer(code, r);
                }
                catch (ArgumentException)
                {
                    Console.WriteLine($"{code}: the body is too short for this command");
                    return null;
                }
            }
        }

        // The answer to a query, or null for a command that only acts or is only printed.
        private ByteUtil Answer(short code, ByteUtil r)
        {
            switch (code)
            {
                // Playlists
                case >= 300 and <= 302:
                    {
                        string folder = code == 300 ? "" : code == 301 ? r.readStringNarrow() : Find(r, ByIndex)?.Path;
                        Add(Playlist, folder, r.readBool(), r.readInt(), r.readInt(), r.readStringNarrow());
                        return null;
                    }
                case 303:
                case 304:
                    {
                        string folder = code == 303 ? r.readStringNarrow() : Find(r, ByIndex)?.Path;
                        string source = code == 303 ? r.readStringNarrow() : Find(r, ByIndex)?.Path;
                        Item playlist = Add(Playlist, folder, r.readBool(), r.readInt(), r.readInt(), r.readStringNarrow());
                        playlist?.Entries.AddRange(_project.Items.Where(i => i.Folder == source && i != playlist).Select(i => i.Path));
                        return null;
                    }
                case >= 314 and <= 316:
                    {
                        Item playlist = Find(r, code - 314);
                        playlist?.Entries.Add(Find(r, code - 314)?.Path);
                        return null;
                    }
                case 189:
                    {
                        Item playlist = Find(r, ByIndex);
                        int index = r.readInt();
                        if (playlist != null && index >= 0 && index < playlist.Entries.Count)
                            playlist.Entries.RemoveAt(index);
                        return null;
                    }
                case >= 271 and <= 273:
                    Find(r, code - 271)?.Entries.Clear();
                    return null;
                case >= 190 and <= 192:
                    return Query(code, Find(r, code - 190), (a, i) => a.writeInt(i.Entries.Count));

                // Canvases
                case >= 236 and <= 238:
                    {
                        string folder = code == 236 ? "" : code == 237 ? r.readStringNarrow() : Find(r, ByIndex)?.Path;
                        Add(Canvas, folder, r.readBool(), r.readInt(), r.readInt(), "Canvas " + _project.Items.Count);
                        return null;
                    }
                case 264:
                    {
                        Item template = Find(r, ByPath);
                        string name = r.readStringNarrow();
                        r.readStringNarrow();
                        bool setDims = r.readBool();
                        int width = r.readInt(), height = r.readInt();
                        Item canvas = Add(Canvas, template?.Folder, r.readBool(), r.readInt(), r.readInt(), name);
                        if (canvas != null)
                            (canvas.Width, canvas.Height) = setDims ? (width, height) : (template.Width, template.Height);
                        return null;
                    }
                case >= 239 and <= 241:
                    {
                        Item canvas = Find(r, code - 239);
                        int width = r.readInt(), height = r.readInt();
                        if (canvas != null)
                            (canvas.Width, canvas.Height) = (width, height);
                        return null;
                    }
                case >= 245 and <= 247:
                case 349:
                    {
                        Item canvas = Find(r, code == 349 ? ByDmxIds : code - 245);
                        canvas?.Commands.Add(r.readStringNarrow());
                        return code == 349 ? Reply(code) : null;
                    }
                case >= 242 and <= 244:
                    Find(r, code - 242)?.Commands.Clear();
                    return null;
                case >= 248 and <= 250:
                    return Query(code, Find(r, code - 248), (a, i) => a.writeStringNarrow(string.Join("\n", i.Commands)));

                // Media and tree
                case >= 251 and <= 253:
                    return Query(code, Find(r, code - 251), (a, i) => a.writeInt(i.Width));
                case >= 254 and <= 256:
                    return Query(code, Find(r, code - 254), (a, i) => a.writeInt(i.Height));
                case 76:
                case 152:
                    return Query(code, Find(r, ByIndex), (a, i) =>
                    {
                        WriteInts(a, i.DmxFolderId, i.DmxFileId);
                        a.writeStringNarrow(i.Name);
                        a.writeStringNarrow(i.Path);
                        a.writeStringNarrow(i.Folder);
                        WriteInts(a, i.Width, i.Height, i.Fps, i.Hours, i.Minutes, i.Seconds, i.Frames, i.Options);
                    });
                case 151:
                    return Query(code, Find(r, ByIndex), (a, i) =>
                    {
                        a.writeInt(i.Type);
                        a.writeStringWide(i.Path);
                        a.writeStringWide(i.Folder);
                    });
                case 19:
                    {
                        string file = r.readStringNarrow();
                        r.readInt();
                        Add(Media, "", true, r.readInt(), r.readInt(), file.Split('/', '\\')[^1]);
                        return null;
                    }

                // Project and resources
                case 257:
                    return Query(code, _project, (a, p) => a.writeStringNarrow(p.ProjectPath));
                case 258:
                    _project.ProjectPath = Path.Join(r.readStringNarrow(), r.readStringNarrow());
                    return null;
                case >= 261 and <= 263:
                    {
                        Item item = Find(r, new[] { ByPath, ByDmxIds, ByIndex }[code - 261]);
                        string name = r.readStringNarrow();
                        if (item != null)
                            item.Path = Join(item.Folder, name);
                        return null;
                    }
                case 400:
                    {
                        Item source = Find(r, ByPath);
                        string destination = r.readStringNarrow();
                        bool setIds = r.readBool();
                        int folderId = r.readInt(), fileId = r.readInt();
                        if (source == null)
                            return NotFound();
                        Item copy = JsonSerializer.Deserialize<Item>(JsonSerializer.Serialize(source));
                        copy.Path = destination;
                        if (setIds)
                            (copy.DmxFolderId, copy.DmxFileId) = (folderId, fileId);
                        _project.Items.Add(copy);
                        return Reply(code);
                    }
                case 296:
                    return Query(code, Find(r, ByIndex), (a, i) => a.writeBool(_project.Sites.Keys.All(i.OnSites.Contains)));
                case 297:
                    {
                        Item item = Find(r, ByPath);
                        int siteId = r.readInt();
                        item?.OnSites.Add(siteId);
                        return null;
                    }

                // Folders
                case >= 305 and <= 308:
                    {
                        Item item = Find(r, ByPath + (code - 305) % 2);
                        int key = r.readInt();   // a watched-folder property id (305, 306) or a site id (307, 308)
                        bool enable = r.readBool();
                        if (item != null)
                            (code < 307 ? item.WatchedProperties : item.SpreadToSites)[key] = enable;
                        return null;
                    }
                case >= 310 and <= 313:
                    {
                        Item item = Find(r, ByPath + (code - 310) % 2);
                        int key = r.readInt();
                        return Query(code, item, (a, i) => a.writeBool((code < 312 ? i.WatchedProperties : i.SpreadToSites).GetValueOrDefault(key)));
                    }

                // Devices
                case 317:
                    return Query(code, _project, (a, p) => a.writeVariantBuffer(p.Sites.Keys.ToArray()));
                case 320:
                    return Query(code, _project.Sites.GetValueOrDefault(r.readInt()), (a, s) => a.writeVariantBuffer(s.Keys.ToArray()));
                case 321:
                    return Query(code, FindDevice(r), (a, d) => a.writeStringNarrow(d.Type));
                case 322:
                    {
                        Device device = FindDevice(r);
                        string name = r.readStringNarrow();
                        object value = device != null && device.Attributes.TryGetValue(name, out JsonElement v) ? v : null;
                        return Query(code, value, (a, found) => WriteVariant(a, (JsonElement)found));
                    }
                case 323:
                    {
                        Device device = FindDevice(r);
                        bool inRadians = r.readBool();
                        double[] values = { r.readDouble(), r.readDouble(), r.readDouble() };
                        if (device != null)
                            (device.InRadians, device.YawPitchRoll) = (inRadians, values);
                        return null;
                    }
                case 324:
                    {
                        Device device = FindDevice(r);
                        bool inRadians = r.readBool();
                        return Query(code, device, (a, d) =>
                        {
                            foreach (double value in d.YawPitchRoll)
                                a.writeDouble(d.InRadians == inRadians ? value : inRadians ? value * Math.PI / 180 : value * 180 / Math.PI);
                        });
                    }
                case 334:
                    return Query(code, _project, (a, p) => a.writeInt(p.Revision));
                case 352:
                case 353:
                    return Reply(code);

                // Cues
                case 276:
                    _cueNames[(r.readInt(), r.readInt())] = r.readStringNarrow();
                    return null;
                case 277:
                    return Query(code, _cueNames.GetValueOrDefault((r.readInt(), r.readInt())), (a, name) => a.writeStringNarrow(name));
                case 295:
                    {
                        int sequence = r.readInt();
                        var next = _cueNames.Where(c => c.Key.Sequence == sequence).OrderBy(c => c.Key.Cue).Select(c => new { c.Key.Cue, Name = c.Value }).FirstOrDefault();
                        return Query(code, next, (a, n) =>
                        {
                            WriteInts(a, 0, 0, 0, 0, 0);
                            a.writeStringNarrow("");
                            WriteInts(a, 0, 0, 0, 0, 0, n.Cue);
                            a.writeStringNarrow(n.Name);
                            WriteInts(a, 0, 0, 0, 0, 0);
                        });
                    }
                default:
                    return null;
            }
        }

        private Item Find(ByteUtil r, int way)
        {
            switch (way)
            {
                case ByDmxIds:
                    int folderId = r.readInt(), fileId = r.readInt();
                    return _project.Items.Find(i => i.DmxFolderId == folderId && i.DmxFileId == fileId);
                case ByPath:
                    string path = r.readStringNarrow();
                    return _project.Items.Find(i => i.Path == path);
                default:
                    int index = r.readInt();
                    return index >= 0 && index < _project.Items.Count ? _project.Items[index] : null;
            }
        }

        private Device FindDevice(ByteUtil r)
        {
            int siteId = r.readInt(), deviceId = r.readInt();
            return _project.Sites.GetValueOrDefault(siteId)?.GetValueOrDefault(deviceId);
        }

        // A new item at the end of the tree, in folder ("" the root); none when the folder was not found.
        private Item Add(int type, string folder, bool setIds, int folderId, int fileId, string name)
        {
            if (folder == null)
                return null;
            Item item = new Item { Type = type, Path = Join(folder, name) };
            if (setIds)
                (item.DmxFolderId, item.DmxFileId) = (folderId, fileId);
            _project.Items.Add(item);
            return item;
        }

        private static string Join(string folder, string name)
        {
            return folder == "" ? name : folder + "/" + name;
        }

        private static ByteUtil Reply(short code)
        {
            ByteUtil a = new ByteUtil();
            a.writeShort(code);
            return a;
        }

        private static ByteUtil NotFound()
        {
            ByteUtil a = Reply(ErrorCode);
            a.writeInt(ErrorNotFound);
            return a;
        }

        private static ByteUtil Query<T>(short code, T found, Action<ByteUtil, T> write) where T : class
        {
            if (found == null)
                return NotFound();
            ByteUtil a = Reply(code);
            write(a, found);
            return a;
        }

        private static void WriteInts(ByteUtil a, params int[] values)
        {
            foreach (int value in values)
                a.writeInt(value);
        }

        // a variant: its type byte (2 int, 3 int64, 4 bool, 6 double, 8 wide string), then its value
        private static void WriteVariant(ByteUtil a, JsonElement value)
        {
            if (value.ValueKind == JsonValueKind.String)
            {
                a.writeByte(8);
                a.writeStringWide(value.GetString());
            }
            else if (value.ValueKind is JsonValueKind.True or JsonValueKind.False)
            {
                a.writeByte(4);
                a.writeBool(value.GetBoolean());
            }
            else if (value.TryGetInt32(out int whole))
            {
                a.writeByte(2);
                a.writeInt(whole);
            }
            else if (value.TryGetInt64(out long large))
            {
                a.writeByte(3);
                a.writeInt64(large);
            }
            else
            {
                a.writeByte(6);
                a.writeDouble(value.GetDouble());
            }
        }
    }
}
