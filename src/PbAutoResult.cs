/*
 * Plain result types that PbAuto calls hand back. Each one carries the answer's command code and
 * error number from PbAutoResult, plus the fields of one kind of answer, and holds no logic. A
 * failed call leaves Code negative and Error set. The tests expect -1 with the host's error number
 * (3 for something not found), or -1 with 7 when the answer carries another command's code or a
 * variant type that nothing reads. Each ByDmxId, ByPath and ByItemId triple shares one field
 * shape; the three differ only in how the call addressed the item.
 */
namespace Sellaza.PandorasBox
{
    /// <summary>
    /// What a call returns: the command code (negative when the host answered with an error) and the error number, 0 when none.
    /// </summary>
    public class PbAutoResult
    {
        public short Code { get; set; }
        public int Error { get; set; }
    }

    public class GetPlaylistSizeByDmxIdResult : PbAutoResult { public int PlaylistSize { get; set; } }
    public class GetPlaylistSizeByPathResult : PbAutoResult { public int PlaylistSize { get; set; } }
    public class GetPlaylistSizeByItemIdResult : PbAutoResult { public int PlaylistSize { get; set; } }

    public class GetCanvasDrawCommandsByDmxIdResult : PbAutoResult { public string Commands { get; set; } }
    public class GetCanvasDrawCommandsByPathResult : PbAutoResult { public string Commands { get; set; } }
    public class GetCanvasDrawCommandsByItemIdResult : PbAutoResult { public string Commands { get; set; } }

    public class GetMediaWidthByDmxIdResult : PbAutoResult { public int Width { get; set; } }
    public class GetMediaWidthByPathResult : PbAutoResult { public int Width { get; set; } }
    public class GetMediaWidthByItemIdResult : PbAutoResult { public int Width { get; set; } }

    public class GetMediaHeightByDmxIdResult : PbAutoResult { public int Height { get; set; } }
    public class GetMediaHeightByPathResult : PbAutoResult { public int Height { get; set; } }
    public class GetMediaHeightByItemIdResult : PbAutoResult { public int Height { get; set; } }

    public class GetProjectPathOnDiscResult : PbAutoResult { public string Commands { get; set; } }

    public class GetCueNameResult : PbAutoResult { public string CueName { get; set; } }

    public class GetCurrentTimeCueInfoResult : PbAutoResult
    {
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }
        public int Frames { get; set; }
        public int PreviousCueId { get; set; }
        public string PreviousCueName { get; set; }
        public int HoursPreviousCue { get; set; }
        public int MinutesPreviousCue { get; set; }
        public int SecondsPreviousCue { get; set; }
        public int FramesPreviousCue { get; set; }
        public int PreviousCueMode { get; set; }
        public int NextCueId { get; set; }
        public string NextCueName { get; set; }
        public int HoursNextCue { get; set; }
        public int MinutesNextCue { get; set; }
        public int SecondsNextCue { get; set; }
        public int FramesNextCue { get; set; }
        public int NextCueMode { get; set; }
    }

    public class GetContentIsConsistentByTreeItemResult : PbAutoResult { public bool IsConsistent { get; set; } }

    public class GetWatchedFolderPropertyResult : PbAutoResult { public bool IsEnabled { get; set; } }
    public class GetWatchedFolderPropertyByItemIdResult : PbAutoResult { public bool IsEnabled { get; set; } }
    public class GetFolderSpreadToSiteResult : PbAutoResult { public bool IsEnabled { get; set; } }
    public class GetFolderSpreadToSiteByItemIdResult : PbAutoResult { public bool IsEnabled { get; set; } }

    public class GetMediaInfoResult : PbAutoResult
    {
        public int DmxFolderId { get; set; }
        public int DmxFileId { get; set; }
        public string ResourceName { get; set; }
        public string ResourcePath { get; set; }
        public string ProjectPath { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Fps { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }
        public int Frames { get; set; }
        public int Options { get; set; }
    }

    /// <summary>
    /// Adds no field, so a query by tree index fills the same shape as GetMediaInfoResult.
    /// </summary>
    public class GetMediaInfoByTreeItemIndexResult : GetMediaInfoResult { }

    /// <summary>
    /// The unit follows the flag passed to the query. The tests set 90 in degrees and read it back
    /// as π/2 when they ask for radians.
    /// </summary>
    public class GetYawPitchRollResult : PbAutoResult
    {
        public double Yaw { get; set; }
        public double Pitch { get; set; }
        public double Roll { get; set; }
    }

    public class GetSiteIdsResult : PbAutoResult { public int[] SiteIds { get; set; } }
    public class GetDeviceIdsResult : PbAutoResult { public int[] DeviceIds { get; set; } }
    public class GetDeviceTypeResult : PbAutoResult { public string Type { get; set; } }
    /// <summary>
    /// Typed as object because the answer is a variant. The tests get an int, a long, a bool, a
    /// double or a string here, and 0 when the variant type is one that is not read.
    /// </summary>
    public class GetDeviceAttributeResult : PbAutoResult { public object Value { get; set; } }
    public class GetHostRevisionNumberResult : PbAutoResult { public int Revision { get; set; } }

    public class GetTreeItemInfoResult : PbAutoResult
    {
        public int ResourceType { get; set; }
        public string ResourcePath { get; set; }
        public string FolderPath { get; set; }
    }
}
