/*
 * Wraps a set of PandorasBox automation commands as async methods on the partial PbAuto class,
 * each serializing one request into a ByteUtil buffer and handing it to the shared connection _c.
 * Every request starts with a short command code, followed by the arguments in a fixed order that
 * the host must read the same way. Most methods that pass true to Send read the reply's leading
 * short and branch three ways: a negative code means an error int follows; a different positive
 * code gives Code -1 with Error 7; a matching code means the payload fields follow. Methods that
 * pass false read nothing back and return a result built locally from their own command code with
 * Error 0.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Sellaza.PandorasBox
{
    /// <summary>
    /// This class provides an interface to the PandorasBox's PbAuto commands.
    /// 
    /// The PbAuto commands are executed asynchronously on the PandorasBox.
    /// </summary>
    public partial class PbAuto
    {
        /// <summary>
        /// Asks the host for one watched-folder property of the tree item at treeItemIndex and
        /// returns it as IsEnabled. If the reply starts with -3, Error becomes the int after it and
        /// IsEnabled keeps its default. If the reply starts with 312, the result is Code -1 and
        /// Error 7, and nothing more is read.
        /// </summary>
        public async Task<GetWatchedFolderPropertyByItemIdResult> GetWatchedFolderPropertyByItemIdAsync(int treeItemIndex, int watchFolderProperty)
        {
            // The variable @in holds the outgoing request here. After Send it is reused for the
            // reply.
            ByteUtil @in = new ByteUtil(); // outgoing data
            // The command code must be written first. The host reads the arguments after it in
            // exactly the order they are written below.
            @in.writeShort(311);
            @in.writeInt(treeItemIndex);
            @in.writeInt(watchFolderProperty);

            // Passing true makes Send return a reply buffer. That buffer replaces the request in
            // @in, so every read below comes from the host's answer.
            @in = await _c.Send(@in, true);

            var o = new GetWatchedFolderPropertyByItemIdResult(); // return value
            o.Code = @in.readShort();

            // A negative code is a host-side failure with only an error int after it. No payload
            // is read in this branch, so the payload fields keep their defaults.
            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 311)
            {
                // Reaching here means the reply answers some other command. The code is
                // overwritten with -1 and error 7 is used, as in every parsing method of this
                // class. The rest of the buffer is left unread.
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                // Error 0 marks success. The payload is read only in this branch because it is
                // present only when the code matches.
                o.Error = 0;
                o.IsEnabled = @in.readBool(); // bool
            }
            return o;
        }

        /// <summary>
        /// Asks whether the folder at projectPath is spread to the given site, returning the flag
        /// as IsEnabled. The reply is checked against 312 in the same three-way pattern as the
        /// other queries.
        /// </summary>
        public async Task<GetFolderSpreadToSiteResult> GetFolderSpreadToSiteAsync(string projectPath, int siteId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(312);
            // Paths here are written as narrow strings, while some replies in this class are read
            // as wide strings. Each string's encoding must match what the host sends or expects
            // for that command.
            @in.writeStringNarrow(projectPath);
            @in.writeInt(siteId);

            @in = await _c.Send(@in, true);

            var o = new GetFolderSpreadToSiteResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 312)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.IsEnabled = @in.readBool(); // bool
            }
            return o;
        }

        /// <summary>
        /// Same query as GetFolderSpreadToSiteAsync, but the folder is named by tree item index
        /// instead of path, and the reply is checked against 313.
        /// </summary>
        public async Task<GetFolderSpreadToSiteByItemIdResult> GetFolderSpreadToSiteByItemIdAsync(int treeItemIndex, int siteId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(313);
            @in.writeInt(treeItemIndex);
            @in.writeInt(siteId);

            @in = await _c.Send(@in, true);

            var o = new GetFolderSpreadToSiteByItemIdResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 313)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.IsEnabled = @in.readBool(); // bool
            }
            return o;
        }

        /// <summary>
        /// Sends only command code 314, with no arguments, and returns a locally built success
        /// result. The overload further down with the full argument list uses the same code.
        /// </summary>
        public async Task<PbAutoResult> InsertPlaylistEntryWithParametersByDmxIdAsync()
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(314);

            // Passing false means no reply is read. The returned result only shows that the
            // request went to the connection, not that the host accepted it.
            await _c.Send(@in, false);

            return new PbAutoResult { Code = 314, Error = 0 };
        }

        /// <summary>
        /// Sends only command code 315, with no arguments. It shares the code with the path-based
        /// overload that takes the full entry parameters.
        /// </summary>
        public async Task<PbAutoResult> InsertPlaylistEntryWithParametersByPathAsync()
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(315);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 315, Error = 0 };
        }

        /// <summary>
        /// Sends only command code 316, with no arguments. It shares the code with the tree-item
        /// overload that takes the full entry parameters.
        /// </summary>
        public async Task<PbAutoResult> InsertPlaylistEntryWithParametersByTreeItemAsync()
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(316);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 316, Error = 0 };
        }

        /// <summary>
        /// Sends command 18 to adjust a named parameter on one device. The device is addressed by
        /// the site id and device id pair used by all device-level methods here. The value is
        /// written as an int.
        /// </summary>
        public async Task<PbAutoResult> SetParamRelativeAsync(int siteId, int deviceId, string parameterName, int parameterValue)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(18);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeStringNarrow(parameterName);
            @in.writeInt(parameterValue);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 18, Error = 0 };
        }

        /// <summary>
        /// Sends command 19 to add the file at filePath to the given site under the DMX folder and
        /// file ids. The flag is written last, after the ids.
        /// </summary>
        public async Task<PbAutoResult> AddContentAsync(string filePath, int siteId, int dmxFolderId, int dmxFileId, bool autoIncrementDmxId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(19);
            @in.writeStringNarrow(filePath);
            @in.writeInt(siteId);
            @in.writeInt(dmxFolderId);
            @in.writeInt(dmxFileId);
            @in.writeBool(autoIncrementDmxId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 19, Error = 0 };
        }

        /// <summary>
        /// Queries media details for a tree item media index with command 76. Only on a matching
        /// reply code are thirteen positional fields read.
        /// </summary>
        public async Task<GetMediaInfoResult> GetMediaInfoAsync(int treeItemsMediaIndex)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(76);
            @in.writeInt(treeItemsMediaIndex);

            @in = await _c.Send(@in, true);

            var o = new GetMediaInfoResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 76)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                // Reply fields carry no tags or separators. The order is two ints, three narrow
                // strings, then eight ints. Reading one out of order would shift every later
                // value.
                o.DmxFolderId = @in.readInt(); // int
                o.DmxFileId = @in.readInt(); // int
                o.ResourceName = @in.readStringNarrow(); // string
                o.ResourcePath = @in.readStringNarrow(); // string
                o.ProjectPath = @in.readStringNarrow(); // string
                o.Width = @in.readInt(); // int
                o.Height = @in.readInt(); // int
                o.Fps = @in.readInt(); // int
                // The duration arrives as separate hours, minutes, seconds and frames ints, not as
                // one value.
                o.Hours = @in.readInt(); // int
                o.Minutes = @in.readInt(); // int
                o.Seconds = @in.readInt(); // int
                o.Frames = @in.readInt(); // int
                o.Options = @in.readInt(); // int
            }
            return o;
        }

        /// <summary>
        /// Inserts a playlist entry with command 314. The playlist and resource are each named by a
        /// DMX folder and file id pair, followed by the position index. The request is
        /// fire-and-forget, so index or time values the host rejects are not reported back.
        /// </summary>
        public async Task<PbAutoResult> InsertPlaylistEntryWithParametersByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int resourceDmxFolderId, int resourceDmxFileId, int index, int durationHours, int durationMinutes, int durationSeconds, int durationFrames, int fadeOutHour, int fadeOutMinute, int fadeOutSecond, int fadeOutFrame, int startHour, int startMinute, int startSecond, int startFrame, int endHour, int endMinute, int endSecond, int endFrame, int fadeFxId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(314);
            // After the code come 22 ints with no separators: four ids, index, four groups of four
            // time values, then fadeFxId. The host reads them purely by position.
            @in.writeInt(playlistDmxFolderId);
            @in.writeInt(playlistdmxFileId);
            @in.writeInt(resourceDmxFolderId);
            @in.writeInt(resourceDmxFileId);
            @in.writeInt(index);
            // Each time is sent as four ints in the order hours, minutes, seconds, frames. The
            // same grouping repeats for fade-out, start and end.
            @in.writeInt(durationHours);
            @in.writeInt(durationMinutes);
            @in.writeInt(durationSeconds);
            @in.writeInt(durationFrames);
            @in.writeInt(fadeOutHour);
            @in.writeInt(fadeOutMinute);
            @in.writeInt(fadeOutSecond);
            @in.writeInt(fadeOutFrame);
            @in.writeInt(startHour);
            @in.writeInt(startMinute);
            @in.writeInt(startSecond);
            @in.writeInt(startFrame);
            @in.writeInt(endHour);
            @in.writeInt(endMinute);
            @in.writeInt(endSecond);
            @in.writeInt(endFrame);
            @in.writeInt(fadeFxId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 314, Error = 0 };
        }

        /// <summary>
        /// Same entry insertion as the DMX-id overload, but with code 315. The playlist and
        /// resource are given as two narrow-string paths, followed by 18 ints in the same order
        /// from index to fadeFxId.
        /// </summary>
        public async Task<PbAutoResult> InsertPlaylistEntryWithParametersByPathAsync(string playlistPath, string resourcePath, int index, int durationHours, int durationMinutes, int durationSeconds, int durationFrames, int fadeOutHour, int fadeOutMinute, int fadeOutSecond, int fadeOutFrame, int startHour, int startMinute, int startSecond, int startFrame, int endHour, int endMinute, int endSecond, int endFrame, int fadeFxId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(315);
            @in.writeStringNarrow(playlistPath);
            @in.writeStringNarrow(resourcePath);
            @in.writeInt(index);
            @in.writeInt(durationHours);
            @in.writeInt(durationMinutes);
            @in.writeInt(durationSeconds);
            @in.writeInt(durationFrames);
            @in.writeInt(fadeOutHour);
            @in.writeInt(fadeOutMinute);
            @in.writeInt(fadeOutSecond);
            @in.writeInt(fadeOutFrame);
            @in.writeInt(startHour);
            @in.writeInt(startMinute);
            @in.writeInt(startSecond);
            @in.writeInt(startFrame);
            @in.writeInt(endHour);
            @in.writeInt(endMinute);
            @in.writeInt(endSecond);
            @in.writeInt(endFrame);
            @in.writeInt(fadeFxId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 315, Error = 0 };
        }

        /// <summary>
        /// Same entry insertion with code 316. The playlist and resource are given by tree item
        /// index and item id, making 20 ints in total after the code.
        /// </summary>
        public async Task<PbAutoResult> InsertPlaylistEntryWithParametersByTreeItemAsync(int playlistItemIndex, int resourceItemId, int index, int durationHours, int durationMinutes, int durationSeconds, int durationFrames, int fadeOutHour, int fadeOutMinute, int fadeOutSecond, int fadeOutFrame, int startHour, int startMinute, int startSecond, int startFrame, int endHour, int endMinute, int endSecond, int endFrame, int fadeFxId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(316);
            @in.writeInt(playlistItemIndex);
            @in.writeInt(resourceItemId);
            @in.writeInt(index);
            @in.writeInt(durationHours);
            @in.writeInt(durationMinutes);
            @in.writeInt(durationSeconds);
            @in.writeInt(durationFrames);
            @in.writeInt(fadeOutHour);
            @in.writeInt(fadeOutMinute);
            @in.writeInt(fadeOutSecond);
            @in.writeInt(fadeOutFrame);
            @in.writeInt(startHour);
            @in.writeInt(startMinute);
            @in.writeInt(startSecond);
            @in.writeInt(startFrame);
            @in.writeInt(endHour);
            @in.writeInt(endMinute);
            @in.writeInt(endSecond);
            @in.writeInt(endFrame);
            @in.writeInt(fadeFxId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 316, Error = 0 };
        }

        /// <summary>
        /// Sets a device's orientation with command 323. The inRadians flag is written before the
        /// three doubles and describes their unit. The doSilent and doDirect flags follow the
        /// angles.
        /// </summary>
        public async Task<PbAutoResult> SetYawPitchRollAsync(int siteId, int deviceId, bool inRadians, double yaw, double pitch, double roll, bool doSilent, bool doDirect)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(323);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeBool(inRadians);
            @in.writeDouble(yaw);
            @in.writeDouble(pitch);
            @in.writeDouble(roll);
            @in.writeBool(doSilent);
            @in.writeBool(doDirect);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 323, Error = 0 };
        }

        /// <summary>
        /// Reads a device's orientation with command 324. The inRadians flag goes in the request.
        /// On a matching reply, three doubles are read in yaw, pitch, roll order.
        /// </summary>
        public async Task<GetYawPitchRollResult> GetYawPitchRollAsync(int siteId, int deviceId, bool inRadians)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(324);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeBool(inRadians);

            @in = await _c.Send(@in, true);

            var o = new GetYawPitchRollResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 324)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.Yaw = @in.readDouble(); // double
                o.Pitch = @in.readDouble(); // double
                o.Roll = @in.readDouble(); // double
            }
            return o;
        }

        /// <summary>
        /// Lists the site ids known to the host with command 317. It is the usual starting point
        /// for finding the siteId values the device methods take.
        /// </summary>
        public async Task<GetSiteIdsResult> GetSiteIdsAsync()
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(317);

            @in = await _c.Send(@in, true);

            var o = new GetSiteIdsResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 317)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                // The ids come back as one variant buffer, not as a count followed by ints, and
                // readVariantBuffer consumes it whole.
                o.SiteIds = @in.readVariantBuffer(); // int[]
            }
            return o;
        }

        /// <summary>
        /// Lists the device ids of one site with command 320. Together with siteId, each id forms
        /// the pair that the device-level setters and getters address.
        /// </summary>
        public async Task<GetDeviceIdsResult> GetDeviceIdsAsync(int siteId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(320);
            @in.writeInt(siteId);

            @in = await _c.Send(@in, true);

            var o = new GetDeviceIdsResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 320)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.DeviceIds = @in.readVariantBuffer(); // int[]
            }
            return o;
        }

        /// <summary>
        /// Returns a device's type as a narrow string using command 321. Type stays at its default
        /// when the reply is an error or answers another command.
        /// </summary>
        public async Task<GetDeviceTypeResult> GetDeviceTypeAsync(int siteId, int deviceId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(321);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);

            @in = await _c.Send(@in, true);

            var o = new GetDeviceTypeResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 321)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.Type = @in.readStringNarrow(); // string
            }
            return o;
        }

        /// <summary>
        /// Reads a named attribute from a device with command 322. The value's type is not fixed,
        /// so Value is declared loosely and holds whatever the type tag selects.
        /// </summary>
        public async Task<GetDeviceAttributeResult> GetDeviceAttributeAsync(int siteId, int deviceId, string attributeName)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(322);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeStringNarrow(attributeName);

            @in = await _c.Send(@in, true);

            var o = new GetDeviceAttributeResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 322)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                
                // A one-byte type tag comes before the value and decides how much to read and
                // which type is boxed into Value. For example, tag 2 followed by the int 42 gives
                // Value 42 as an int, while tag 4 gives a bool.
                switch (@in.readByte())
                { // variant
                    case 0: // unsigned char
                        o.Value = @in.readByte();
                        break;

                    case 1: // short
                        o.Value = @in.readShort();
                        break;

                    case 2: // int
                        o.Value = @in.readInt();
                        break;

                    case 3: // int64
                        o.Value = @in.readInt64();
                        break;

                    case 4: // bool
                        o.Value = @in.readBool();
                        break;

                    // Tag 6 is read with readDouble, so Value holds a double for this tag.
                    case 6: // float
                        o.Value = @in.readDouble();
                        break;

                    // Tag 8 is read with readStringWide, unlike the narrow strings used for names
                    // elsewhere in this class.
                    case 8: // utf8
                        o.Value = @in.readStringWide();
                        break;

                    // Any other tag, including 5 and 7, cannot be read, so the bytes after it stay
                    // unread. Code -1 with Error 7 marks the result as failed, so callers must
                    // check Code before trusting Value.
                    default: // int (0)
                        o.Value = 0;
                        o.Code = -1; // KEEP THIS LINE! It prevents us from returning a "correct" 0 value.
                        o.Error = 7;
                        break;
                }
            }
            return o;
        }

        /// <summary>
        /// Sends command 341 with the width and height of a device's compositing pass render
        /// target. The values are passed through without range checks.
        /// </summary>
        public async Task<PbAutoResult> SetCompositingPassRenderTargetSizeAsync(int siteId, int deviceId, int width, int height)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(341);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeInt(width);
            @in.writeInt(height);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 341, Error = 0 };
        }

        /// <summary>
        /// Sends command 342 to switch the softedge warped flag of one device.
        /// </summary>
        public async Task<PbAutoResult> SetSoftedgeIsWarpedAsync(int siteId, int deviceId, bool isWarped)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(342);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeBool(isWarped);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 342, Error = 0 };
        }

        /// <summary>
        /// Sets a canvas texture format with command 338, naming the canvas by its DMX folder and
        /// file ids. textureFormat is passed through as a raw int.
        /// </summary>
        public async Task<PbAutoResult> SetCanvasTextureFormatByDmxIdAsync(int canvasDmxFolderId, int canvasDmxFileId, int textureFormat)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(338);
            @in.writeInt(canvasDmxFolderId);
            @in.writeInt(canvasDmxFileId);
            @in.writeInt(textureFormat);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 338, Error = 0 };
        }

        /// <summary>
        /// Same texture format setting as the DMX-id variant, with command 339, naming the canvas
        /// by its resource path.
        /// </summary>
        public async Task<PbAutoResult> SetCanvasTextureFormatByPathAsync(string canvasResourcePath, int textureFormat)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(339);
            @in.writeStringNarrow(canvasResourcePath);
            @in.writeInt(textureFormat);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 339, Error = 0 };
        }

        /// <summary>
        /// Same texture format setting, with command 340, naming the canvas by tree item index.
        /// </summary>
        public async Task<PbAutoResult> SetCanvasTextureFormatByItemIdAsync(int canvasItemIndex, int textureFormat)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(340);
            @in.writeInt(canvasItemIndex);
            @in.writeInt(textureFormat);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 340, Error = 0 };
        }

        /// <summary>
        /// Sends command 354 with no arguments and does not wait for the host to act on it.
        /// </summary>
        public async Task<PbAutoResult> ResetSocketsAsync()
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(354);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 354, Error = 0 };
        }

        /// <summary>
        /// Sends command 355 to reset the serial link of one device on a site.
        /// </summary>
        public async Task<PbAutoResult> ResetSerialLinkAsync(int siteId, int deviceId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(355);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 355, Error = 0 };
        }

        /// <summary>
        /// Assigns a resource to a named parameter with command 352. Passing true makes the await
        /// finish only once the host replies, but the reply is not read. The returned result is
        /// fixed at Code 352 and Error 0, whatever the reply holds.
        /// </summary>
        public async Task<PbAutoResult> AssignResourceToParamBlockedAsync(int siteId, int deviceId, int dmxFolderId, int dmxFileId, bool forMesh, string parameterName)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(352);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeInt(dmxFolderId);
            @in.writeInt(dmxFileId);
            @in.writeBool(forMesh);
            @in.writeStringNarrow(parameterName);

            @in = await _c.Send(@in, true);

            return new PbAutoResult { Code = 352, Error = 0 };
        }

        /// <summary>
        /// Same blocking pattern as AssignResourceToParamBlockedAsync, using command 353 and no
        /// parameter name. The reply is awaited but not read.
        /// </summary>
        public async Task<PbAutoResult> AssignResourceBlockedAsync(int siteId, int deviceId, int dmxFolderId, int dmxFileId, bool forMesh)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(353);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeInt(dmxFolderId);
            @in.writeInt(dmxFileId);
            @in.writeBool(forMesh);

            @in = await _c.Send(@in, true);

            return new PbAutoResult { Code = 353, Error = 0 };
        }

        /// <summary>
        /// Jumps a playlist to an entry with command 356. The forward flag is written first, then
        /// the playlist's DMX ids, then the site, device and parameter that play it.
        /// </summary>
        public async Task<PbAutoResult> JumpToPlayListEntryByDmxIdAsync(bool forward, int playlistDmxFolderId, int playlistdmxFileId, int siteId, int deviceId, string parameterName)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(356);
            @in.writeBool(forward);
            @in.writeInt(playlistDmxFolderId);
            @in.writeInt(playlistdmxFileId);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeStringNarrow(parameterName);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 356, Error = 0 };
        }

        /// <summary>
        /// Same playlist jump with command 357, naming the playlist by narrow-string path.
        /// </summary>
        public async Task<PbAutoResult> JumpToPlayListEntryByPathAsync(bool forward, string playlistPath, int siteId, int deviceId, string parameterName)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(357);
            @in.writeBool(forward);
            @in.writeStringNarrow(playlistPath);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeStringNarrow(parameterName);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 357, Error = 0 };
        }

        /// <summary>
        /// Same playlist jump with command 358, naming the playlist by tree item index.
        /// </summary>
        public async Task<PbAutoResult> JumpToPlayListEntryByItemIdAsync(bool forward, int playlistItemIndex, int siteId, int deviceId, string parameterName)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(358);
            @in.writeBool(forward);
            @in.writeInt(playlistItemIndex);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeStringNarrow(parameterName);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 358, Error = 0 };
        }

        /// <summary>
        /// Sends command 359 with a raw transportMode int for one device. Its meaning is left to
        /// the host.
        /// </summary>
        public async Task<PbAutoResult> SetMediaTransportModeAsync(int siteId, int deviceId, int transportMode)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(359);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeInt(transportMode);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 359, Error = 0 };
        }

        /// <summary>
        /// Sends command 281 linking deviceId to sourceDeviceId. Only one siteId is sent, so both
        /// devices are given on the same site.
        /// </summary>
        public async Task<PbAutoResult> AssignDeviceAsync(int siteId, int deviceId, int sourceDeviceId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(281);
            @in.writeInt(siteId);
            @in.writeInt(deviceId);
            @in.writeInt(sourceDeviceId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 281, Error = 0 };
        }

        /// <summary>
        /// Creates a canvas with command 236. Both DMX ids are written even when doSetDmxIds is
        /// false, so the request layout stays the same size.
        /// </summary>
        public async Task<PbAutoResult> CreateCanvasAsync(bool doSetDmxIds, int newDmxFolderId, int newdmxFileId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(236);
            @in.writeBool(doSetDmxIds);
            @in.writeInt(newDmxFolderId);
            @in.writeInt(newdmxFileId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 236, Error = 0 };
        }

        /// <summary>
        /// Same canvas creation with command 237 at a given resource path. The id block is again
        /// always written.
        /// </summary>
        public async Task<PbAutoResult> CreateCanvasByPathAsync(string canvasResourcePath, bool doSetDmxIds, int newDmxFolderId, int newdmxFileId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(237);
            @in.writeStringNarrow(canvasResourcePath);
            @in.writeBool(doSetDmxIds);
            @in.writeInt(newDmxFolderId);
            @in.writeInt(newdmxFileId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 237, Error = 0 };
        }

        /// <summary>
        /// Same canvas creation with command 238 inside the folder at folderItemIndex.
        /// </summary>
        public async Task<PbAutoResult> CreateCanvasByItemIdAsync(int folderItemIndex, bool doSetDmxIds, int newDmxFolderId, int newdmxFileId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(238);
            @in.writeInt(folderItemIndex);
            @in.writeBool(doSetDmxIds);
            @in.writeInt(newDmxFolderId);
            @in.writeInt(newdmxFileId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 238, Error = 0 };
        }

        /// <summary>
        /// Sends command 224 with no arguments and returns without a reply.
        /// </summary>
        public async Task<PbAutoResult> RecordLiveInputStopAsync()
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(224);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 224, Error = 0 };
        }

        /// <summary>
        /// Creates a canvas from a template with command 264. Three narrow strings come first.
        /// Width and height are always written after setDims, even when it is false, then the DMX
        /// id block follows.
        /// </summary>
        public async Task<PbAutoResult> CreateCanvasByPathFromTemplateAsync(string canvasResourcePath, string newResourceName, string cmd, bool setDims, int width, int height, bool doSetDmxIds, int newDmxFolderId, int newdmxFileId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(264);
            @in.writeStringNarrow(canvasResourcePath);
            @in.writeStringNarrow(newResourceName);
            @in.writeStringNarrow(cmd);
            @in.writeBool(setDims);
            @in.writeInt(width);
            @in.writeInt(height);
            @in.writeBool(doSetDmxIds);
            @in.writeInt(newDmxFolderId);
            @in.writeInt(newdmxFileId);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 264, Error = 0 };
        }

        /// <summary>
        /// Clones a mesh resource from source path to destination path with command 400. The reply
        /// is checked like the other queries but carries no payload, so only Code and Error tell
        /// whether the host accepted it.
        /// </summary>
        public async Task<PbAutoResult> CloneCMesh(string cMeshSourcePath, string cMeshDestinationPath, bool doSetDmxIds, int newDmxFolderId, int newDmxFileId)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(400);
            @in.writeStringNarrow(cMeshSourcePath);
            @in.writeStringNarrow(cMeshDestinationPath);
            @in.writeBool(doSetDmxIds);
            @in.writeInt(newDmxFolderId);
            @in.writeInt(newDmxFileId);

            @in = await _c.Send(@in, true);

            var o = new PbAutoResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 400)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
            }
            return o;
        }

        /// <summary>
        /// Sends command 380 setting the mutant flag on the resource with the given DMX folder and
        /// file ids. Like the other setters, it returns without a reply.
        /// </summary>
        public async Task<PbAutoResult> SetResourceMutantStateByDmxId(int folderId, int fileId, bool isMutant)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(380);
            @in.writeInt(folderId);
            @in.writeInt(fileId);
            @in.writeBool(isMutant);

            await _c.Send(@in, false);

            return new PbAutoResult { Code = 380, Error = 0 };
        }

        /// <summary>
        /// Reads the host's revision number with command 334 as a single int. It stays at its
        /// default unless the reply code matches.
        /// </summary>
        public async Task<GetHostRevisionNumberResult> GetHostRevisionNumberAsync()
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(334);

            @in = await _c.Send(@in, true);

            var o = new GetHostRevisionNumberResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 334)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.Revision = @in.readInt(); // int
            }
            return o;
        }

        /// <summary>
        /// Describes a tree item with command 151. A matching reply carries the resource type int
        /// followed by two path strings.
        /// </summary>
        public async Task<GetTreeItemInfoResult> GetTreeItemInfoAsync(int treeItemIndex)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(151);
            @in.writeInt(treeItemIndex);

            @in = await _c.Send(@in, true);

            var o = new GetTreeItemInfoResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 151)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.ResourceType = @in.readInt(); // int
                // These paths are read as wide strings, while GetMediaInfoAsync reads its paths as
                // narrow ones. Each reader must match the host's encoding for that command.
                o.ResourcePath = @in.readStringWide(); // string
                o.FolderPath = @in.readStringWide(); // string
            }
            return o;
        }

        /// <summary>
        /// Returns the same thirteen-field media layout as GetMediaInfoAsync, but with command 152
        /// and its own result type. It is keyed by tree item index.
        /// </summary>
        public async Task<GetMediaInfoByTreeItemIndexResult> GetMediaInfoByTreeItemIndexAsync(int index)
        {
            ByteUtil @in = new ByteUtil(); // outgoing data
            @in.writeShort(152);
            @in.writeInt(index);

            @in = await _c.Send(@in, true);

            var o = new GetMediaInfoByTreeItemIndexResult(); // return value
            o.Code = @in.readShort();

            if (o.Code < 0)
            {
                o.Error = @in.readInt(); // error
            }
            else if (o.Code != 152)
            {
                o.Code = -1;
                o.Error = 7;
                return o;
            }
            else
            {	
                o.Error = 0;
                o.DmxFolderId = @in.readInt(); // int
                o.DmxFileId = @in.readInt(); // int
                o.ResourceName = @in.readStringNarrow(); // string
                o.ResourcePath = @in.readStringNarrow(); // string
                o.ProjectPath = @in.readStringNarrow(); // string
                o.Width = @in.readInt(); // int
                o.Height = @in.readInt(); // int
                o.Fps = @in.readInt(); // int
                o.Hours = @in.readInt(); // int
                o.Minutes = @in.readInt(); // int
                o.Seconds = @in.readInt(); // int
                o.Frames = @in.readInt(); // int
                o.Options = @in.readInt(); // int
            }
            return o;
        }
    }
}
