/*
 * Reads the header of a RIFF/WAVE file: it checks the RIFF and WAVE tags, then walks the subchunks
 * in whatever order they appear, recording the fmt fields and the data chunk's size and start
 * offset and skipping the rest. The constructor opens and closes the file itself; the loader then
 * reopens it and seeks to DataPos to read the samples. Failures such as a missing file, wrong tags
 * or a truncated chunk header leave the constructor as exceptions. FmtPos and DataPos stay -1 for
 * a chunk that was never found.
 */
using System;
using System.Text;
using System.IO;

namespace BveTool.OpenAL
{
    public struct WaveHeader
    {
        //From http://www.sonicspot.com/guide/wavefiles.html

        // <RIFF Chuck> http://www.sonicspot.com/guide/riffstructure.html

        public byte[] riffID;//4byte ChunkID
        /// <summary>
        /// The walk below ends at end of stream, not at the offset this size implies.
        /// </summary>
        public UInt32 size;//4byte ChunkSize;
        public byte[] wavID; //4byte Format "WAVE"

        // <Fotmat Chunk> http://www.sonicspot.com/guide/wavefiles.html#wavefilechunks

        public byte[] fmtID; //4byte Subchank1ID = "fmt"
        /// <summary>
        /// 16 for plain PCM; a larger value means extra bytes after the six fields, which are
        /// skipped below.
        /// </summary>
        public UInt32 fmtSize; //4byte Subchank1Size //24+拡張パラメータ
        public UInt16 format;//2byte AudioFormat;
        public UInt16 channels;//2byte NumChannel;
        public UInt32 sampleRate;//4byte SampleRate;
        public UInt32 bytePerSec;//4byte ByteRate;
        public UInt16 blockSize;//2byte BlockAlign;
        /// <summary>
        /// The loader pairs this with channels to pick the OpenAL sample format.
        /// </summary>
        public UInt16 bit;//2byte BitsPerSample;

        //拡張パラメータ, SIZEはfmtSizeに示される

        //fotmatが PCM以外の場合はここに拡張パラメータ

        // <Data Chunk> http://www.sonicspot.com/guide/wavefiles.html#wavefilechunks

        public byte[] dataID;//4byte Subchank2ID = "data"
        /// <summary>
        /// Byte count of the samples; the loader reads exactly this many from DataPos.
        /// </summary>
        public UInt32 dataSize;//4byte data_size;

        /// <summary>
        /// fmtチャンクの先頭インデックスを示す
        /// </summary>
        private long fmtPos;
        /// <summary>
        /// Absolute file offset of the first sample byte, just past the data chunk's 8-byte header;
        /// -1 when no data chunk was seen.
        /// </summary>
        private long dataPos;
        public long FmtPos
        {
            get { return fmtPos; }
        }

        public long DataPos
        {
            get { return dataPos; }
        }

        public WaveHeader(string path)
        {
            // Zeroes every field first, since a struct constructor must assign all fields before
            // it returns.
            this = new WaveHeader();
            try
            {
                using (System.IO.FileStream fs =
                    new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (System.IO.BinaryReader reader = new System.IO.BinaryReader(fs))
                {
                    try
                    {
                        // <RIFF Chuck>
                        riffID = reader.ReadBytes(4);
                        size = reader.ReadUInt32();
                        wavID = reader.ReadBytes(4);

                        // <check RIFF>
                        if (!checkTag(riffID, "RIFF") || !checkTag(wavID, "WAVE"))
                        {
                            // Leaves through the rethrows below to the caller, with the file
                            // closed by the using blocks.
                            throw new ArgumentException();
                        }

                        // <Chunk順不定に対応する>

                        //拡張パラメーターを許容するためにサブチャンクを順番に解釈
                        fmtPos = -1;
                        dataPos = -1;

                        // Runs until no byte remains. A file ending with fewer than 8 bytes of
                        // chunk header makes ReadUInt32 throw EndOfStreamException.
                        while (reader.PeekChar() != -1)
                        {
                            byte[] subChankIDTemp = reader.ReadBytes(4);
                            UInt32 subChankSizeTemp = reader.ReadUInt32();

                            // The tag has a trailing space because chunk IDs are exactly four
                            // bytes.
                            if (checkTag(subChankIDTemp, "fmt ")) // Formatチャンクの場合
                            {

                                //<buffer Format subchank>
                                fmtID = subChankIDTemp;
                                fmtSize = subChankSizeTemp;
                                // The position is just past the 8-byte chunk header, at the first
                                // format field.
                                fmtPos = fs.Position;

                                format = reader.ReadUInt16();
                                channels = reader.ReadUInt16();
                                sampleRate = reader.ReadUInt32();
                                bytePerSec = reader.ReadUInt32();
                                blockSize = reader.ReadUInt16();
                                bit = reader.ReadUInt16();

                                // The six fields take 16 bytes (2+2+4+4+2+2); for an 18-byte fmt
                                // chunk the remaining 2 bytes are skipped so the next read lands
                                // on a chunk header.
                                if (fmtSize > 16)
                                {
                                    //次のチャンクへジャンプ
                                    fs.Seek(fmtSize - 16, System.IO.SeekOrigin.Current);
                                }
                            }
                            else if (checkTag(subChankIDTemp, "data")) //Dataチャンクの場合
                            {
                                dataID = subChankIDTemp;
                                dataSize = subChankSizeTemp;
                                // Recorded before the skip so the loader can seek straight to the
                                // samples.
                                dataPos = fs.Position;

                                //データチャンクは無視する
                                fs.Seek(subChankSizeTemp + (subChankSizeTemp & 1), System.IO.SeekOrigin.Current);
                            }
                            else // 認識できないチャンクはスキップ
                            {
                                // Chunks are skipped by their declared size plus the pad byte
                                // that follows an odd-sized chunk.
                                fs.Seek(subChankSizeTemp + (subChankSizeTemp & 1), System.IO.SeekOrigin.Current);
                            }
                        }

                    }
                    catch
                    {
                        // Rethrows unchanged; the using blocks still close the stream.
                        throw;
                    }


                }

            }
            catch
            {
                throw;
            }

        }


        /// <summary>
        /// Compares the four raw bytes with the tag's UTF-8 bytes. A short read near the end of the
        /// file gives fewer than four bytes and so never matches.
        /// </summary>
        private bool checkTag(byte[] tagArray, string tag)
        {
            byte[] tagCompare = System.Text.Encoding.UTF8.GetBytes(tag);

            if (tagArray.Length != 4 || tagCompare.Length != 4)
            {
                return false;
            }

            for (int i = 0; i < 4; i++)
            {
                if (tagArray[i] != tagCompare[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
