/*
 * Checks the shared keyboard model and the auto player by reading and writing the Is<letter>Down
 * properties through reflection. Down turns all 26 flags into one string of pressed letters. The
 * auto-play tests raise the timer's Tick by hand, so each call plays exactly one tune entry and
 * can be checked right after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AphroditePiano.Model;
using AphroditePiano.VO;
using Xunit;

namespace AphroditePiano.Tests
{
    // One class, so that no two tests share the keyboard model at once.
    public class KeyBoardTests
    {
        static readonly char[] Letters = Enumerable.Range('A', 26).Select(i => (char)i).ToArray();

        static string Down()
        {
            // Letters are read in A-to-Z order, so the chord "W&E" reads back as "EW".
            return new string(Letters.Where(letter => (bool)typeof(SLKeyBoardModel)
                .GetProperty("Is" + letter + "Down").GetValue(SLKeyBoardModel.Instance)).ToArray());
        }

        [Fact]
        public void EachLetterNotifiesItsOwnPropertyAndReadsBack()
        {
            List<string> changed = new List<string>();
            SLKeyBoardModel.Instance.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            foreach (char letter in Letters)
            {
                var property = typeof(SLKeyBoardModel).GetProperty("Is" + letter + "Down");
                foreach (bool down in new[] { true, false })
                {
                    changed.Clear();
                    property.SetValue(SLKeyBoardModel.Instance, down);
                    // Each set must raise exactly one notification, naming only this letter's
                    // property.
                    Assert.Equal(new[] { property.Name }, changed);
                    Assert.Equal(down, property.GetValue(SLKeyBoardModel.Instance));
                }
            }
        }

        [Fact]
        public void AutoPlayPressesChordsRestsAndNotesInOrder()
        {
            AutoPlayManager player = new AutoPlayManager();
            player.PlayMusic(new MusicVO { PassKey = "Q,W&E,|,1,R" });
            var gap = TimeSpan.FromSeconds(0.4);
            // The entries are Q, W&E, |, 1 and R. The rest doubles the interval, and press skips
            // the digit 1, so nothing is down although the normal gap applies.
            var steps = new[] { ("Q", gap), ("EW", gap), ("", gap * 2), ("", gap), ("R", gap) };
            foreach (var (down, interval) in steps)
            {
                player.timer.RaiseTick();
                Assert.Equal(down, Down());
                Assert.Equal(interval, player.timer.Interval);
                Assert.True(player.timer.IsEnabled);
            }
            // A sixth tick finds keyIndex past the end, releases R and stops the timer.
            player.timer.RaiseTick();
            Assert.Equal("", Down());
            Assert.False(player.timer.IsEnabled);
        }

        [Fact]
        public void StopReleasesTheHeldKeysAndNullStartsNothing()
        {
            AutoPlayManager player = new AutoPlayManager();
            player.PlayMusic(null);
            Assert.False(player.timer.IsEnabled);

            player.PlayMusic(new MusicVO { PassKey = "A&S,D" });
            player.timer.RaiseTick();
            Assert.Equal("AS", Down());
            // Stopping mid-tune must release the chord still held as well as halt the timer.
            player.StopMusic();
            Assert.Equal("", Down());
            Assert.False(player.timer.IsEnabled);
        }
    }
}
