/*
 * Each method packs one remote command into a fresh ByteUtil buffer, sends it with _c.Send and
 * turns the outcome into a result object. The commands cover playlist entries, live-input
 * recording, video export and encoding, canvases and media width. Every buffer starts with a short
 * command code, followed by the arguments in parameter order, with strings written narrow and
 * flags written as bools. Command-style methods return a PbAutoResult built from constants: their
 * own code and error 0. Query methods pass true to Send and read a short reply code, then either
 * an error int, a mismatch marker or the payload.
 */
using System;
using System.Threading.Tasks;

namespace Sellaza.PandorasBox
{
    //Interface für Kommunikation
    public partial class PbAuto
    {
        #region *** Playlists ***
        #region RemovePlaylistEntryByItemId general

        /// <summary>
        /// Removes a playlist entry by sending command 189, then the playlist item index, then the
        /// entry index, in that order. The returned result is built from constants, Code 189 and
        /// Error 0, so its value does not depend on anything in the reply buffer.
        /// </summary>
        public async Task<PbAutoResult> RemovePlaylistEntryByItemIdAsync(int playlistItemIndex, int index)
        {
            // A new buffer per call keeps the bytes of concurrent or earlier calls from mixing
            // into this request.
            ByteUtil r = new ByteUtil();
            // The command code is the first field, so the receiver can tell how to read the ints
            // that follow.
            r.writeShort(189);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 189,
                Error = 0
            };
        }
        #endregion 

        #region GetPlaylistSizeByDmxId general

        /// <summary>
        /// Queries the length of a playlist addressed by DMX folder id and file id, sent as command
        /// 190 followed by both ids. The reply is read back from the buffer that Send returns.
        /// </summary>
        public async Task<GetPlaylistSizeByDmxIdResult> GetPlaylistSizeByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(190);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);

            // True is passed here, as in every method that goes on to read the reply.
            r = await _c.Send(r, true);
            GetPlaylistSizeByDmxIdResult result = new GetPlaylistSizeByDmxIdResult();
            // The status code comes first. For example, a reply of -4 followed by an int gives
            // Code -4 and Error equal to that int; a reply of 190 followed by 12 gives Code 190,
            // Error 0 and PlaylistSize 12.
            result.Code = r.readShort();
            // A negative code means the payload holds an error int instead of a size, so only that
            // int is read.
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 190)
            {
                // Any other non-negative code, for example 191 arriving for this 190 request,
                // becomes Code -1 with Error 7. The rest of the reply is not read, and
                // PlaylistSize is never assigned.
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.PlaylistSize = r.readInt();
            }
            return result;
        }
        #endregion 

        #region GetPlaylistSizeByPath general

        /// <summary>
        /// Same exchange as the DMX-id variant, but the playlist is addressed by a path string
        /// written narrow after command 191. Only a reply code of exactly 191 leads to reading the
        /// size int.
        /// </summary>
        public async Task<GetPlaylistSizeByPathResult> GetPlaylistSizeByPathAsync(String playlistPath)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(191);
            r.writeStringNarrow(playlistPath);

            r = await _c.Send(r, true);
            GetPlaylistSizeByPathResult result = new GetPlaylistSizeByPathResult();
            // The reply layout is the same as for command 190: a short code, then either an error
            // int or the size.
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 191)
            {
                // A reply carrying another command's code, such as 192, is reported as Code -1,
                // Error 7 rather than read as a size.
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.PlaylistSize = r.readInt();
            }
            return result;
        }
        #endregion 

        #region GetPlaylistSizeByItemId general

        /// <summary>
        /// Item-index variant of the size query: command 192 with a single int argument.
        /// </summary>
        public async Task<GetPlaylistSizeByItemIdResult> GetPlaylistSizeByItemIdAsync(int playlistItemIndex)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(192);
            r.writeInt(playlistItemIndex);

            r = await _c.Send(r, true);
            GetPlaylistSizeByItemIdResult result = new GetPlaylistSizeByItemIdResult();
            // The branches match the other two size queries. A reply of 0 is non-negative and not
            // 192, so it also ends as Code -1, Error 7.
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 192)
            {
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.PlaylistSize = r.readInt();
            }
            return result;
        }
        #endregion 

        #region SetPlaylistEntryIndexByDmxId general

        /// <summary>
        /// Moves a playlist entry. Command 199 carries folder id, file id, current index and new
        /// index in that order, with no range check on either index here. The result is fixed at
        /// Code 199, Error 0.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryIndexByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int index, int newIndex)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(199);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);
            r.writeInt(index);
            r.writeInt(newIndex);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 199,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryIndexByPath general

        /// <summary>
        /// Path variant of the entry move. The path goes first as a narrow string, then the current
        /// and new index, under command 200.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryIndexByPathAsync(String playlistPath, int index, int newIndex)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(200);
            r.writeStringNarrow(playlistPath);
            r.writeInt(index);
            r.writeInt(newIndex);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 200,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryIndexByItemId general

        /// <summary>
        /// Item-index variant of the entry move. It writes the playlist item index, index and
        /// newIndex after command 201.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryIndexByItemIdAsync(int playlistItemIndex, int index, int newIndex)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(201);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);
            r.writeInt(newIndex);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 201,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryDurationByDmxId general

        /// <summary>
        /// Sets an entry's duration under command 202. The time is written as four separate ints
        /// (hours, minutes, seconds, frames) with no normalization, so 0, 0, 90, 0 goes out
        /// unchanged rather than as 0, 1, 30, 0.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryDurationByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(202);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);
            r.writeInt(index);
            // The four time parts follow the addressing ints and the index, in fixed order;
            // swapping any two writes would shift every value the receiver reads.
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 202,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryDurationByPath general

        /// <summary>
        /// Path variant of the duration setter. It uses command 203, and the narrow path string
        /// replaces the two DMX ids before the index and the four time ints.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryDurationByPathAsync(String playlistPath, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(203);
            r.writeStringNarrow(playlistPath);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 203,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryDurationByItemId general

        /// <summary>
        /// Item-index variant of the duration setter under command 204. The layout is item index,
        /// entry index, then hours, minutes, seconds, frames.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryDurationByItemIdAsync(int playlistItemIndex, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(204);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 204,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryFadeOutTimeByDmxId general

        /// <summary>
        /// Sets an entry's fade-out time under command 205. The layout matches the duration setter:
        /// two DMX ids, index, then four time ints passed through unchanged.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryFadeOutTimeByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(205);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 205,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryFadeOutTimeByPath general

        /// <summary>
        /// Path variant of the fade-out setter. It uses command 206, with the path string ahead of
        /// index and time parts.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryFadeOutTimeByPathAsync(String playlistPath, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(206);
            r.writeStringNarrow(playlistPath);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 206,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryFadeOutTimeByItemId general

        /// <summary>
        /// Item-index variant of the fade-out setter, using command 207 with the same field order
        /// as the other item-index time setters.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryFadeOutTimeByItemIdAsync(int playlistItemIndex, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(207);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 207,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryInPointByDmxId general

        /// <summary>
        /// Sets an entry's in point under command 208. It uses the DMX folder id, file id and
        /// index, then the time as hours, minutes, seconds, frames.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryInPointByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(208);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 208,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryInPointByPath general

        /// <summary>
        /// Path variant of the in-point setter. It sends command 210, the path string, the index
        /// and the four time ints, and returns Code 210 with Error 0.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryInPointByPathAsync(String playlistPath, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(210);
            r.writeStringNarrow(playlistPath);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 210,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryInPointByItemId general

        /// <summary>
        /// Item-index variant of the in-point setter, sent as command 211.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryInPointByItemIdAsync(int playlistItemIndex, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(211);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 211,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryOutPointByDmxId general

        /// <summary>
        /// Sets an entry's out point under command 212. It uses the same layout as the in-point and
        /// duration setters addressed by DMX id.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryOutPointByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(212);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 212,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryOutPointByPath general

        /// <summary>
        /// Path variant of the out-point setter, command 213.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryOutPointByPathAsync(String playlistPath, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(213);
            r.writeStringNarrow(playlistPath);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 213,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryOutPointByItemId general

        /// <summary>
        /// Item-index variant of the out-point setter, command 214. The result code mirrors the
        /// command code, as in the other setters.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryOutPointByItemIdAsync(int playlistItemIndex, int index, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(214);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 214,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryTransitionByDmxId general

        /// <summary>
        /// Assigns a transition effect to a playlist entry by its fade effect id under command 215.
        /// The id follows the two DMX ids and the index.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryTransitionByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int index, int fadeFxId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(215);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);
            r.writeInt(index);
            r.writeInt(fadeFxId);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 215,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryTransitionByPath general

        /// <summary>
        /// Path variant of the transition setter, command 216: path, index, fadeFxId.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryTransitionByPathAsync(String playlistPath, int index, int fadeFxId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(216);
            r.writeStringNarrow(playlistPath);
            r.writeInt(index);
            r.writeInt(fadeFxId);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 216,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryTransitionByItemId general

        /// <summary>
        /// Item-index variant of the transition setter, command 217.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryTransitionByItemIdAsync(int playlistItemIndex, int index, int fadeFxId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(217);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);
            r.writeInt(fadeFxId);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 217,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryNoteByDmxId general

        /// <summary>
        /// Attaches a note to a playlist entry under command 218. The note is written narrow as the
        /// last field, after the DMX ids and index.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryNoteByDmxIdAsync(int playlistDmxFolderId, int playlistdmxFileId, int index, String pNote)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(218);
            r.writeInt(playlistDmxFolderId);
            r.writeInt(playlistdmxFileId);
            r.writeInt(index);
            r.writeStringNarrow(pNote);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 218,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryNoteByPath general

        /// <summary>
        /// Path variant of the note setter, command 219. Two narrow strings are written, path first
        /// and note last, so their order decides which the receiver takes as the path.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryNoteByPathAsync(String playlistPath, int index, String pNote)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(219);
            r.writeStringNarrow(playlistPath);
            r.writeInt(index);
            r.writeStringNarrow(pNote);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 219,
                Error = 0
            };
        }
        #endregion 

        #region SetPlaylistEntryNoteByItemId general

        /// <summary>
        /// Item-index variant of the note setter, command 220. The note follows the item index and
        /// entry index.
        /// </summary>
        public async Task<PbAutoResult> SetPlaylistEntryNoteByItemIdAsync(int playlistItemIndex, int index, String pNote)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(220);
            r.writeInt(playlistItemIndex);
            r.writeInt(index);
            r.writeStringNarrow(pNote);
            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 220,
                Error = 0
            };
        }
        #endregion 
        #endregion 

        #region *** Record ***
        #region RecordLiveInputByDmxId general

        /// <summary>
        /// Records a live input, addressed by DMX folder and file id, for a given length under
        /// command 222. The target file name and the encoding preset name are written as narrow
        /// strings before the four time ints.
        /// </summary>
        public async Task<PbAutoResult> RecordLiveInputByDmxIdAsync(int folderId, int fileId, String pFilename, String encodingPresetName, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(222);
            r.writeInt(folderId);
            r.writeInt(fileId);
            r.writeStringNarrow(pFilename);
            r.writeStringNarrow(encodingPresetName);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 222,
                Error = 0
            };
        }
        #endregion

        #region RecordLiveInputStartByDmxId general

        /// <summary>
        /// Starts recording a DMX-addressed live input under command 223. Unlike command 222, no
        /// time fields are sent, so the message ends after the preset name.
        /// </summary>
        public async Task<PbAutoResult> RecordLiveInputStartByDmxIdAsync(int folderId, int fileId, String pFilename, String encodingPresetName)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(223);
            r.writeInt(folderId);
            r.writeInt(fileId);
            r.writeStringNarrow(pFilename);
            r.writeStringNarrow(encodingPresetName);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 223,
                Error = 0
            };
        }
        #endregion

        #region RecordLiveInputByName general

        /// <summary>
        /// Name-addressed counterpart of the timed recording, command 225. Three narrow strings
        /// (input resource path, file name, preset) come before the four time ints.
        /// </summary>
        public async Task<PbAutoResult> RecordLiveInputByNameAsync(String liveInputResourcePath, String pFilename, String encodingPresetName, int hours, int minutes, int seconds, int frames)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(225);
            r.writeStringNarrow(liveInputResourcePath);
            r.writeStringNarrow(pFilename);
            r.writeStringNarrow(encodingPresetName);
            r.writeInt(hours);
            r.writeInt(minutes);
            r.writeInt(seconds);
            r.writeInt(frames);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 225,
                Error = 0
            };
        }
        #endregion

        #region RecordLiveInputStartByName general

        /// <summary>
        /// Name-addressed counterpart of the open-ended recording start, command 226. It sends only
        /// the three strings.
        /// </summary>
        public async Task<PbAutoResult> RecordLiveInputStartByNameAsync(String liveInputResourcePath, String pFilename, String encodingPresetName)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(226);
            r.writeStringNarrow(liveInputResourcePath);
            r.writeStringNarrow(pFilename);
            r.writeStringNarrow(encodingPresetName);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 226,
                Error = 0
            };
        }
        #endregion


        #region ExportVideo general

        /// <summary>
        /// Exports a video of one sequence under command 227. The file name and preset are followed
        /// by the sequence id, then the start time and the end time, each as hours, minutes,
        /// seconds, frames, for eight time ints in all. No check here that the end lies after the
        /// start.
        /// </summary>
        public async Task<PbAutoResult> ExportVideoAsync(String pFilename, String encodingPresetName, int sequenceId, int startHour, int startMinute, int startSecond, int startFrame, int endHour, int endMinute, int endSecond, int endFrame)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(227);
            r.writeStringNarrow(pFilename);
            r.writeStringNarrow(encodingPresetName);
            r.writeInt(sequenceId);
            r.writeInt(startHour);
            r.writeInt(startMinute);
            r.writeInt(startSecond);
            r.writeInt(startFrame);
            r.writeInt(endHour);
            r.writeInt(endMinute);
            r.writeInt(endSecond);
            r.writeInt(endFrame);
            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 227,
                Error = 0
            };
        }
        #endregion

        #region EncodeFileByName  general //---> wird nicht >> responce < benötigt

        /// <summary>
        /// Encodes a resource addressed by path with the given preset under command 228. The result
        /// is built from constants and does not depend on the reply.
        /// </summary>
        public async Task<PbAutoResult> EncodeFileByNameAsync(String resourcePath, String encodingPreset)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(228);
            r.writeStringNarrow(resourcePath);
            r.writeStringNarrow(encodingPreset);
            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 228,
                Error = 0
            };
        }
        #endregion

        #region EncodeFileByDmxId  general  //---> wird nicht >> responce < benötigt

        /// <summary>
        /// DMX-addressed encode under command 230. This overload takes three arguments. The
        /// five-argument overload of the same name sends command 231 with a target path and
        /// overwrite flag, so the compiler picks the command from the argument list.
        /// </summary>
        public async Task<PbAutoResult> EncodeFileByDmxIdAsync(int folderId, int fileId, String encodingPreset)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(230);
            r.writeInt(folderId);
            r.writeInt(fileId);
            r.writeStringNarrow(encodingPreset);
            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 230,
                Error = 0
            };
        }
        #endregion

        #region EncodeFileToPathByName general   //---> wird nicht >> responce < benötigt


        /// <summary>
        /// Encodes a resource to a project path under command 229. The overwrite flag is written as
        /// a bool between the target path and the preset name.
        /// </summary>
        public async Task<PbAutoResult> EncodeFileToPathAsync(String resourcePath, String projectPath, bool overwriteExisting, String encodingPreset)
        {

            ByteUtil r = new ByteUtil();
            r.writeShort(229);
            r.writeStringNarrow(resourcePath);
            r.writeStringNarrow(projectPath);
            r.writeBool(overwriteExisting);
            r.writeStringNarrow(encodingPreset);
            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 229,
                Error = 0
            };
        }
        #endregion

        #region EncodeFileByDmxIdByDmxId general  //---> wird nicht >> responce < benötigt

        /// <summary>
        /// Five-argument overload of EncodeFileByDmxIdAsync, sending command 231. The layout is
        /// folder id, file id, target path, overwrite flag, preset.
        /// </summary>
        public async Task<PbAutoResult> EncodeFileByDmxIdAsync(int folderId, int fileId, String projectPath, bool overwriteExisting, String encodingPreset)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(231);
            r.writeInt(folderId);
            r.writeInt(fileId);
            r.writeStringNarrow(projectPath);
            r.writeBool(overwriteExisting);
            r.writeStringNarrow(encodingPreset);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 231,
                Error = 0
            };
        }
        #endregion
        #endregion

        #region *** Canvas ***
        #region SetCanvasResolutionByDmxId general

        /// <summary>
        /// Sets a canvas resolution under command 239: DMX folder id, file id, width, height. Width
        /// and height are passed on without bounds checks, so zero or negative values are sent as
        /// given.
        /// </summary>
        public async Task<PbAutoResult> SetCanvasResolutionByDmxIdAsync(int canvasDmxFolderId, int canvasDmxFileId, int width, int height)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(239);
            r.writeInt(canvasDmxFolderId);
            r.writeInt(canvasDmxFileId);
            r.writeInt(width);
            r.writeInt(height);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 239,
                Error = 0
            };
        }
        #endregion 

        #region SetCanvasResolutionByPath general

        /// <summary>
        /// Path variant of the resolution setter, command 240.
        /// </summary>
        public async Task<PbAutoResult> SetCanvasResolutionByPathAsync(String canvasResourcePath, int width, int height)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(240);
            r.writeStringNarrow(canvasResourcePath);
            r.writeInt(width);
            r.writeInt(height);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 240,
                Error = 0
            };
        }
        #endregion 

        #region SetCanvasResolutionByItemId general

        /// <summary>
        /// Item-index variant of the resolution setter, command 241.
        /// </summary>
        public async Task<PbAutoResult> SetCanvasResolutionByItemIdAsync(int canvasItemIndex, int width, int height)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(241);
            r.writeInt(canvasItemIndex);
            r.writeInt(width);
            r.writeInt(height);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 241,
                Error = 0
            };
        }
        #endregion 

        #region ClearCanvasByDmxId general

        /// <summary>
        /// Clears a canvas addressed by DMX folder and file id, command 242. Only the two ids
        /// follow the code.
        /// </summary>
        public async Task<PbAutoResult> ClearCanvasByDmxIdAsync(int canvasDmxFolderId, int canvasDmxFileId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(242);
            r.writeInt(canvasDmxFolderId);
            r.writeInt(canvasDmxFileId);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 242,
                Error = 0
            };
        }
        #endregion 

        #region ClearCanvasByPath general

        /// <summary>
        /// Path variant of the canvas clear, command 243, with a single narrow string argument.
        /// </summary>
        public async Task<PbAutoResult> ClearCanvasByPathAsync(String canvasResourcePath)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(243);
            r.writeStringNarrow(canvasResourcePath);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 243,
                Error = 0
            };
        }
        #endregion 

        #region ClearCanvasByItemId general

        /// <summary>
        /// Item-index variant of the canvas clear, command 244, with one int argument.
        /// </summary>
        public async Task<PbAutoResult> ClearCanvasByItemIdAsync(int canvasItemIndex)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(244);
            r.writeInt(canvasItemIndex);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 244,
                Error = 0
            };
        }
        #endregion 

        #region ExecuteCanvasCmdByDmxId general

        /// <summary>
        /// Sends a drawing command string to a DMX-addressed canvas under command 245. The trailing
        /// bool tells the receiver whether the command text includes a resource path.
        /// </summary>
        public async Task<PbAutoResult> ExecuteCanvasCmdByDmxIdAsync(int canvasDmxFolderId, int canvasDmxFileId, String cmd, bool cmdContainsResourcePath)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(245);
            r.writeInt(canvasDmxFolderId);
            r.writeInt(canvasDmxFileId);
            r.writeStringNarrow(cmd);
            r.writeBool(cmdContainsResourcePath);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 245,
                Error = 0
            };
        }
        #endregion 

        #region ExecuteCanvasCmdBlockedByDmxId general

        /// <summary>
        /// Blocking variant of the DMX-addressed canvas command, using command 349 and passing true
        /// to Send like the query methods. The reply buffer is not parsed, so the result is still
        /// the constant Code 349, Error 0.
        /// </summary>
        public async Task<PbAutoResult> ExecuteCanvasCmdBlockedByDmxIdAsync(int canvasDmxFolderId, int canvasDmxFileId, String cmd, bool cmdContainsResourcePath)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(349);
            r.writeInt(canvasDmxFolderId);
            r.writeInt(canvasDmxFileId);
            r.writeStringNarrow(cmd);
            r.writeBool(cmdContainsResourcePath);

            r = await _c.Send(r, true);

            return new PbAutoResult
            {
                Code = 349,
                Error = 0
            };
        }
        #endregion 

        #region ExecuteCanvasCmdByPath general

        /// <summary>
        /// Path variant of the canvas command, command 246. The canvas path and the command text
        /// are both narrow strings, canvas path first.
        /// </summary>
        public async Task<PbAutoResult> ExecuteCanvasCmdByPathAsync(String canvasResourcePath, String cmd, bool cmdContainsResourcePath)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(246);
            r.writeStringNarrow(canvasResourcePath);
            r.writeStringNarrow(cmd);
            r.writeBool(cmdContainsResourcePath);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 246,
                Error = 0
            };
        }
        #endregion 

        #region ExecuteCanvasCmdByItemId general

        /// <summary>
        /// Item-index variant of the canvas command, command 247.
        /// </summary>
        public async Task<PbAutoResult> ExecuteCanvasCmdByItemIdAsync(int canvasItemIndex, String cmd, bool cmdContainsResourcePath)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(247);
            r.writeInt(canvasItemIndex);
            r.writeStringNarrow(cmd);
            r.writeBool(cmdContainsResourcePath);

            r = await _c.Send(r);

            return new PbAutoResult
            {
                Code = 247,
                Error = 0
            };
        }
        #endregion 

        #region GetCanvasDrawCommandsByDmxId general

        /// <summary>
        /// Fetches the drawing commands stored for a DMX-addressed canvas under command 248. On
        /// success the payload is a single narrow string.
        /// </summary>
        public async Task<GetCanvasDrawCommandsByDmxIdResult> GetCanvasDrawCommandsByDmxIdAsync(int canvasDmxFolderId, int canvasDmxFileId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(248);
            r.writeInt(canvasDmxFolderId);
            r.writeInt(canvasDmxFileId);

            r = await _c.Send(r, true);
            GetCanvasDrawCommandsByDmxIdResult result = new GetCanvasDrawCommandsByDmxIdResult();
            // A negative code carries an error int; a non-negative code other than 248 becomes
            // Code -1, Error 7; only 248 leads to reading the command string.
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 248)
            {
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                // The whole command list arrives as one narrow string, so any splitting into
                // single commands is left to the caller.
                result.Commands = r.readStringNarrow();
            }
            return result;
        }
        #endregion 

        #region GetCanvasDrawCommandsByPath general

        /// <summary>
        /// Path variant of the draw-command query, command 249, with the same three-way reply
        /// handling.
        /// </summary>
        public async Task<GetCanvasDrawCommandsByPathResult> GetCanvasDrawCommandsByPathAsync(String canvasResourcePath)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(249);
            r.writeStringNarrow(canvasResourcePath);

            r = await _c.Send(r, true);
            GetCanvasDrawCommandsByPathResult result = new GetCanvasDrawCommandsByPathResult();
            // Example: a reply code of 248 here does not match 249, so the result becomes Code -1,
            // Error 7, and Commands stays unset.
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 249)
            {
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.Commands = r.readStringNarrow();
            }
            return result;
        }
        #endregion 

        #region GetCanvasDrawCommandsByItemId general

        /// <summary>
        /// Item-index variant of the draw-command query, command 250.
        /// </summary>
        public async Task<GetCanvasDrawCommandsByItemIdResult> GetCanvasDrawCommandsByItemIdAsync(int canvasItemIndex)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(250);
            r.writeInt(canvasItemIndex);

            r = await _c.Send(r, true);
            GetCanvasDrawCommandsByItemIdResult result = new GetCanvasDrawCommandsByItemIdResult();
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 250)
            {
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.Commands = r.readStringNarrow();
            }
            return result;
        }
        #endregion 
        #endregion 

        #region GetMediaWidthByDmxId general

        /// <summary>
        /// Queries the width of a media item addressed by DMX folder and file id, command 251. On a
        /// matching reply code the width is read as one int.
        /// </summary>
        public async Task<GetMediaWidthByDmxIdResult> GetMediaWidthByDmxIdAsync(int dmxFolderId, int dmxFileId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(251);
            r.writeInt(dmxFolderId);
            r.writeInt(dmxFileId);

            r = await _c.Send(r, true);
            GetMediaWidthByDmxIdResult result = new GetMediaWidthByDmxIdResult();
            // For example, a reply of 251 then 1920 gives Code 251, Error 0, Width 1920; a reply
            // of -2 then an int gives Code -2 with that int as Error.
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 251)
            {
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.Width = r.readInt();
            }
            return result;
        }
        #endregion 

        #region GetMediaWidthByPath general

        /// <summary>
        /// Path variant of the width query, command 252. The single narrow string argument is the
        /// media path within the project.
        /// </summary>
        public async Task<GetMediaWidthByPathResult> GetMediaWidthByPathAsync(String folderPathToProject)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(252);
            r.writeStringNarrow(folderPathToProject);

            r = await _c.Send(r, true);
            GetMediaWidthByPathResult result = new GetMediaWidthByPathResult();
            // Same status handling as command 251: negative means error int, 252 means width int,
            // anything else means Code -1, Error 7.
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 252)
            {
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.Width = r.readInt();
            }
            return result;
        }
        #endregion 

        #region GetMediaWidthByItemId general

        /// <summary>
        /// Item-id variant of the width query, command 253, sending one int.
        /// </summary>
        public async Task<GetMediaWidthByItemIdResult> GetMediaWidthByItemIdAsync(int itemId)
        {
            ByteUtil r = new ByteUtil();
            r.writeShort(253);
            r.writeInt(itemId);

            r = await _c.Send(r, true);
            GetMediaWidthByItemIdResult result = new GetMediaWidthByItemIdResult();
            // As in every query here, the reply code is checked against the request's own code
            // before the payload is read, so a reply to another command is not read as a width.
            result.Code = r.readShort();
            if (result.Code < 0)
                result.Error = r.readInt();
            else if (result.Code != 253)
            {
                result.Code = -1;
                result.Error = 7;
            }
            else
            {
                result.Error = 0;
                result.Width = r.readInt();
            }
            return result;
        }
        #endregion 
    }
}
