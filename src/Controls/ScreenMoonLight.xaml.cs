/*
 * Starts its three animations pb, pb2 and pb3 when constructed, so they run with no outside call.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace AphroditePiano.Controls
{
    public partial class ScreenMoonLight : UserControl
    {
        public ScreenMoonLight()
        {
            InitializeComponent();
            pb.Begin();
            pb2.Begin();
            pb3.Begin();
        }
    }
}
