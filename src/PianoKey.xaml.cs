/*
 * Shows one piano key as the button BtnK labelled with KeyStr, and moves between the Normal and
 * Down visual states as KeyStates goes false or true; both are dependency properties, so markup
 * can bind them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AphroditePiano
{
    /// <summary>
    /// 琴键
    /// </summary>
    public partial class PianoKey : UserControl
    {
        /// <summary>
        /// The default label is two spaces; since a default fires no change callback, BtnK keeps
        /// its markup content until KeyStr is first set.
        /// </summary>
        public static readonly DependencyProperty KeyStrProperty = DependencyProperty.Register(
          "KeyStr",typeof(string),typeof(PianoKey),
          new PropertyMetadata("  ",OnKeyStrChanged)
          );

        public string KeyStr
        {
            set { SetValue(KeyStrProperty, value); }
            get { return (string)GetValue(KeyStrProperty); }
        }

        private static void OnKeyStrChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PianoKey).OnKeyStrChanged(e);
        }

        protected virtual void OnKeyStrChanged(DependencyPropertyChangedEventArgs e)
        {
            // The new value goes straight into Content, so a null KeyStr clears the label.
            BtnK.Content = e.NewValue;
        }


        /// <summary>
        /// Defaults to false; setting false while the value is already false fires no callback, so
        /// the key keeps the state it started in.
        /// </summary>
        public static readonly DependencyProperty KeyStatesProperty = DependencyProperty.Register(
          "KeyStates", typeof(Boolean), typeof(PianoKey),
          new PropertyMetadata(false, OnKeyStatesChanged)
          );

        public bool KeyStates
        {
            set { SetValue(KeyStatesProperty, value); }
            get { return (Boolean)GetValue( KeyStatesProperty); }
        }

        private static void OnKeyStatesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PianoKey).OnKeyStatesChanged(e);
        }

        protected virtual void OnKeyStatesChanged(DependencyPropertyChangedEventArgs e)
        {
            // GoToState is called with useTransitions true, so any transitions defined between
            // Normal and Down play.
            if (((Boolean)e.NewValue))
            {
                VisualStateManager.GoToState(this, "Down", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }

        public PianoKey()
        {
            InitializeComponent();
        }
    }
}
