/*
 * Describes a wave file's chunk layout and format. The parameterless constructor sets up the
 * RIFF/WAVE, fmt and data chunk ids with a default WaveFormat for writing a new file. The path
 * constructor walks the chunks, reads the fmt fields into a WaveFormat and records where the data
 * chunk lies. WaveDataReader reads samples by the data chunk's Position and Size, and
 * WaveDataWriter copies the chunk ids when writing.
 */
using System;


namespace Garveria.Wave
{
    public class WaveInfo
    {
        /// <summary>
        /// 新規ファイル作成用コンストラクタ
        /// </summary>
        public WaveInfo()
        {
            // Chunk sizes and positions stay 0 and Path stays null; the writer computes the sizes
            // itself.
            ChunkRiff = new RiffChunk();
            ChunkRiff.SetId("RIFF");
            ChunkRiff.SetFormType("WAVE");
            ChunkFmt = new RiffChunk();
            ChunkFmt.SetId("fmt ");
            ChunkData = new RiffChunk();
            ChunkData.SetId("data");
            WaveFormat = new WaveFormat();
            this.IsLoadSuccessful = true;
        }
        /// <summary>
        /// ファイル読み取り用コンストラクタ
        /// </summary>
        public WaveInfo(string path)
        {
            this.IsLoadSuccessful = false;
            this.Path = null;
            System.IO.FileStream fs = null;
            try
            {
                ChunkRiff = new RiffChunk();
                ChunkFmt = null;
                ChunkData = null;
                fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                using (System.IO.BinaryReader br = new System.IO.BinaryReader(fs))
                {
                    // チャンク [RIFF]解析
                    ChunkRiff = GetChunk(fs, br);
                    // A file that does not start with a RIFF chunk of form WAVE throws
                    // ArgumentException, which the catch rethrows.
                    if (!ChunkRiff.IsIdEqual("RIFF") || !ChunkRiff.IsFormTypeEqual("WAVE"))
                    {
                        throw new ArgumentException();
                    }
                    // GetChunk left the position at the start of the body, so this skips the WAVE
                    // form type to reach the first sub-chunk.
                    fs.Position += 4;

                    //チャンク[fmt ]、[data]チャンクを探す。
                    while (br.BaseStream.Position < br.BaseStream.Length)
                    {
                        RiffChunk riffChunk = GetChunk(fs, br);
                        if (riffChunk.IsIdEqual("fmt "))
                        {
                            ChunkFmt = riffChunk; // チャンク [fmt ]
                            WaveFormat format = new WaveFormat();

                            ushort formatTag = br.ReadUInt16();
                            // The extensible format takes its tag from the sub-format GUID at byte
                            // 24 of the body, whose first two bytes hold the plain format code.
                            if (formatTag == 0xfffe)// 0xfffeは拡張
                            {
                                fs.Position = riffChunk.Position + 24;
                                format.FormatTag = (WaveFormatTag)br.ReadUInt16();
                                // Returns to body offset 2, so the channels and the fields after
                                // it are read from the same place in both layouts.
                                fs.Position = riffChunk.Position + 2;
                            }
                            else
                            {
                                format.FormatTag = (WaveFormatTag)formatTag;
                            }
                            format.Channels = (short)br.ReadUInt16();
                            format.SampleRate = (int)br.ReadUInt32();
                            format.AverageBytesPerSecond = (int)br.ReadUInt32();
                            format.BlockAlign = (short)br.ReadUInt16();
                            // BitsPerSample is set last, and its setter recomputes block align and
                            // byte rate, replacing the two values just read.
                            format.BitsPerSample = (short)br.ReadUInt16();
                            this.WaveFormat = format;

                        }
                        else if (riffChunk.IsIdEqual("data"))
                        {
                            ChunkData = riffChunk; // チャンク [data]
                        }

                        // Jumps to the end of each chunk using its declared size, plus the padding
                        // byte that follows an odd-sized chunk.
                        fs.Seek(riffChunk.Position + riffChunk.Size + riffChunk.Size % 2, System.IO.SeekOrigin.Begin);

                    }
                    // A missing fmt or data chunk leaves IsLoadSuccessful false without throwing,
                    // and Path is still set.
                    IsLoadSuccessful = (ChunkRiff != null && ChunkFmt != null && ChunkData != null);
                    this.Path = path;
                }
            }
            catch
            {
                // Any read error, including a file that ends inside a header, resets the state and
                // rethrows.
                IsLoadSuccessful = false;
                Path = null;
                throw;
            }
            finally
            {
                if (fs != null) fs.Dispose();
            }
        }
        public RiffChunk ChunkRiff { get; private set; }
        public RiffChunk ChunkFmt { get; private set; }
        public RiffChunk ChunkData { get; private set; }
        public WaveFormat WaveFormat { get; private set; }
        public bool IsLoadSuccessful { get; private set; }
        public string Path { get; private set; }

        /// <summary>
        /// Reads an 8-byte chunk header and sets Position to the body start. When the body holds at
        /// least 4 bytes they are kept as FormType and the stream steps back, so the caller is
        /// again at the body start; the value only has meaning for the RIFF chunk.
        /// </summary>
        private static RiffChunk GetChunk(System.IO.FileStream fs, System.IO.BinaryReader br)
        {
            RiffChunk riffChunk = new RiffChunk();
            riffChunk.Id = br.ReadBytes(4);
            riffChunk.Size = br.ReadUInt32();
            riffChunk.Position = fs.Position;

            if (riffChunk.Size >= 4)
            {
                riffChunk.FormType = br.ReadBytes(4);
                fs.Position -= 4;
            }

            return riffChunk;
        }

        public void SetWaveFormat(WaveFormat waveFormat)
        {
            this.WaveFormat = waveFormat;
        }
        public WaveInfo ShallowCopy()
        {
            // The copy shares its chunks and WaveFormat with the original, so changing Channels
            // through one shows in the other.
            return (WaveInfo)MemberwiseClone();
        }
    }
}
