/*
 * Runs the piano page: letter keys A to Z pressed and released anywhere in the page set and clear
 * the matching letter's down flag on SLKeyBoardModel.Instance, TxtLyric shows the Indication
 * control's tune as a sheet, and the play and stop buttons drive one AutoPlayManager. Key handlers
 * and the sheet are set up in Loaded rather than in the constructor, after the child controls have
 * been built. Keys other than letters are ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using AphroditePiano.Controls;
using AphroditePiano.Model;
using AphroditePiano.VO;

namespace AphroditePiano
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Play and stop both go to this one instance for the page's lifetime.
        /// </summary>
        AutoPlayManager autoPlay = new AutoPlayManager();

        public MainPage()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        /// <summary>
        /// Needs xIndication.musicVO set by the time Loaded fires, because its PassKey is read with
        /// no null check.
        /// </summary>
        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The handlers sit on the page, so they get key events bubbling up from whichever
            // element inside it has focus.
            KeyDown += new KeyEventHandler(KeyBoard_KeyDown);
            KeyUp += new KeyEventHandler(KeyBoard_KeyUp);

            // The tune's sheet: one phrase a line.
            TxtLyric.Text = convert2Lyric(xIndication.musicVO.PassKey);
        }

        /// <summary>
        /// Clears only the released letter's flag, so other held letters stay down; each flag
        /// change raises its own notice in the model.
        /// </summary>
        void KeyBoard_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Each case clears one flag; the A to Z cases line up with the 26 properties of
                // SLKeyBoardModel.
                case Key.A:
               
                    SLKeyBoardModel.Instance.IsADown = false;
                    break;
                case Key.B:
                   
                    SLKeyBoardModel.Instance.IsBDown = false;
                    break;
                case Key.C:
               
                    SLKeyBoardModel.Instance.IsCDown = false;
                    break;
                case Key.D:
          
                    SLKeyBoardModel.Instance.IsDDown = false;
                    break;
                case Key.E:
                 
                    SLKeyBoardModel.Instance.IsEDown = false;
                    break;
                case Key.F:
             
                    SLKeyBoardModel.Instance.IsFDown  = false;
                    break;
                case Key.G:
               
                    SLKeyBoardModel.Instance.IsGDown = false;
                    break;
                case Key.H:

                    SLKeyBoardModel.Instance.IsHDown = false;
                    break;
                case Key.I:
                    SLKeyBoardModel.Instance.IsIDown = false;
                    break;
                case Key.J:
                  
                    SLKeyBoardModel.Instance.IsJDown = false;
                    break;
                case Key.K:
              
                    SLKeyBoardModel.Instance.IsKDown = false;
                    break;
                case Key.L:
                      
                    SLKeyBoardModel.Instance.IsLDown = false;
                    break;
                case Key.M:
               
                    SLKeyBoardModel.Instance.IsMDown = false;
                    break;
                case Key.N:
            
                    SLKeyBoardModel.Instance.IsNDown = false;
                    break;
                case Key.O:
           
                    SLKeyBoardModel.Instance.IsODown = false;
                    break;
                case Key.P:
             
                    SLKeyBoardModel.Instance.IsPDown = false;
                    break;
                case Key.Q:
            
                    SLKeyBoardModel.Instance.IsQDown = false;
                    break;
                case Key.R:
                  
                    SLKeyBoardModel.Instance.IsRDown = false;
                    break;
                case Key.S:
            
                    SLKeyBoardModel.Instance.IsSDown = false;
                    break;
                case Key.T:
             
                    SLKeyBoardModel.Instance.IsTDown = false;
                    break;
                case Key.U:
              
                    SLKeyBoardModel.Instance.IsUDown = false;
                    break;
                case Key.V:
             
                    SLKeyBoardModel.Instance.IsVDown = false;
                    break;
                case Key.W:
                  
                    SLKeyBoardModel.Instance.IsWDown = false;
                    break;
                case Key.X:
    
                    SLKeyBoardModel.Instance.IsXDown = false;
                    break;
                case Key.Y:
 
                    SLKeyBoardModel.Instance.IsYDown = false;
                    break;
                case Key.Z:
 
                    SLKeyBoardModel.Instance.IsZDown = false;
                    break;


            }
        }

        /// <summary>
        /// Sets the pressed letter's flag true; if KeyDown arrives again while a key is held, the
        /// flag is set again and the model's setter raises another notice.
        /// </summary>
        void KeyBoard_KeyDown(object sender, KeyEventArgs e)
        {
            // Letter keys only; digits, arrows and any other key fall through with no effect.
            switch (e.Key)
            {
                case Key.A:
             
                    SLKeyBoardModel.Instance.IsADown = true;
                    break;
                case Key.B:
                 
                    SLKeyBoardModel.Instance.IsBDown = true;
                    break;
                case Key.C:
            
                    SLKeyBoardModel.Instance.IsCDown = true;
                    break;
                case Key.D:
              
                    SLKeyBoardModel.Instance.IsDDown = true;
                    break;
                case Key.E:
               
                    SLKeyBoardModel.Instance.IsEDown = true;
                    break;
                case Key.F:
           
                    SLKeyBoardModel.Instance.IsFDown = true;
                    break;
                case Key.G:
               
                    SLKeyBoardModel.Instance.IsGDown = true;
                    break;
                case Key.H:
             
                    SLKeyBoardModel.Instance.IsHDown = true;
                    break;
                case Key.I:
               
                    SLKeyBoardModel.Instance.IsIDown = true;
                    break;
                case Key.J:
              
                    SLKeyBoardModel.Instance.IsJDown = true;
                    break;
                case Key.K:
              
                    SLKeyBoardModel.Instance.IsKDown = true;
                    break;
                case Key.L:
              
                    SLKeyBoardModel.Instance.IsLDown = true;
                    break;
                case Key.M:
          
                    SLKeyBoardModel.Instance.IsMDown = true;
                    break;
                case Key.N:
         
                    SLKeyBoardModel.Instance.IsNDown = true;
                    break;
                case Key.O:
            
                    SLKeyBoardModel.Instance.IsODown = true;
                    break;
                case Key.P:
           
                    SLKeyBoardModel.Instance.IsPDown = true;
                    break;
                case Key.Q:
          
                    SLKeyBoardModel.Instance.IsQDown = true;
                    break;
                case Key.R:
               
                    SLKeyBoardModel.Instance.IsRDown = true;
                    break;
                case Key.S:
           
                    SLKeyBoardModel.Instance.IsSDown = true;
                    break;
                case Key.T:
           
                    SLKeyBoardModel.Instance.IsTDown = true;
                    break;
                case Key.U:
           
                    SLKeyBoardModel.Instance.IsUDown = true;
                    break;
                case Key.V:
             
                    SLKeyBoardModel.Instance.IsVDown = true;
                    break;
                case Key.W:
               
                    SLKeyBoardModel.Instance.IsWDown = true;
                    break;
                case Key.X:
             
                    SLKeyBoardModel.Instance.IsXDown = true;
                    break;
                case Key.Y:
                  
                    SLKeyBoardModel.Instance.IsYDown = true;
                    break;
                case Key.Z:
                 
                    SLKeyBoardModel.Instance.IsZDown = true;
                    break;
            }
        }


        /// <summary>
        /// Forwards to the same AutoPlayManager that the play button started.
        /// </summary>
        private void BtnStop_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            autoPlay.StopMusic();
        }

        /// <summary>
        /// Plays the guide's tune on the keyboard when the play button is released.
        /// </summary>
        private void BtnPlay_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Passes whatever tune the guide holds at release time, so play follows the latest
            // musicVO.
            autoPlay.PlayMusic(xIndication.musicVO);
        }

        /// <summary>
        /// Turns a comma-separated key string into display text, one phrase per line. Trace for "1,
        /// 2|\n3,&amp;4": removing spaces and line breaks gives "1,2|3,&amp;4", then "|" becomes a
        /// line break, commas become spaces and "&amp;" goes, leaving "1 2" and "3 4" on two lines.
        /// </summary>
        private string convert2Lyric(string keys)
        {
            //replace some symbol
            keys = keys.Replace(" ", string.Empty);
            // Line breaks and tabs in the source are layout only and are dropped.
            keys = keys.Replace("\n", string.Empty);
            keys = keys.Replace("\t", string.Empty);

            // Runs after the whitespace removal, so the line breaks added here survive; each "|"
            // ends a phrase.
            keys = keys.Replace("|", "\n");
            // Commas become spaces only after the spaces were stripped, so each comma leaves one
            // space between keys.
            keys = keys.Replace(",", " ");

            // The "&" marks are dropped here, just as Indication drops them from each shown key.
            keys = keys.Replace("&", string.Empty);

            return keys;
        }
    }
}
