/*
 * Plays XACT cues through SoundManager and checks both the engine's bookkeeping and what is really
 * heard. SoundFixture, shared by the "Sound" collection, sends OpenAL's output to a wave file and
 * writes a one-cue bank set. Each test builds a SoundItem on those banks, plays cues and pumps the
 * manager in real time with UpdateFor. LoudFrames reads the wave back and counts loud samples, and
 * Tracked reads the item's private cue lists by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Black.Surface2DEngine.Sound;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    /// <summary>
    /// Points OpenAL Soft (bundled with MonoGame) at its wave writer before the first audio call,
    /// so that what plays is written to a file, and writes the XACT files beside the tests.
    /// </summary>
    public class SoundFixture
    {
        /// <summary>
        /// A fresh name for each run, so separate runs never write to the same output file.
        /// </summary>
        public readonly string WavePath = Path.Combine(Path.GetTempPath(), "EngineSound-" + Guid.NewGuid().ToString("N") + ".wav");

        [DllImport("libc")]
        private static extern int setenv(string p_sName, string p_sValue, int p_iOverwrite);

        public SoundFixture()
        {
            string sConf = WavePath + ".conf";
            // One channel of 16-bit samples at 22050 Hz, the same rate as the tone written below,
            // so one frame is one two-byte sample.
            File.WriteAllText(sConf, "[general]\ndrivers=wave\nchannels=mono\nsample-type=int16\nfrequency=22050\n[wave]\nfile=" + WavePath + "\n");
            // The native library reads the process environment, which .NET's own copy does not reach.
            setenv("ALSOFT_CONF", sConf, 1);
            // Writes a 0.4 s tone at 22050 Hz, played by the cue named "beep".
            XactFiles.Write(Path.Combine(AppContext.BaseDirectory, "sound"), "tone", "beep", 22050, 0.4f);
        }

        public long WaveLength()
        {
            // Gives 0 while nothing has been written yet.
            return File.Exists(WavePath) ? new FileInfo(WavePath).Length : 0;
        }

        /// <summary>
        /// Frames of the written wave that are not silent, from a length of the file on.
        /// </summary>
        public int LoudFrames(long p_lFrom)
        {
            byte[] oWave;
            // FileShare.ReadWrite lets the file be read while the audio library may still hold it
            // open for writing.
            using (FileStream oStream = new FileStream(WavePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (MemoryStream oCopy = new MemoryStream())
            {
                oStream.CopyTo(oCopy);
                oWave = oCopy.ToArray();
            }
            // A RIFF wave's chunks start after its 12-byte header. Each chunk is a 4-byte id, a
            // 4-byte length and its data, so skipping 8 plus the length walks to the "data" chunk.
            int iData = 12;
            while (System.Text.Encoding.ASCII.GetString(oWave, iData, 4) != "data")
                iData += 8 + BitConverter.ToInt32(oWave, iData + 4);
            int iLoud = 0;
            // Starts at the later of the sample data and p_lFrom, rounded down to an even offset
            // so reads stay aligned on 16-bit samples.
            for (long i = Math.Max(iData + 8, p_lFrom & ~1L); i + 1 < oWave.Length; i += 2)
            {
                // A sample counts as loud when its magnitude passes 2000 out of 32767.
                if (Math.Abs(BitConverter.ToInt16(oWave, (int)i)) > 2000)
                    iLoud++;
            }
            return iLoud;
        }
    }

    [CollectionDefinition("Sound")]
    public class SoundCollection : ICollectionFixture<SoundFixture>
    {
    }

    [Collection("Sound")]
    public class SoundTests
    {
        private readonly SoundFixture m_oFixture;

        public SoundTests(SoundFixture p_oFixture)
        {
            m_oFixture = p_oFixture;
        }

        private static SoundItem Item(string p_sId)
        {
            SoundItem oItem = new SoundItem(p_sId, "sound/tone");
            oItem.AddWaveBank("sound/tone");
            oItem.AddSoundBank("sound/tone");
            return oItem;
        }

        private static void UpdateFor(SoundManager p_oManager, int p_iMilliseconds)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            // Audio plays in real time, so the manager is updated about every 10 ms until the
            // given wall-clock time has passed.
            while (oWatch.ElapsedMilliseconds < p_iMilliseconds)
            {
                p_oManager.Update();
                Thread.Sleep(10);
            }
        }

        private static List<Cue> Tracked(SoundItem p_oItem, string p_sList)
        {
            return (List<Cue>)typeof(SoundItem).GetField(p_sList, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_oItem);
        }

        [Fact]
        public void ACuePlaysByNameAndItsToneIsHeard()
        {
            using (SoundManager oManager = new SoundManager())
            {
                SoundItem oItem = Item("effets");
                Assert.True(oManager.Add(oItem));
                // A second item with an id already in use is refused, and the first one is kept.
                Assert.False(oManager.Add(Item("effets")));
                Assert.Same(oItem, oManager["effets"]);

                // Only samples written after this length belong to the cue played next.
                long lFrom = m_oFixture.WaveLength();
                Cue oCue = oItem.Play("beep", PlayOption.Dispose);
                Assert.True(oCue.IsPlaying);
                // One second covers the 0.4 s tone with margin.
                UpdateFor(oManager, 1000);
                // Once stopped, a cue played with Dispose is dropped.
                Assert.True(oCue.IsDisposed);
                Assert.Empty(Tracked(oItem, "m_oAutoDispose"));
                // The count below expects 6000 to 11000 loud samples. 0.4 × 22050 is 8820 samples,
                // and a 440 Hz sine of amplitude 20000 passes 2000 in about 93% of them, some
                // 8250.
                Thread.Sleep(300);
                // 0.4 s of tone at the device's 22050 Hz.
                Assert.InRange(m_oFixture.LoudFrames(lFrom), 6000, 11000);

                // An unknown cue name gives null.
                Assert.Null(oItem.Play("silence", PlayOption.None));
                oManager.Remove("effets");
                Assert.False(oManager.Exist("effets"));
                // After removal the item no longer holds an audio engine, as the private field
                // read here shows.
                Assert.Null(typeof(SoundItem).GetField("m_oEngine", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oItem));
            }
        }

        [Fact]
        public void ALoopedCueStartsAgainUntilEverythingIsStopped()
        {
            using (SoundManager oManager = new SoundManager())
            {
                SoundItem oItem = Item("musique");
                oManager.Add(oItem);
                Cue oFirst = oItem.Play("beep", PlayOption.Loop);
                Cue oPlain = oItem.Play("beep", PlayOption.None);
                // 700 ms is longer than the 0.4 s tone, so the looped cue has ended and been
                // replaced at least once.
                UpdateFor(oManager, 700);
                List<Cue> oLoop = Tracked(oItem, "m_oAutoLoop");
                Assert.Single(oLoop);
                // The loop list now holds a fresh cue, not the first one, which was disposed when
                // replaced.
                Assert.NotSame(oFirst, oLoop[0]);
                Assert.True(oFirst.IsDisposed);
                Assert.True(oLoop[0].IsPlaying);
                // A cue played with no option is left to the caller.
                Assert.False(oPlain.IsDisposed);

                // After StopAll the loop list is emptied and the cue that was current is disposed.
                Cue oCurrent = oLoop[0];
                oItem.StopAll();
                Assert.Empty(oLoop);
                Assert.True(oCurrent.IsDisposed);
                // Further updates must not restart anything once StopAll has emptied the loop
                // list.
                UpdateFor(oManager, 100);
                Assert.Empty(oLoop);
                // Stops the cue left to the caller, so it does not keep sounding.
                oPlain.Stop(AudioStopOptions.Immediate);
            }
        }
    }
}
