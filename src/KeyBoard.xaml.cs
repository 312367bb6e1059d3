/*
 * Points its data context at the shared SLKeyBoardModel instance once loaded, so bindings in its
 * markup can read the per-letter down flags that MainPage sets.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using AphroditePiano.Model;

namespace AphroditePiano
{
    public partial class KeyBoard : UserControl
    {
        public KeyBoard()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(KeyBoard_Loaded);
        }

        void KeyBoard_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = SLKeyBoardModel.Instance;
        }
    }
}
