/*
 * Exercises the main window's session controls through the Console fixture. The fixture builds the
 * form and reaches its private handlers, fields and controls by name through Call, Get, Set and
 * Ctl, and it queries the database through Sql. Each test calls OpenSession first, so the volume,
 * knob and meter handlers are exercised only on an open session. The assertions read private
 * fields such as sessionRun, musicVol and currentMicVol directly, so renaming those fields breaks
 * the tests even when behaviour is unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MelvoTec.Tests
{
    public class SessionTests
    {
        [Fact]
        public void OpensAndClosesTheSession()
        {
            using (Console c = new Console())
            {
                // The start button image is captured before the session opens, so the reference
                // check below can show that OpenSession put a different picture in its place.
                Image light = c.Ctl<PictureBox>("pBox_startSes").Image;
                // OpenSession is a toggle: this first call opens the session, sets the caller
                // row's Status to 1 and starts timer_ses, and the second call below closes it
                // again.
                c.OpenSession();
                Assert.Equal(1, Convert.ToInt32(Console.Sql("SELECT Status FROM caller WHERE CallerID = 1")));
                Assert.True((bool)c.Get("sessionRun"));
                Assert.NotEqual(IntPtr.Zero, (IntPtr)c.Get("sesHandle"));
                Assert.Equal("一号呼叫台", c.Ctl<Label>("lblSesName").Text);
                Assert.True(c.Ctl<Timer>("timer_ses").Enabled);
                Assert.NotSame(light, c.Ctl<PictureBox>("pBox_startSes").Image);

                // One tick of timer_ses advances the shown elapsed time by one second, from zero
                // to 00:00:01.
                c.Call("timer_ses_Tick", null, null);
                Assert.Equal("00:00:01", c.Ctl<Label>("lblSTime").Text);

                // The second call closes the session: Status returns to 0, the handle is cleared,
                // the timer stops and the clock label goes back to zero.
                c.OpenSession();
                Assert.Equal(0, Convert.ToInt32(Console.Sql("SELECT Status FROM caller WHERE CallerID = 1")));
                Assert.False((bool)c.Get("sessionRun"));
                Assert.Equal(IntPtr.Zero, (IntPtr)c.Get("sesHandle"));
                Assert.False(c.Ctl<Timer>("timer_ses").Enabled);
                Assert.Equal("00:00:00", c.Ctl<Label>("lblSTime").Text);
            }
        }

        [Fact]
        public void MutesAndUnmutesTheMusic()
        {
            using (Console c = new Console())
            {
                c.OpenSession();
                c.Call("pBox_audio_MouseClick", null, Console.Left(5, 5));
                // A single click mutes the music while currentMusicVol stays at 10, so muting does
                // not wipe the stored level; the double click turns the music back on.
                Assert.False((bool)c.Get("musicVol"));
                Assert.Equal(10, c.Get("currentMusicVol"));
                c.Call("pBox_audio_MouseDoubleClick", null, Console.Left(5, 5));
                Assert.True((bool)c.Get("musicVol"));
            }
        }

        [Theory]
        [InlineData("audio", "currentMusicVol", 69)]
        [InlineData("mic", "currentMicVol", 91)]
        public void DraggingAKnobSetsItsLevel(string knob, string level, int y)
        {
            using (Console c = new Console())
            {
                c.OpenSession();
                // Handler names are built from the knob argument, so the audio and mic knobs run
                // the same drag sequence and differ only in the expected y of the knob.
                string handler = "pBox_" + knob + "Adjust_MouseMove";
                c.Call("pBox_" + knob + "Adjust_MouseDown", null, Console.Left(3, 3));
                // Each move measures the pointer against where the previous move left it.
                c.Drag(handler, 500);
                // Going from 500 to 508 is an 8-pixel step, and repeating 508 is a zero step, so
                // the expected level 12 and the x of 92 must both come from that one step.
                c.Drag(handler, 508);
                c.Drag(handler, 508);
                Assert.Equal(12, c.Get(level));
                Assert.Equal(new Point(92, y), c.Ctl<PictureBox>("pBox_" + knob + "Adjust").Location);
                // Releasing the knob leaves its channel switched on at the new level.
                c.Call("pBox_" + knob + "Adjust_MouseUp", null, Console.Left(3, 3));
                Assert.True((bool)c.Get(knob == "audio" ? "musicVol" : "micVol"));
            }
        }

        [Fact]
        public void TheMicrophoneDucksTheMusicByTheChosenAmount()
        {
            using (Console c = new Console())
            {
                c.OpenSession();
                // Menu item 14 sets the ducking amount to 5 and becomes the only checked choice,
                // which clears toolStripMenuItem3.
                c.Call("toolStripMenuItem14_Click", null, EventArgs.Empty);
                Assert.Equal(5, c.Get("minus"));
                Assert.True(c.Ctl<ToolStripMenuItem>("toolStripMenuItem14").Checked);
                Assert.False(c.Ctl<ToolStripMenuItem>("toolStripMenuItem3").Checked);
                c.Set("currentMusicVol", 12);

                // With the music at 12 and a ducking amount of 5, switching the mic on moves the
                // music knob from x 92 to x 72, and switching it off moves it back to 92.
                c.Call("pBox_mic_MouseClick", null, Console.Left(5, 5));
                Assert.True((bool)c.Get("micVol"));
                Assert.Equal(new Point(72, 69), c.Ctl<PictureBox>("pBox_audioAdjust").Location);

                c.Call("pBox_mic_MouseClick", null, Console.Left(5, 5));
                Assert.False((bool)c.Get("micVol"));
                Assert.Equal(new Point(92, 69), c.Ctl<PictureBox>("pBox_audioAdjust").Location);
            }
        }

        [Fact]
        public void MutingTheMicrophoneByItsKnobResetsTheMicrophoneMeter()
        {
            using (Console c = new Console())
            {
                c.OpenSession();
                PictureBox mic = c.Ctl<PictureBox>("pBox_micStrength"), music = c.Ctl<PictureBox>("pBox_audioStrength");
                Image micBefore = mic.Image, musicBefore = music.Image;
                c.Call("pBox_micAdjust_MouseDown", null, Console.Left(3, 3));
                // Dragging from 500 to 458 is a 42-pixel step, which brings the mic level to 0 and
                // also switches the mic off.
                c.Drag("pBox_micAdjust_MouseMove", 500);
                c.Drag("pBox_micAdjust_MouseMove", 458);
                c.Drag("pBox_micAdjust_MouseMove", 458);
                Assert.Equal(0, c.Get("currentMicVol"));
                Assert.False((bool)c.Get("micVol"));
                // Only the mic meter gets a new image; the music meter keeps the very same Image
                // instance.
                Assert.NotSame(micBefore, mic.Image);
                Assert.Same(musicBefore, music.Image);
            }
        }

        [Fact]
        public void TheMetersFollowThePlayingMusic()
        {
            using (Console c = new Console("a"))
            {
                c.OpenSession();
                // After Play(0), one tick of timer_strength sets audioStrength to 3, while
                // micStrength stays 0 until the mic is switched on.
                c.Play(0);
                c.Call("timer_strength_Tick", null, null);
                Assert.Equal(3, c.Get("audioStrength"));
                Assert.Equal(0, c.Get("micStrength"));
                c.Call("pBox_mic_MouseClick", null, Console.Left(5, 5));
                c.Call("timer_strength_Tick", null, null);
                Assert.Equal(3, c.Get("micStrength"));
                // Clicking the play button again drops audioStrength to 0 on the next tick.
                c.Call("pBox_play_MouseClick", null, Console.Left(5, 5));
                c.Call("timer_strength_Tick", null, null);
                Assert.Equal(0, c.Get("audioStrength"));
            }
        }
    }
}
