using System;
using System.Windows.Threading;
using AphroditePiano.VO;

namespace AphroditePiano.Model
{
    /// <summary>
    /// Plays a tune on the on-screen keyboard by itself, pressing and releasing its keys through
    /// the shared key-state model as if they were typed.
    /// </summary>
    public class AutoPlayManager
    {
        /// <summary>
        /// 0.4 seconds a note and twice that at a "|" rest, the guide's default pace.
        /// </summary>
        public TimeSpan gapTimeSpan = new TimeSpan(0, 0, 0, 0, 400);

        public DispatcherTimer timer = new DispatcherTimer();

        /// <summary>
        /// Position in keys of the next entry to play; held is the entry whose keys are down.
        /// </summary>
        public int keyIndex = 0;
        public string[] keys;
        private string held = string.Empty;

        public AutoPlayManager()
        {
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Does nothing until a tune is given; else plays it from its first entry.
        /// </summary>
        public void PlayMusic(MusicVO music)
        {
            if (music != null)
            {
                StopMusic();
                keys = music.PassKey.Split(',');
                keyIndex = 0;
                timer.Interval = gapTimeSpan;
                timer.Start();
            }
        }

        public void StopMusic()
        {
            timer.Stop();
            press(held, false);
            held = string.Empty;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Each tick releases the entry before and presses the next; after the last it stops.
            press(held, false);
            held = string.Empty;
            if (keyIndex < keys.Length)
            {
                if (keys[keyIndex] != "|")
                {
                    held = keys[keyIndex];
                    press(held, true);
                    timer.Interval = gapTimeSpan;
                }
                else
                {
                    timer.Interval = gapTimeSpan + gapTimeSpan;
                }
                keyIndex++;
            }
            else
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// Sets Is&lt;letter&gt;Down for each letter A to Z in the entry; "&amp;" and any other
        /// character are passed over, as the page ignores keys other than letters.
        /// </summary>
        static void press(string entry, bool down)
        {
            foreach (char letter in entry)
            {
                if (letter >= 'A' && letter <= 'Z')
                {
                    typeof(SLKeyBoardModel).GetProperty("Is" + letter + "Down").SetValue(SLKeyBoardModel.Instance, down, null);
                }
            }
        }
    }
}
