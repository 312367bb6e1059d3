/*
 * Steps through a tune's comma-separated keys on timers, adding a sliding IndicationKey to xGrid
 * for each key and pausing at each "|" mark. BtnStart splits the tune and starts gapTimer; a "|"
 * hands control to paragraphTimer, whose one tick hands it back, so a phrase break waits twice the
 * note gap. Setting musicVO stops both timers and rewinds, and PlaySpeed retunes both intervals.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using AphroditePiano.Controls;
using AphroditePiano.Model;
using AphroditePiano.VO;
using agTweener;
using SilverlightCairngorm.Control;

namespace AphroditePiano
{
    /// <summary>
    /// 音乐提示控制
    /// </summary>
    public partial class Indication : UserControl
    {
        /// <summary>
        /// Defaults match PlaySpeed 0: 0.4 s per key and 0.8 s per phrase break, the break kept at
        /// twice the gap.
        /// </summary>
        public TimeSpan gapTimeSpan=new TimeSpan(0,0,0,0,400);
        public TimeSpan paragraphTimeSpan = new TimeSpan(0,0,0, 0, 800);

        public DispatcherTimer gapTimer = new DispatcherTimer();
        public DispatcherTimer paragraphTimer = new DispatcherTimer();

        /// <summary>
        /// Next position in keys; keys stays null until the first Start click with a tune set.
        /// </summary>
        public int keyIndex = 0;
        public string[] keys;

        /// <summary>
        /// Copy of musicVO kept by the change callback; BtnStart reads this field, not the
        /// property.
        /// </summary>
        private MusicVO music;

        public static readonly DependencyProperty musicVOProperty = DependencyProperty.Register(
    "musicVO",
    typeof(MusicVO),
    typeof(Indication),
    new PropertyMetadata(null, OnmusicVOChanged)
    );

        public MusicVO musicVO
        {
            set { SetValue(musicVOProperty, value); }
            get { return (MusicVO)GetValue(musicVOProperty); }
        }

        private static void OnmusicVOChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Indication).OnmusicVOChanged(e);
        }

        protected virtual void OnmusicVOChanged(DependencyPropertyChangedEventArgs e)
        {
            VisualStateManager.GoToState(this, "Stop", true);
            music = e.NewValue as  MusicVO;
            gapTimer.Stop();
            paragraphTimer.Stop();
            keyIndex = 0;
        }

        public static readonly DependencyProperty PlaySpeedProperty = DependencyProperty.Register(
    "PlaySpeed",
    typeof(double),
    typeof(Indication),
    new PropertyMetadata(0.0, OnPlaySpeedChanged)
    );

        public double PlaySpeed
        {
            set { SetValue(PlaySpeedProperty, value); }
            get { return (double)GetValue(PlaySpeedProperty); }
        }

        private static void OnPlaySpeedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Indication).OnPlaySpeedChanged(e);
        }

        /// <summary>
        /// The interval is 0.4 s minus PlaySpeed and the break is twice that, so PlaySpeed 0.1
        /// gives 0.3 s and 0.6 s. Only a PlaySpeed below 0.4 gives a positive interval. The default
        /// 0.0 fires no callback, so the field initializers supply the 0.4/0.8 pair.
        /// </summary>
        protected virtual void OnPlaySpeedChanged(DependencyPropertyChangedEventArgs e)
        {
            double speed = 0.4-((double)e.NewValue);

            gapTimeSpan = TimeSpan.FromSeconds(speed);
            paragraphTimeSpan=TimeSpan.FromSeconds(speed*2);

            gapTimer.Interval = gapTimeSpan;
            paragraphTimer.Interval = paragraphTimeSpan;
        }

        public Indication()
        {
            InitializeComponent();
            BtnStart.Click += new RoutedEventHandler(BtnStart_Click);
            gapTimer.Tick += new EventHandler(gapTimer_Tick);
            paragraphTimer.Tick += new EventHandler(paragraphTimer_Tick);
        }
        //慢2倍
        void paragraphTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: it stops itself before restarting gapTimer, so each break lasts one
            // paragraph interval.
            paragraphTimer.Stop();
            gapTimer.Start();
        }
        //与音乐等速
        void gapTimer_Tick(object sender, EventArgs e)
        {
            // Each tick shows one note or begins one phrase pause; once keyIndex passes the last
            // position both timers stop and the index resets to zero.
            if (keyIndex < keys.Length)
            {
                if (keys[keyIndex] != "|")
                {
                    // Drops every "&" from the shown text, as convert2Lyric does for the sheet.
                    string key = keys[keyIndex].Replace("&", string.Empty);

                    IndicationKey indicationKey = new IndicationKey();
                    indicationKey.setTxt(key);
                   

                    indicationKey.HorizontalAlignment = HorizontalAlignment.Left;
                    indicationKey.VerticalAlignment = VerticalAlignment.Center;

                    xGrid.Children.Add(indicationKey);
                    indicationKey.run();
                }
                else
                {
                    gapTimer.Stop();
                    paragraphTimer.Start();
                }
                // Also advances past a "|", so the tick after a break shows the key that follows
                // it.
                keyIndex++;
            }
            else {
                // Reached one tick after the last key; the Start visual state is left as it is.
                gapTimer.Stop();
                paragraphTimer.Stop();
                keyIndex = 0;
            }
        }

        void BtnStart_Click(object sender, RoutedEventArgs e)
        {
            if (music != null)
            {        
                VisualStateManager.GoToState(this, "Start", true);
                keyIndex = 0;

                gapTimer.Interval = gapTimeSpan;
                paragraphTimer.Interval = paragraphTimeSpan;

                // Splits only on commas, so any whitespace around a key stays in its label.
                keys = music.PassKey.Split(',');

                gapTimer.Start();
            }
        }
    }
}
