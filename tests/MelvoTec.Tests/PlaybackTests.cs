/*
 * xUnit tests of the main form's music player. Each test builds a Console over named tracks,
 * invokes the form's handlers by name and checks its fields and controls. Playing treats
 * playStatus 0 as playing, and the tests expect 1 after a pause and 2 after a stop. The menu
 * handlers SingleToolStripMenuItem_Click, TSMItem1_Click_1 and TSMItem2_Click choose the play
 * mode, which decides what next, previous and the end of a track do. Several tests delete or
 * corrupt track files to check that those rows leave both the list view and FrmMain.playlistFiles
 * while playback goes on or stops.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelvoTec.Tests
{
    public class PlaybackTests
    {
        /// <summary>
        /// Gives the playing row's index, or -1 whenever playStatus is not 0, so one assertion
        /// checks both that playback runs and which row is playing.
        /// </summary>
        static int Playing(Console c) { return (int)c.Get("playStatus") == 0 ? (int)c.Get("lastIndex") : -1; }

        [Fact]
        public void PlaysPausesAndResumes()
        {
            using (Console c = new Console("a", "b"))
            {
                c.OpenSession();
                c.Play(1);
                // With tracks a and b, row 1 is "b". The title label shows it, and the playing row
                // is drawn white.
                Assert.Equal(1, Playing(c));
                Assert.Equal(2, c.Get("mp3Time"));
                Assert.Equal("b", c.Ctl<Label>("lblMusicName").Text);
                Assert.Equal(Color.White, c.Tracks.Items[1].ForeColor);
                Assert.True(c.Ctl<Timer>("timer_progress").Enabled);

                // A single click on the play button pauses and stops timer_playMusic. The double
                // click after it resumes the same row rather than starting another.
                c.Call("pBox_play_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(1, c.Get("playStatus"));
                Assert.False(c.Ctl<Timer>("timer_playMusic").Enabled);

                c.Call("pBox_play_MouseDoubleClick", null, Console.Left(5, 5));
                Assert.Equal(1, Playing(c));
                Assert.True(c.Ctl<Timer>("timer_playMusic").Enabled);
            }
        }

        [Fact]
        public void PlayWithoutASessionOnlyPrompts()
        {
            using (Console c = new Console("a"))
            {
                bool prompted = false;
                // No session is opened, so double-clicking a row must only raise the dialog, which
                // OnDialog closes. playStatus stays at 2 and nothing plays.
                Console.OnDialog(f => { prompted = true; f.Close(); });
                c.Call("playListFiles_MouseDoubleClick", null, Console.Left(5, 5));
                Assert.True(prompted);
                Assert.Equal(2, c.Get("playStatus"));
            }
        }

        [Fact]
        public void StopEndsTheTrack()
        {
            using (Console c = new Console("a"))
            {
                c.OpenSession();
                c.Play(0);
                // One tick of timer_playMusic moves the shown time on by one second. Stop then
                // resets it, hides the title, stops both timers and returns the knob to x = 5.
                c.Call("timer_playMusic_Tick", null, null);
                Assert.Equal("00:00:01", c.Ctl<Label>("lblMtime").Text);
                c.Call("pBox_stop_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(2, c.Get("playStatus"));
                Assert.Equal("00:00:00", c.Ctl<Label>("lblMtime").Text);
                Assert.False(c.Ctl<Label>("lblMusicName").Visible);
                Assert.False(c.Ctl<Timer>("timer_progress").Enabled);
                Assert.False(c.Ctl<Timer>("timer_strength").Enabled);
                Assert.Equal(new Point(5, 119), c.Ctl<PictureBox>("pBox_progressAdjust").Location);
            }
        }

        /// <summary>
        /// Starting from row 1 of three, next always reaches row 2. From the last row the first two
        /// modes stop (-1), while TSMItem2_Click wraps to row 0.
        /// </summary>
        [Theory]
        [InlineData("SingleToolStripMenuItem_Click", -1)]
        [InlineData("TSMItem1_Click_1", -1)]
        [InlineData("TSMItem2_Click", 0)]
        public void NextFollowsThePlayMode(string mode, int afterLast)
        {
            using (Console c = new Console("a", "b", "c"))
            {
                c.Call(mode, null, EventArgs.Empty);
                c.OpenSession();
                c.Play(1);
                c.Call("pBox_next_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(2, Playing(c));
                Assert.Equal("c", c.Ctl<Label>("lblMusicName").Text);
                c.Call("pBox_next_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(afterLast, Playing(c));
            }
        }

        /// <summary>
        /// From row 1, previous always reaches row 0. From row 0 the single mode stays at 0, while
        /// TSMItem2_Click wraps to the last row, 2.
        /// </summary>
        [Theory]
        [InlineData("SingleToolStripMenuItem_Click", 0)]
        [InlineData("TSMItem2_Click", 2)]
        public void PreviousAtTheFirstRowFollowsThePlayMode(string mode, int expected)
        {
            using (Console c = new Console("a", "b", "c"))
            {
                c.Call(mode, null, EventArgs.Empty);
                c.OpenSession();
                c.Play(1);
                c.Call("pBox_preview_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(0, Playing(c));
                c.Call("pBox_preview_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(expected, Playing(c));
            }
        }

        /// <summary>
        /// When track a ends on its own, the single mode stops (-1), while TSMItem1_Click_1 moves
        /// on to row 1.
        /// </summary>
        [Theory]
        [InlineData("SingleToolStripMenuItem_Click", -1)]
        [InlineData("TSMItem1_Click_1", 1)]
        public void TheEndOfATrackMovesOnByThePlayMode(string mode, int expected)
        {
            using (Console c = new Console("a", "b"))
            {
                c.Call(mode, null, EventArgs.Empty);
                c.OpenSession();
                c.Play(0);
                // Polls for at most 5000 ms until row 0 is no longer the playing one, so track a
                // must end within that time for the assertion to see the mode's choice.
                Console.WaitUntil(() => Playing(c) != 0, 5000);
                Assert.Equal(expected, Playing(c));
            }
        }

        [Fact]
        public void AMissingFileIsDroppedFromTheList()
        {
            using (Console c = new Console("a", "b", "c"))
            {
                // Removing b.mp3 before next makes the form drop b from both the rows and
                // playlistFiles[0] and play c, which is then row 1.
                File.Delete(Path.Combine(c.Dir, "b.mp3"));
                c.Call("TSMItem1_Click_1", null, EventArgs.Empty);
                c.OpenSession();
                c.Play(0);
                c.Call("pBox_next_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(new[] { "a", "c" }, c.Rows(c.Tracks));
                Assert.Equal(2, ((System.Collections.ArrayList)FrmMain.playlistFiles[0]).Count);
                Assert.Equal(1, Playing(c));
                Assert.Equal("c", c.Ctl<Label>("lblMusicName").Text);
            }
        }

        /// <summary>
        /// Each case deletes the last row's file while row 0 plays. Next then drops that row, finds
        /// nothing left to move to, and stops with playStatus 2, whatever the mode or click.
        /// </summary>
        [Theory]
        [InlineData("SingleToolStripMenuItem_Click", "pBox_next_MouseClick", "a b")]
        [InlineData("SingleToolStripMenuItem_Click", "pBox_next_MouseDoubleClick", "a b")]
        [InlineData("TSMItem1_Click_1", "pBox_next_MouseDoubleClick", "a b")]
        [InlineData("TSMItem2_Click", "pBox_next_MouseClick", "a")]
        [InlineData("TSMItem2_Click", "pBox_next_MouseDoubleClick", "a")]
        public void NextStopsWhenTheMissingFileItDropsWasTheLastRow(string mode, string next, string tracks)
        {
            string[] names = tracks.Split(' ');
            using (Console c = new Console(names))
            {
                c.Call(mode, null, EventArgs.Empty);
                c.OpenSession();
                c.Play(0);
                File.Delete(Path.Combine(c.Dir, names[names.Length - 1] + ".mp3"));
                c.Call(next, null, Console.Left(5, 5));
                Assert.Equal(names.Take(names.Length - 1), c.Rows(c.Tracks));
                Assert.Equal(2, c.Get("playStatus"));
                // Reads ListView's non-public updating field, which must be false so that the list
                // keeps redrawing after the row is dropped.
                Assert.False((bool)typeof(ListView).GetField("updating", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c.Tracks), "the list redraws");
            }
        }

        [Fact]
        public void AFileThatCannotBePlayedIsDroppedAndTheNextRowPlays()
        {
            using (Console c = new Console("a", "b"))
            {
                // Text in place of MP3 data makes a unplayable. Playing it drops the row and
                // starts b, which becomes row 0 after the removal.
                File.WriteAllText(Path.Combine(c.Dir, "a.mp3"), "not an mp3");
                c.Call("TSMItem1_Click_1", null, EventArgs.Empty);
                c.OpenSession();
                c.Play(0);
                Assert.Equal(new[] { "b" }, c.Rows(c.Tracks));
                Assert.Equal(0, Playing(c));
            }
        }

        [Fact]
        public void NextAfterDeletingThePlayingTrackPlaysTheRowThatFollowedIt()
        {
            using (Console c = new Console("a", "b", "c"))
            {
                c.OpenSession();
                c.Play(1);
                // Deleting the playing row b leaves c at index 1, and next plays that index
                // instead of skipping past it.
                c.Call("pBox_delete_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(new[] { "a", "c" }, c.Rows(c.Tracks));
                c.Call("pBox_next_MouseClick", null, Console.Left(5, 5));
                Assert.Equal(1, Playing(c));
                Assert.Equal("c", c.Ctl<Label>("lblMusicName").Text);
            }
        }

        [Fact]
        public void DoubleClickingARowPlaysItFromTheStart()
        {
            using (Console c = new Console("a", "b", "c"))
            {
                c.OpenSession();
                c.Play(0);
                // Row 2 is selected while row 0 plays, and the double click restarts playback on
                // row 2 from 00:00:00.
                c.Tracks.Items[2].Selected = true;
                c.Call("playListFiles_MouseDoubleClick", null, Console.Left(5, 5));
                Assert.Equal(2, Playing(c));
                Assert.Equal("00:00:00", c.Ctl<Label>("lblMtime").Text);
            }
        }

        [Fact]
        public void ATrackShorterThanASecondPlays()
        {
            using (Console c = new Console("a"))
            {
                string path = Path.Combine(c.Dir, "a.mp3");
                byte[] mp3 = File.ReadAllBytes(path);
                // Keeping a quarter of the bytes leaves a track shorter than a second, so mp3Time
                // is 0. Both the click and the double-click play handlers must still start it
                // after a stop.
                Array.Resize(ref mp3, mp3.Length / 4);
                File.WriteAllBytes(path, mp3);
                c.OpenSession();
                foreach (string play in new[] { "pBox_play_MouseClick", "pBox_play_MouseDoubleClick" })
                {
                    c.Call("pBox_stop_MouseClick", null, Console.Left(5, 5));
                    c.Call(play, null, Console.Left(5, 5));
                    Assert.Equal(0, c.Get("mp3Time"));
                    Assert.Equal(0, Playing(c));
                }
            }
        }

        [Fact]
        public void ClickingTheTrackSeeks()
        {
            using (Console c = new Console("a"))
            {
                c.OpenSession();
                c.Play(0);
                // A click at x 84 on the progress row (y 124) moves the knob there and sets both
                // played-time fields to 1. A click at y 60 leaves the knob at 84. A click on
                // pBox_progress at x 40 puts the knob at 46.
                c.Call("panel_player_MouseClick", null, Console.Left(84, 124));
                Assert.Equal(new Point(84, 119), c.Ctl<PictureBox>("pBox_progressAdjust").Location);
                Assert.Equal(1, c.Get("mp3playedTime"));
                Assert.Equal(1, c.Get("musicPlayedTime"));
                Assert.Equal(-1, c.Get("adjusttime"));
                c.Call("panel_player_MouseClick", null, Console.Left(164, 60));
                Assert.Equal(new Point(84, 119), c.Ctl<PictureBox>("pBox_progressAdjust").Location);
                c.Call("pBox_progress_MouseClick", null, Console.Left(40, 1));
                Assert.Equal(new Point(46, 119), c.Ctl<PictureBox>("pBox_progressAdjust").Location);
            }
        }

        [Fact]
        public void RowsShowTheTagOrTheFileName()
        {
            using (Console c = new Console("tagged", "plain"))
            {
                // A tagged file shows as "title - artist", and an untagged one shows its file
                // name.
                Assert.Equal(new[] { "Morning Song - Li Lei", "plain" }, c.Rows(c.Tracks));
            }
        }
    }
}
