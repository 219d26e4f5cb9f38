using System;
using System.IO;
using System.Text;

namespace Black.Surface2DEngine.Tests
{
    /// <summary>
    /// Writes the smallest XACT files that MonoGame's AudioEngine, WaveBank and SoundBank read:
    /// global settings with one category, a wave bank holding one 16-bit mono PCM tone, and a
    /// sound bank with one simple cue that plays it.
    /// </summary>
    public static class XactFiles
    {
        public static void Write(string p_sFolder, string p_sName, string p_sCue, int p_iRate, float p_fSeconds)
        {
            Directory.CreateDirectory(p_sFolder);
            File.WriteAllBytes(Path.Combine(p_sFolder, p_sName + ".xgs"), Settings());
            File.WriteAllBytes(Path.Combine(p_sFolder, p_sName + ".xwb"), WaveBank(p_sName, Tone(p_iRate, p_fSeconds), p_iRate));
            File.WriteAllBytes(Path.Combine(p_sFolder, p_sName + ".xsb"), SoundBank(p_sName, p_sCue));
        }

        private static byte[] Tone(int p_iRate, float p_fSeconds)
        {
            int iCount = (int)(p_iRate * p_fSeconds);
            byte[] oData = new byte[iCount * 2];
            for (int i = 0; i < iCount; i++)
            {
                short nSample = (short)(Math.Sin(2 * Math.PI * 440 * i / p_iRate) * 20000);
                BitConverter.GetBytes(nSample).CopyTo(oData, i * 2);
            }
            return oData;
        }

        private static byte[] Build(Action<BinaryWriter> p_oBody)
        {
            using (MemoryStream oStream = new MemoryStream())
            using (BinaryWriter oWriter = new BinaryWriter(oStream))
            {
                p_oBody(oWriter);
                oWriter.Flush();
                return oStream.ToArray();
            }
        }

        private static void Name64(BinaryWriter p_oWriter, string p_sName)
        {
            byte[] oName = new byte[64];
            Encoding.UTF8.GetBytes(p_sName).CopyTo(oName, 0);
            p_oWriter.Write(oName);
        }

        private static byte[] Settings()
        {
            const uint HEADER = 77, CATEGORY = 10;
            return Build(w =>
            {
                w.Write(Encoding.ASCII.GetBytes("XGSF"));
                w.Write((ushort)0); w.Write((ushort)42); w.Write((ushort)0);
                w.Write(0u); w.Write(0u); w.Write((byte)3);
                w.Write((ushort)1);                        // categories
                w.Write((ushort)0);                        // variables
                w.Write((ushort)0); w.Write((ushort)0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0); // rpc, dsp presets, dsp params
                w.Write(HEADER);                           // categories offset
                w.Write(0u);                               // variables offset
                w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u);
                w.Write(HEADER + CATEGORY);                // category names offset
                w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u);
                // The category: no instance limit, no fades, 0 dB, public.
                w.Write((byte)0xff); w.Write((ushort)0); w.Write((ushort)0); w.Write((byte)0);
                w.Write((ushort)0); w.Write((byte)0xb4); w.Write((byte)2);
                w.Write(Encoding.ASCII.GetBytes("Default\0"));
            });
        }

        private static byte[] WaveBank(string p_sName, byte[] p_oData, int p_iRate)
        {
            const int HEADER = 52, BANK = 84, ENTRY = 24;
            // PCM, one channel, the rate, a block of two bytes, 16 bits.
            int iFormat = (1 << 2) | (p_iRate << 5) | (2 << 23) | (1 << 31);
            return Build(w =>
            {
                w.Write(Encoding.ASCII.GetBytes("WBND"));
                w.Write(46); w.Write(44);                  // version, header version
                w.Write(HEADER); w.Write(BANK);            // bank data
                w.Write(HEADER + BANK); w.Write(ENTRY);    // entry metadata
                w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                w.Write(HEADER + BANK + ENTRY); w.Write(p_oData.Length); // wave data
                w.Write(0); w.Write(1);                    // flags, entries
                Name64(w, p_sName);
                w.Write(ENTRY); w.Write(64); w.Write(4);
                w.Write(0); w.Write(iFormat); w.Write(0); w.Write(p_oData.Length); w.Write(0); w.Write(0);
                w.Write(p_oData);
            });
        }

        private static byte[] SoundBank(string p_sWaveBank, string p_sCue)
        {
            const uint HEADER = 74, CUE = 5, SOUND = 12, BANKS = 64;
            return Build(w =>
            {
                w.Write(Encoding.ASCII.GetBytes("SDBK"));
                w.Write((ushort)0); w.Write((ushort)43); w.Write((ushort)0);
                w.Write(0u); w.Write(0u); w.Write((byte)3);
                w.Write((ushort)1); w.Write((ushort)0);    // simple and complex cues
                w.Write((ushort)0); w.Write((ushort)1);
                w.Write((byte)1);                          // wave banks
                w.Write((ushort)1);                        // sounds
                w.Write((ushort)(p_sCue.Length + 1));      // cue name table length
                w.Write((ushort)0);
                w.Write(HEADER);                           // simple cues
                w.Write(0u);                               // complex cues
                w.Write(HEADER + CUE + SOUND + BANKS);     // cue names
                w.Write(0u); w.Write(0u); w.Write(0u);
                w.Write(HEADER + CUE + SOUND);             // wave bank names
                w.Write(0u); w.Write(0u); w.Write(HEADER + CUE);
                // The cue, then its simple sound: category 0, 0 dB, track 0 of wave bank 0.
                w.Write((byte)0); w.Write(HEADER + CUE);
                w.Write((byte)0); w.Write((ushort)0); w.Write((byte)0xb4); w.Write((short)0);
                w.Write((byte)0); w.Write((ushort)0); w.Write((ushort)0); w.Write((byte)0);
                Name64(w, p_sWaveBank);
                w.Write(Encoding.ASCII.GetBytes(p_sCue + "\0"));
            });
        }
    }
}
