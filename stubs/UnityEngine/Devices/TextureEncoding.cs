// Stand-in for the game engine's API (UnityEngine): image-file helpers of Texture2D (reading a PNG/JPEG header's size, writing a baseline JPEG from the tables of the JPEG standard). Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class TextureEncoding
    {
        /// <summary>Width and height from a PNG or JPEG file's header.</summary>
        internal static bool ReadImageSize(byte[] data, out int width, out int height)
        {
            width = 0;
            height = 0;
            // Only the header is read, so a file cut off just after its size fields still gives a
            // size here, whereas Unity decodes the whole file and gives false for one it cannot
            // decode.
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47 && data[4] == 0x0D && data[5] == 0x0A && data[6] == 0x1A && data[7] == 0x0A)
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return width > 0 && height > 0;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 3 < data.Length)
                {
                    if (data[i] != 0xFF) return false;
                    byte marker = data[i + 1];
                    if (marker == 0xFF) { i++; continue; }
                    if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) { i += 2; continue; }
                    if (marker == 0xD9 || marker == 0xDA) return false;
                    int length = (data[i + 2] << 8) | data[i + 3];
                    bool isFrame = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                    if (isFrame)
                    {
                        if (i + 8 >= data.Length) return false;
                        height = (data[i + 5] << 8) | data[i + 6];
                        width = (data[i + 7] << 8) | data[i + 8];
                        return width > 0 && height > 0;
                    }
                    i += 2 + length;
                }
            }
            return false;
        }

        private static readonly int[] ZigZag =
        {
            0, 1, 8, 16, 9, 2, 3, 10, 17, 24, 32, 25, 18, 11, 4, 5,
            12, 19, 26, 33, 40, 48, 41, 34, 27, 20, 13, 6, 7, 14, 21, 28,
            35, 42, 49, 56, 57, 50, 43, 36, 29, 22, 15, 23, 30, 37, 44, 51,
            58, 59, 52, 45, 38, 31, 39, 46, 53, 60, 61, 54, 47, 55, 62, 63
        };

        private static readonly int[] LumQuant =
        {
            16, 11, 10, 16, 24, 40, 51, 61,
            12, 12, 14, 19, 26, 58, 60, 55,
            14, 13, 16, 24, 40, 57, 69, 56,
            14, 17, 22, 29, 51, 87, 80, 62,
            18, 22, 37, 56, 68, 109, 103, 77,
            24, 35, 55, 64, 81, 104, 113, 92,
            49, 64, 78, 87, 103, 121, 120, 101,
            72, 92, 95, 98, 112, 100, 103, 99
        };

        private static readonly int[] ChromQuant =
        {
            17, 18, 24, 47, 99, 99, 99, 99,
            18, 21, 26, 66, 99, 99, 99, 99,
            24, 26, 56, 99, 99, 99, 99, 99,
            47, 66, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99
        };

        private static readonly byte[] DcLumBits = { 0, 1, 5, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        private static readonly byte[] DcLumVals = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        private static readonly byte[] DcChromBits = { 0, 3, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 };
        private static readonly byte[] DcChromVals = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        private static readonly byte[] AcLumBits = { 0, 2, 1, 3, 3, 2, 4, 3, 5, 5, 4, 4, 0, 0, 1, 0x7d };
        private static readonly byte[] AcLumVals =
        {
            0x01, 0x02, 0x03, 0x00, 0x04, 0x11, 0x05, 0x12, 0x21, 0x31, 0x41, 0x06, 0x13, 0x51, 0x61, 0x07,
            0x22, 0x71, 0x14, 0x32, 0x81, 0x91, 0xa1, 0x08, 0x23, 0x42, 0xb1, 0xc1, 0x15, 0x52, 0xd1, 0xf0,
            0x24, 0x33, 0x62, 0x72, 0x82, 0x09, 0x0a, 0x16, 0x17, 0x18, 0x19, 0x1a, 0x25, 0x26, 0x27, 0x28,
            0x29, 0x2a, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49,
            0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69,
            0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7a, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89,
            0x8a, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5, 0xa6, 0xa7,
            0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4, 0xb5, 0xb6, 0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3, 0xc4, 0xc5,
            0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2, 0xd3, 0xd4, 0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda, 0xe1, 0xe2,
            0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9, 0xea, 0xf1, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8,
            0xf9, 0xfa
        };
        private static readonly byte[] AcChromBits = { 0, 2, 1, 2, 4, 4, 3, 4, 7, 5, 4, 4, 0, 1, 2, 0x77 };
        private static readonly byte[] AcChromVals =
        {
            0x00, 0x01, 0x02, 0x03, 0x11, 0x04, 0x05, 0x21, 0x31, 0x06, 0x12, 0x41, 0x51, 0x07, 0x61, 0x71,
            0x13, 0x22, 0x32, 0x81, 0x08, 0x14, 0x42, 0x91, 0xa1, 0xb1, 0xc1, 0x09, 0x23, 0x33, 0x52, 0xf0,
            0x15, 0x62, 0x72, 0xd1, 0x0a, 0x16, 0x24, 0x34, 0xe1, 0x25, 0xf1, 0x17, 0x18, 0x19, 0x1a, 0x26,
            0x27, 0x28, 0x29, 0x2a, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48,
            0x49, 0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68,
            0x69, 0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7a, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87,
            0x88, 0x89, 0x8a, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5,
            0xa6, 0xa7, 0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4, 0xb5, 0xb6, 0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3,
            0xc4, 0xc5, 0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2, 0xd3, 0xd4, 0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda,
            0xe2, 0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9, 0xea, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8,
            0xf9, 0xfa
        };

        private sealed class HuffTable
        {
            internal readonly int[] Codes = new int[256];
            internal readonly int[] Sizes = new int[256];

            internal HuffTable(byte[] bits, byte[] vals)
            {
                int code = 0, k = 0;
                for (int len = 1; len <= 16; len++)
                {
                    for (int i = 0; i < bits[len - 1]; i++)
                    {
                        Codes[vals[k]] = code;
                        Sizes[vals[k]] = len;
                        k++;
                        code++;
                    }
                    code <<= 1;
                }
            }
        }

        private sealed class BitWriter
        {
            internal readonly List<byte> Bytes = new List<byte>();
            private int m_Buffer;
            private int m_Count;

            internal void Write(int value, int length)
            {
                for (int i = length - 1; i >= 0; i--)
                {
                    m_Buffer = (m_Buffer << 1) | ((value >> i) & 1);
                    m_Count++;
                    if (m_Count == 8) Flush();
                }
            }

            private void Flush()
            {
                byte b = (byte)m_Buffer;
                Bytes.Add(b);
                if (b == 0xFF) Bytes.Add(0);
                m_Buffer = 0;
                m_Count = 0;
            }

            internal void Finish()
            {
                while (m_Count != 0) Write(1, 1);
            }
        }

        private static int[] ScaleQuant(int[] table, int quality)
        {
            quality = Mathf.Clamp(quality, 1, 100);
            int scale = quality < 50 ? 5000 / quality : 200 - quality * 2;
            int[] result = new int[64];
            for (int i = 0; i < 64; i++) result[i] = Mathf.Clamp((table[i] * scale + 50) / 100, 1, 255);
            return result;
        }

        /// <summary>A baseline JPEG (4:4:4, the standard's tables scaled to the quality) of pixels stored bottom row first.</summary>
        internal static byte[] EncodeJpeg(Color32[] pixels, int width, int height, int quality)
        {
            if (width <= 0 || height <= 0 || width > 65535 || height > 65535) return new byte[0];
            int[] qLum = ScaleQuant(LumQuant, quality);
            int[] qChrom = ScaleQuant(ChromQuant, quality);
            HuffTable dcLum = new HuffTable(DcLumBits, DcLumVals), acLum = new HuffTable(AcLumBits, AcLumVals);
            HuffTable dcChrom = new HuffTable(DcChromBits, DcChromVals), acChrom = new HuffTable(AcChromBits, AcChromVals);

            List<byte> o = new List<byte>();
            o.Add(0xFF); o.Add(0xD8);
            // APP0 JFIF
            o.AddRange(new byte[] { 0xFF, 0xE0, 0, 16, 0x4A, 0x46, 0x49, 0x46, 0, 1, 1, 0, 0, 1, 0, 1, 0, 0 });
            // DQT
            o.Add(0xFF); o.Add(0xDB); o.Add(0); o.Add(132);
            o.Add(0); for (int i = 0; i < 64; i++) o.Add((byte)qLum[ZigZag[i]]);
            o.Add(1); for (int i = 0; i < 64; i++) o.Add((byte)qChrom[ZigZag[i]]);
            // SOF0
            o.AddRange(new byte[] { 0xFF, 0xC0, 0, 17, 8, (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 3, 1, 0x11, 0, 2, 0x11, 1, 3, 0x11, 1 });
            // DHT
            int dhtLength = 2 + 4 * 17 + DcLumVals.Length + AcLumVals.Length + DcChromVals.Length + AcChromVals.Length;
            o.Add(0xFF); o.Add(0xC4); o.Add((byte)(dhtLength >> 8)); o.Add((byte)dhtLength);
            AddTable(o, 0x00, DcLumBits, DcLumVals);
            AddTable(o, 0x10, AcLumBits, AcLumVals);
            AddTable(o, 0x01, DcChromBits, DcChromVals);
            AddTable(o, 0x11, AcChromBits, AcChromVals);
            // SOS
            o.AddRange(new byte[] { 0xFF, 0xDA, 0, 12, 3, 1, 0x00, 2, 0x11, 3, 0x11, 0, 63, 0 });

            BitWriter bits = new BitWriter();
            float[] yBlock = new float[64], cbBlock = new float[64], crBlock = new float[64];
            int prevY = 0, prevCb = 0, prevCr = 0;
            for (int by = 0; by < height; by += 8)
            {
                for (int bx = 0; bx < width; bx += 8)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        int row = Math.Min(by + j, height - 1);
                        int srcRow = height - 1 - row; // the texture's first row is the bottom one
                        for (int i = 0; i < 8; i++)
                        {
                            int col = Math.Min(bx + i, width - 1);
                            Color32 p = pixels[srcRow * width + col];
                            float r = p.r, g = p.g, b = p.b;
                            yBlock[j * 8 + i] = 0.299f * r + 0.587f * g + 0.114f * b - 128f;
                            cbBlock[j * 8 + i] = -0.168736f * r - 0.331264f * g + 0.5f * b;
                            crBlock[j * 8 + i] = 0.5f * r - 0.418688f * g - 0.081312f * b;
                        }
                    }
                    prevY = EncodeBlock(bits, yBlock, qLum, prevY, dcLum, acLum);
                    prevCb = EncodeBlock(bits, cbBlock, qChrom, prevCb, dcChrom, acChrom);
                    prevCr = EncodeBlock(bits, crBlock, qChrom, prevCr, dcChrom, acChrom);
                }
            }
            bits.Finish();
            o.AddRange(bits.Bytes);
            o.Add(0xFF); o.Add(0xD9);
            return o.ToArray();
        }

        private static void AddTable(List<byte> o, byte classAndId, byte[] bits, byte[] vals)
        {
            o.Add(classAndId);
            o.AddRange(bits);
            o.AddRange(vals);
        }

        private static readonly float[,] Cos = CreateCos();

        private static float[,] CreateCos()
        {
            float[,] c = new float[8, 8];
            for (int x = 0; x < 8; x++)
                for (int u = 0; u < 8; u++)
                    c[x, u] = (float)Math.Cos((2 * x + 1) * u * Math.PI / 16.0);
            return c;
        }

        private static int EncodeBlock(BitWriter bits, float[] block, int[] quant, int prevDc, HuffTable dc, HuffTable ac)
        {
            int[] q = new int[64];
            float invSqrt2 = (float)(1.0 / Math.Sqrt(2.0));
            for (int v = 0; v < 8; v++)
            {
                for (int u = 0; u < 8; u++)
                {
                    float sum = 0f;
                    for (int y = 0; y < 8; y++)
                        for (int x = 0; x < 8; x++)
                            sum += block[y * 8 + x] * Cos[x, u] * Cos[y, v];
                    float cu = u == 0 ? invSqrt2 : 1f, cv = v == 0 ? invSqrt2 : 1f;
                    float coefficient = 0.25f * cu * cv * sum;
                    q[v * 8 + u] = (int)Math.Round(coefficient / quant[v * 8 + u]);
                }
            }

            int diff = q[0] - prevDc;
            WriteValue(bits, dc, 0, diff);

            int run = 0;
            for (int k = 1; k < 64; k++)
            {
                int value = q[ZigZag[k]];
                if (value == 0) { run++; continue; }
                while (run > 15)
                {
                    bits.Write(ac.Codes[0xF0], ac.Sizes[0xF0]);
                    run -= 16;
                }
                WriteValue(bits, ac, run, value);
                run = 0;
            }
            if (run > 0) bits.Write(ac.Codes[0x00], ac.Sizes[0x00]);
            return q[0];
        }

        private static void WriteValue(BitWriter bits, HuffTable table, int run, int value)
        {
            int magnitude = Math.Abs(value);
            int category = 0;
            while (magnitude > 0) { category++; magnitude >>= 1; }
            int symbol = (run << 4) | category;
            bits.Write(table.Codes[symbol], table.Sizes[symbol]);
            if (category > 0)
            {
                int extra = value < 0 ? value + (1 << category) - 1 : value;
                bits.Write(extra, category);
            }
        }
    }
}
