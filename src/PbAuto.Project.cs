/*
 * Each method encodes one command for a Pandoras Box session into a new ByteUtil buffer: a short
 * command code first, then its arguments in a fixed order, and then passes the buffer to Send.
 * Methods that pass true to Send await a reply buffer and decode it into one of three outcomes. A
 * negative code is followed by an int error, any other code that differs from the request is
 * treated as a protocol error, and the expected code is followed by the typed payload. Methods
 * that pass false build their PbAutoResult locally from the command code with Error 0, so that
 * result carries nothing from the remote side. The methods share no state of their own beyond the
 * _c field whose Send they call.
 */
using System;
using System.Threading.Tasks;

namespace Sellaza.PandorasBox
{
    /// <summary>
    /// ByteUtil based methods for communication with Pandoras Box
    /// </summary>
    public partial class PbAuto
    {
        /// <summary>
        /// Asks for a resource's height by DMX folder and file id with command 254. Every
        /// request/reply method in this class repeats the reply decoding below, differing only in
        /// the expected code and the payload read after it.
        /// </summary>
        public async Task<GetMediaHeightByDmxIdResult>GetMediaHeightByDmxIdAsync(int dmxFolderId , int dmxFileId) 
        { 
            ByteUtil bu = new ByteUtil();
			// The code goes first and the two ints follow in this order. Fields are positional, so
			// swapping folder and file id would still send two valid ints, but in each other's
			// roles.
			bu.writeShort(254);
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			// Passing true makes Send return a reply buffer, and bu is reassigned to it, so every
			// read from here on comes from the reply rather than from the request just written.
			bu = await _c.Send(bu, true);
			GetMediaHeightByDmxIdResult result = new GetMediaHeightByDmxIdResult();
			// The reply code picks the branch. For example, -5 means the next int is the error and
			// Height stays at its default, and 254 means success. Any other value, including 0 or
			// 300, falls to the unexpected-code branch.
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 254)
			{
				// The received code is overwritten with -1, so callers see a negative Code both
				// for remote errors and for mismatched replies. Returning early means no bytes
				// after the unexpected code are read.
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				result.Height = bu.readInt();  // Height of the resource
			}
			return result;
		}
        /// <summary>
        /// Works like the DMX id variant but addresses the resource by a path string written with
        /// writeStringNarrow and uses command 255. On success the reply is decoded the same way,
        /// reading a single int height.
        /// </summary>
        public async Task<GetMediaHeightByPathResult>GetMediaHeightByPathAsync(string folderPathToProject) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(255);
			bu.writeStringNarrow(folderPathToProject); 
			bu = await _c.Send(bu, true);
			GetMediaHeightByPathResult result = new GetMediaHeightByPathResult();
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 255)
			{
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				result.Height = bu.readInt();  // Height of the resource
			}
			return result;
		}
        /// <summary>
        /// Height lookup by tree item id under command 256. Only the addressing argument and the
        /// code differ from the two methods above.
        /// </summary>
        public async Task<GetMediaHeightByItemIdResult>GetMediaHeightByItemIdAsync(int itemId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(256);
			bu.writeInt(itemId); 
			bu = await _c.Send(bu, true);
			GetMediaHeightByItemIdResult result = new GetMediaHeightByItemIdResult();
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 256)
			{
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				result.Height = bu.readInt();  // Height of the resource
			}
			return result;
		}
        /// <summary>
        /// Command 257 carries no arguments, only the code. On success the reply holds one narrow
        /// string, which is stored in the result's Commands property.
        /// </summary>
        public async Task<GetProjectPathOnDiscResult>GetProjectPathOnDiscAsync() 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(257); 
			bu = await _c.Send(bu, true);
			GetProjectPathOnDiscResult result = new GetProjectPathOnDiscResult();
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 257)
			{
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				result.Commands = bu.readStringNarrow();
			}
			return result;
		}
        /// <summary>
        /// Fire-and-forget command 258 with two narrow strings, folder path first and file name
        /// second. Because Send gets false, no reply is read, and the returned Code 258 with Error
        /// 0 only shows that the awaited Send returned without throwing.
        /// </summary>
        public async Task<PbAutoResult>SaveProjectAsAsync(string folderPathToProject, string projectXmlFileName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(258);
			bu.writeStringNarrow(folderPathToProject); 
			bu.writeStringNarrow(projectXmlFileName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 258, Error = 0 } ;
		}
        /// <summary>
        /// Same payload layout as SaveProjectAsAsync, but under command 259. Only the code tells
        /// the two requests apart.
        /// </summary>
        public async Task<PbAutoResult>SaveProjectCopyAsync(string folderPathToProject, string projectXmlFileName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(259);
			bu.writeStringNarrow(folderPathToProject); 
			bu.writeStringNarrow(projectXmlFileName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 259, Error = 0 } ;
		}
        /// <summary>
        /// Command 260 sends the bundle path and then the bundle name, both as narrow strings. No
        /// reply is awaited.
        /// </summary>
        public async Task<PbAutoResult>BundleProjectAsync(string bundlePath, string bundleName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(260);
			bu.writeStringNarrow(bundlePath); 
			bu.writeStringNarrow(bundleName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 260, Error = 0 } ;
		}
        /// <summary>
        /// Renames by resource path under command 261. The three renaming methods use codes 261,
        /// 263 and 262 in the order they appear here, so each code belongs to its addressing form,
        /// not to the method's position.
        /// </summary>
        public async Task<PbAutoResult>SetResourceNameByPathAsync(string resourcePath, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(261);
			bu.writeStringNarrow(resourcePath); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 261, Error = 0 } ;
		}
        /// <summary>
        /// Command 263 addresses the resource by tree item index, writing one int before the new
        /// name string.
        /// </summary>
        public async Task<PbAutoResult>SetResourceNameByItemIndexAsync(int treeItemIndex, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(263);
			bu.writeInt(treeItemIndex); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 263, Error = 0 } ;
		}
        /// <summary>
        /// Command 262 writes the two DMX ints before the new name. They must precede the string to
        /// match the layout.
        /// </summary>
        public async Task<PbAutoResult>SetResourceNameByDmxIdAsync(int dmxFolderId, int dmxFileId, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(262);
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 262, Error = 0 } ;
		}
        /// <summary>
        /// Command 265 sends the canvas's DMX folder and file ids, then a bool. The bool is the
        /// last field, so it is read after both ints.
        /// </summary>
        public async Task<PbAutoResult>SendCanvasCmdsToStackByDmxIdAsync(int canvasDmxFolderId, int canvasDmxFileId, bool doAddToStack) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(265);
			bu.writeInt(canvasDmxFolderId); 
			bu.writeInt(canvasDmxFileId); 
			bu.writeBool(doAddToStack); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 265, Error = 0 } ;
		}
        /// <summary>
        /// Same layout idea as the DMX variant, but under command 266, with the canvas addressed by
        /// a narrow path string ahead of the bool.
        /// </summary>
        public async Task<PbAutoResult>SetAddCanvasCmdsToStackByPathAsync(string canvasResourcePath, bool doAddToStack) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(266);
			bu.writeStringNarrow(canvasResourcePath); 
			bu.writeBool(doAddToStack); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 266, Error = 0 } ;
		}
        /// <summary>
        /// Command 267 addresses the canvas by an int item index followed by the bool flag.
        /// </summary>
        public async Task<PbAutoResult>SetAddCanvasCmdsToStackByItemIdAsync(int canvasItemIndex, bool doAddToStack) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(267);
			bu.writeInt(canvasItemIndex); 
			bu.writeBool(doAddToStack); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 267, Error = 0 } ;
		}
        /// <summary>
        /// Command 268 identifies the playlist by two DMX ints. Both clear operations come in three
        /// addressing forms (DMX ids, path and item index), using consecutive codes 268–270 and
        /// 271–273.
        /// </summary>
        public async Task<PbAutoResult>ClearEmptyPlaylistEntriesByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(268);
			bu.writeInt(playlistDmxFolderId); 
			bu.writeInt(playlistdmxFileId); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 268, Error = 0 } ;
		}
        /// <summary>
        /// Path form under command 269, with one narrow string only.
        /// </summary>
        public async Task<PbAutoResult>ClearEmptyPlaylistEntriesByPathAsync(string playlistPath) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(269);
			bu.writeStringNarrow(playlistPath); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 269, Error = 0 } ;
		}
        /// <summary>
        /// Item index form under command 270, with one int only.
        /// </summary>
        public async Task<PbAutoResult>ClearEmptyPlaylistEntriesByItemIdAsync(int playlistItemIndex) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(270);
			bu.writeInt(playlistItemIndex); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 270, Error = 0 } ;
		}
        /// <summary>
        /// Command 271 shares its argument layout with command 268, so only the code separates the
        /// two requests.
        /// </summary>
        public async Task<PbAutoResult>ClearAllPlaylistEntriesByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(271);
			bu.writeInt(playlistDmxFolderId); 
			bu.writeInt(playlistdmxFileId); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 271, Error = 0 } ;
		}
        /// <summary>
        /// Command 272 is the path form, with a single narrow string.
        /// </summary>
        public async Task<PbAutoResult>ClearAllPlaylistEntriesByPathAsync(string playlistPath) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(272);
			bu.writeStringNarrow(playlistPath); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 272, Error = 0 } ;
		}
        /// <summary>
        /// Command 273 is the item index form, with a single int.
        /// </summary>
        public async Task<PbAutoResult>ClearAllPlaylistEntriesByItemIndexAsync(int playlistItemIndex) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(273);
			bu.writeInt(playlistItemIndex); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 273, Error = 0 } ;
		}
        /// <summary>
        /// Command 274 is the only one here that writes a double. The fields go out as four ints
        /// (site, device, sublayer, parameter kind), then the double value, then doSilent and
        /// doDirect as two bools. Swapping the two bool writes would swap their meaning on the
        /// receiving side.
        /// </summary>
        public async Task<PbAutoResult>SetSublayerParamOfKindDoubleAsync(int siteId, int deviceId, int sublayerId, int parameterKindId, double parameterValue, bool doSilent, bool doDirect) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(274);
			bu.writeInt(siteId); 
			bu.writeInt(deviceId); 
			bu.writeInt(sublayerId); 
			bu.writeInt(parameterKindId); 
			bu.writeDouble(parameterValue); 
			bu.writeBool(doSilent); 
			bu.writeBool(doDirect); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 274, Error = 0 } ;
		}
        /// <summary>
        /// Command 275 sends four ints: site, device, action and data. The action and data values
        /// are passed through unchecked.
        /// </summary>
        public async Task<PbAutoResult>HandleSublayerAsync(int siteId, int deviceId, int action, int data) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(275);
			bu.writeInt(siteId); 
			bu.writeInt(deviceId); 
			bu.writeInt(action); 
			bu.writeInt(data); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 275, Error = 0 } ;
		}
        /// <summary>
        /// Command 276 sets a cue name by sequence and cue ids. GetCueNameAsync reads it back with
        /// the same two ids under command 277.
        /// </summary>
        public async Task<PbAutoResult>SetCueNameAsync(int sequenceId, int cueId, string cueName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(276);
			bu.writeInt(sequenceId); 
			bu.writeInt(cueId); 
			bu.writeStringNarrow(cueName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 276, Error = 0 } ;
		}
        /// <summary>
        /// Request/reply under command 277. On success the reply's single narrow string becomes
        /// CueName; after a remote error or an unexpected code, CueName is left unset.
        /// </summary>
        public async Task<GetCueNameResult>GetCueNameAsync(int sequenceId, int cueId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(277);
			bu.writeInt(sequenceId); 
			bu.writeInt(cueId); 
			bu = await _c.Send(bu, true);
			GetCueNameResult result = new GetCueNameResult();
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 277)
			{
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				result.CueName = bu.readStringNarrow();
			}
			return result;
		}
        /// <summary>
        /// Commands 278, 279 and 280 each start with the sequence id and add one more addressing
        /// field per step: site, then device, then a parameter name string.
        /// </summary>
        public async Task<PbAutoResult>StoreActiveSiteAsync(int sequenceId, int siteId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(278);
			bu.writeInt(sequenceId); 
			bu.writeInt(siteId); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 278, Error = 0 } ;
		}
        /// <summary>
        /// Command 279 sends sequence, site and device as three ints.
        /// </summary>
        public async Task<PbAutoResult>StoreActiveDeviceAsync(int sequenceId, int siteId, int deviceId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(279);
			bu.writeInt(sequenceId); 
			bu.writeInt(siteId); 
			bu.writeInt(deviceId); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 279, Error = 0 } ;
		}
        /// <summary>
        /// Command 280 appends the parameter name as a narrow string after the three ints.
        /// </summary>
        public async Task<PbAutoResult>StoreActiveParamAsync(int sequenceId, int siteId, int deviceId, string parameterName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(280);
			bu.writeInt(sequenceId); 
			bu.writeInt(siteId); 
			bu.writeInt(deviceId); 
			bu.writeStringNarrow(parameterName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 280, Error = 0 } ;
		}
        /// <summary>
        /// Command 282 sends the target site and device, then the source device id, and last the
        /// parameter name, which is its only string.
        /// </summary>
        public async Task<PbAutoResult>AssignDeviceByNameAsync(int siteId, int deviceId, int sourceDeviceId, string parameterName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(282);
			bu.writeInt(siteId); 
			bu.writeInt(deviceId); 
			bu.writeInt(sourceDeviceId); 
			bu.writeStringNarrow(parameterName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 282, Error = 0 } ;
		}
        /// <summary>
        /// Command 283 packs four ints, the forMesh bool and then the parameter name. The bool sits
        /// between the ints and the string, and the write order here is the wire order.
        /// </summary>
        public async Task<PbAutoResult>AssignResourceToParamAsync(int siteId, int deviceId, int dmxFolderId, int dmxFileId, bool forMesh, string parameterName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(283);
			bu.writeInt(siteId); 
			bu.writeInt(deviceId); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeBool(forMesh); 
			bu.writeStringNarrow(parameterName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 283, Error = 0 } ;
		}
        /// <summary>
        /// Command 284 starts with the folder path string, then writes site, DMX folder, DMX file
        /// and fps as ints. The next two commands extend this exact prefix with one more trailing
        /// field.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceAsync(string folderPath, int siteId, int dmxFolderId, int dmxFileId, int fps) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(284);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(siteId); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeInt(fps); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 284, Error = 0 } ;
		}
        /// <summary>
        /// Command 285 uses command 284's layout plus a trailing project path string.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceToFolderAsync(string folderPath, int siteId, int dmxFolderId, int dmxFileId, int fps, string projectPath) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(285);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(siteId); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeInt(fps); 
			bu.writeStringNarrow(projectPath); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 285, Error = 0 } ;
		}
        /// <summary>
        /// Command 286 uses command 284's layout plus a trailing int tree item index.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceToTreeItemAsync(string folderPath, int siteId, int dmxFolderId, int dmxFileId, int fps, int treeItemIndex) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(286);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(siteId); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeInt(fps); 
			bu.writeInt(treeItemIndex); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 286, Error = 0 } ;
		}
        /// <summary>
        /// The local-node commands 287–292 all begin with folder path and fps. Unlike 284–286 they
        /// send no site id, and fps comes right after the path instead of last.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceFromLocalNodeAsync(string folderPath, int fps) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(287);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(fps); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 287, Error = 0 } ;
		}
        /// <summary>
        /// Command 288 appends the DMX folder and file ids after fps.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceFromLocalNodeIdAsync(string folderPath, int fps, int dmxFolderId, int dmxFileId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(288);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(fps); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 288, Error = 0 } ;
		}
        /// <summary>
        /// Command 289 appends a project path string after fps.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceFromLocalNodeToFolderAsync(string folderPath, int fps, string projectPath) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(289);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(fps); 
			bu.writeStringNarrow(projectPath); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 289, Error = 0 } ;
		}
        /// <summary>
        /// Command 290 appends the DMX ids and then the project path, in that order.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceFromLocalNodeToFolderIdAsync(string folderPath, int fps, int dmxFolderId, int dmxFileId, string projectPath) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(290);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(fps); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeStringNarrow(projectPath); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 290, Error = 0 } ;
		}
        /// <summary>
        /// Command 291 appends an int tree item index after fps.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceFromLocalNodeToTreeItemAsync(string folderPath, int fps, int treeItemIndex) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(291);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(fps); 
			bu.writeInt(treeItemIndex); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 291, Error = 0 } ;
		}
        /// <summary>
        /// Command 292 appends the DMX ids and then the tree item index.
        /// </summary>
        public async Task<PbAutoResult>AddImageSequenceFromLocalNodeToTreeItemIdAsync(string folderPath, int fps, int dmxFolderId, int dmxFileId, int treeItemIndex) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(292);
			bu.writeStringNarrow(folderPath); 
			bu.writeInt(fps); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeInt(treeItemIndex); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 292, Error = 0 } ;
		}
        /// <summary>
        /// Command 293 writes the text with writeStringNarrow. SetTextFormattedWideAsync below is
        /// identical apart from using writeStringWide and code 294, so pick the one whose string
        /// writer the receiver expects.
        /// </summary>
        public async Task<PbAutoResult>SetTextFormattedAsync(int dmxFolderId, int dmxFileId, string text, bool isFormatted) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(293);
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeStringNarrow(text); 
			bu.writeBool(isFormatted); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 293, Error = 0 } ;
		}
        /// <summary>
        /// Command 294 is the wide-string form of command 293, with the same field order.
        /// </summary>
        public async Task<PbAutoResult>SetTextFormattedWideAsync(int dmxFolderId, int dmxFileId, string text, bool isFormatted) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(294);
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeStringWide(text); 
			bu.writeBool(isFormatted); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 294, Error = 0 } ;
		}
        /// <summary>
        /// Command 295 returns the current time together with details of the previous and next
        /// cues. On success the reply is read as 18 fields in a strict sequence. Each read advances
        /// the buffer, so adding, dropping or reordering one read shifts every field after it.
        /// </summary>
        public async Task<GetCurrentTimeCueInfoResult>GetCurrentTimeCueInfoAsync(int sequenceId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(295);
			bu.writeInt(sequenceId); 
			bu = await _c.Send(bu, true);
			GetCurrentTimeCueInfoResult result = new GetCurrentTimeCueInfoResult();
			// The code check matches the other request/reply methods. On a negative or unexpected
			// code, none of the 18 fields are read.
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 295)
			{
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				// The first four ints are the current time as hours, minutes, seconds and frames.
				result.Hours = bu.readInt();
				result.Minutes = bu.readInt();
				result.Seconds = bu.readInt();
				result.Frames = bu.readInt();
				// The previous-cue block is an id, a name string, four time ints and a mode int.
				// The next-cue block below repeats exactly that shape.
				result.PreviousCueId = bu.readInt();
				result.PreviousCueName = bu.readStringNarrow();
				result.HoursPreviousCue = bu.readInt();
				result.MinutesPreviousCue = bu.readInt();
				result.SecondsPreviousCue = bu.readInt();
				result.FramesPreviousCue = bu.readInt();
				result.PreviousCueMode = bu.readInt();
				result.NextCueId = bu.readInt();
				result.NextCueName = bu.readStringNarrow();
				result.HoursNextCue = bu.readInt();
				result.MinutesNextCue = bu.readInt();
				result.SecondsNextCue = bu.readInt();
				result.FramesNextCue = bu.readInt();
				result.NextCueMode = bu.readInt();
			}
			return result;
		}
        /// <summary>
        /// Command 296 sends a tree item index and, on success, reads one bool into IsConsistent.
        /// After a remote error or an unexpected code, IsConsistent keeps its default.
        /// </summary>
        public async Task<GetContentIsConsistentByTreeItemResult>GetContentIsConsistentByTreeItemAsync(int treeItemIndex) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(296);
			bu.writeInt(treeItemIndex); 
			bu = await _c.Send(bu, true);
			GetContentIsConsistentByTreeItemResult result = new GetContentIsConsistentByTreeItemResult();
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 296)
			{
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				result.IsConsistent = bu.readBool();
			}
			return result;
		}
        /// <summary>
        /// Command 297 sends the resource path string, then the site id.
        /// </summary>
        public async Task<PbAutoResult>SpreadToSiteAsync(string resourcePath, int siteId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(297);
			bu.writeStringNarrow(resourcePath); 
			bu.writeInt(siteId); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 297, Error = 0 } ;
		}
        /// <summary>
        /// Command 298 sends group index and selection mode as two ints. The mode value is passed
        /// through unchecked.
        /// </summary>
        public async Task<PbAutoResult>SetGroupSelectionAsync(int groupIndex, int selectionMode) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(298);
			bu.writeInt(groupIndex); 
			bu.writeInt(selectionMode); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 298, Error = 0 } ;
		}
        /// <summary>
        /// Command 299 sends only the sequence id.
        /// </summary>
        public async Task<PbAutoResult>SetSequenceSelectionAsync(int sequenceId) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(299);
			bu.writeInt(sequenceId); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 299, Error = 0 } ;
		}
        /// <summary>
        /// Command 300 leads with the doSetDmxIds bool, then the two DMX ids and the name. The ids
        /// are written whether or not the bool is true, so the layout stays fixed and callers must
        /// pass some value even when not setting ids.
        /// </summary>
        public async Task<PbAutoResult>CreatePlaylistWithNameAsync(bool doSetDmxIds, int dmxFolderId, int dmxFileId, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(300);
			bu.writeBool(doSetDmxIds); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 300, Error = 0 } ;
		}
        /// <summary>
        /// Command 301 uses command 300's layout with a project path string in front.
        /// </summary>
        public async Task<PbAutoResult>CreatePlaylistInPathWithNameAsync(string projectPath, bool doSetDmxIds, int dmxFolderId, int dmxFileId, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(301);
			bu.writeStringNarrow(projectPath); 
			bu.writeBool(doSetDmxIds); 
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 301, Error = 0 } ;
		}
        /// <summary>
        /// Command 302 uses command 300's layout with an int tree item index in front.
        /// </summary>
        public async Task<PbAutoResult>CreatePlaylistInItemIdWithNameAsync(int treeItemIndex, bool setdmxFileIds, int newDmxFolderId, int newdmxFileId, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(302);
			bu.writeInt(treeItemIndex); 
			bu.writeBool(setdmxFileIds); 
			bu.writeInt(newDmxFolderId); 
			bu.writeInt(newdmxFileId); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 302, Error = 0 } ;
		}
        /// <summary>
        /// Command 303 puts two path strings in front, target project path and then source project
        /// path, before the bool, the ids and the name.
        /// </summary>
        public async Task<PbAutoResult>CreatePlaylistInPathFromFolderWithNameAsync(string projectPath, string sourceProjectPath, bool setdmxFileIds, int newDmxFolderId, int newdmxFileId, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(303);
			bu.writeStringNarrow(projectPath); 
			bu.writeStringNarrow(sourceProjectPath); 
			bu.writeBool(setdmxFileIds); 
			bu.writeInt(newDmxFolderId); 
			bu.writeInt(newdmxFileId); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 303, Error = 0 } ;
		}
        /// <summary>
        /// Command 304 mirrors 303 with ints: the target tree item index and then the source folder
        /// item id.
        /// </summary>
        public async Task<PbAutoResult>CreatePlaylistInTreeItemFromFolderWithNameAsync(int treeItemIndex, int sourceFolderItemId, bool setdmxFileIds, int newDmxFolderId, int newdmxFileId, string newResourceName) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(304);
			bu.writeInt(treeItemIndex); 
			bu.writeInt(sourceFolderItemId); 
			bu.writeBool(setdmxFileIds); 
			bu.writeInt(newDmxFolderId); 
			bu.writeInt(newdmxFileId); 
			bu.writeStringNarrow(newResourceName); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 304, Error = 0 } ;
		}
        /// <summary>
        /// Command 305 sends the project path, an int property selector and then the enable bool.
        /// GetWatchedFolderPropertyAsync reads the same property back by path under command 310.
        /// </summary>
        public async Task<PbAutoResult>SetWatchedFolderPropertyAsync(string projectPath, int watchFolderProperty, bool enable) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(305);
			bu.writeStringNarrow(projectPath); 
			bu.writeInt(watchFolderProperty); 
			bu.writeBool(enable); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 305, Error = 0 } ;
		}
        /// <summary>
        /// Command 306 is the item index form of command 305, with the same selector and bool after
        /// the index.
        /// </summary>
        public async Task<PbAutoResult>SetWatchedFolderPropertyByItemIdAsync(int treeItemIndex, int watchFolderProperty, bool enable) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(306);
			bu.writeInt(treeItemIndex); 
			bu.writeInt(watchFolderProperty); 
			bu.writeBool(enable); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 306, Error = 0 } ;
		}
        /// <summary>
        /// Command 307 sends the project path, the site id and the enable flag.
        /// </summary>
        public async Task<PbAutoResult>SetFolderSpreadToSiteAsync(string projectPath, int siteId, bool enable) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(307);
			bu.writeStringNarrow(projectPath); 
			bu.writeInt(siteId); 
			bu.writeBool(enable); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 307, Error = 0 } ;
		}
        /// <summary>
        /// Command 308 is the item index form of command 307.
        /// </summary>
        public async Task<PbAutoResult>SetFolderSpreadToSiteByItemIdAsync(int treeItemIndex, int siteId, bool enable) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(308);
			bu.writeInt(treeItemIndex); 
			bu.writeInt(siteId); 
			bu.writeBool(enable); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 308, Error = 0 } ;
		}
        /// <summary>
        /// Command 309 sends the DMX folder and file ids, then the pendingOnly bool.
        /// </summary>
        public async Task<PbAutoResult>ClearStreamingTextAsync(int dmxFolderId, int dmxFileId, bool pendingOnly) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(309);
			bu.writeInt(dmxFolderId); 
			bu.writeInt(dmxFileId); 
			bu.writeBool(pendingOnly); 
			await _c.Send(bu, false); 
			return new PbAutoResult() { Code = 309, Error = 0 } ;
		}
        /// <summary>
        /// Command 310 sends the path and property selector like command 305, without the bool. On
        /// success it reads one bool into IsEnabled; after a remote error or an unexpected code,
        /// IsEnabled keeps its default.
        /// </summary>
        public async Task<GetWatchedFolderPropertyResult>GetWatchedFolderPropertyAsync(string projectPath, int watchFolderProperty) 
        { 
            ByteUtil bu = new ByteUtil();
			bu.writeShort(310);
			bu.writeStringNarrow(projectPath); 
			bu.writeInt(watchFolderProperty); 
			bu = await _c.Send(bu, true);
			GetWatchedFolderPropertyResult result = new GetWatchedFolderPropertyResult();
			result.Code = bu.readShort();
			if(result.Code < 0)result.Error = bu.readInt();
			else if(result.Code != 310)
			{
				result.Code = -1;
				result.Error = 7;  //	Protocol Error: Unexpected Code
				return result;
			}
			else
			{
				result.Error = 0;
				result.IsEnabled = bu.readBool();
			}
			return result;
		}
    }
}
