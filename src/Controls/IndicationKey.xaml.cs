/*
 * Shows one note label that slides toward X -450 over two seconds, then fades to zero opacity in
 * 0.2 seconds and removes itself from its parent. Calling run starts the chain: hide is the slide
 * tween's callback and remove is the fade tween's callback, so each step follows the one before.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using agTweener;

namespace AphroditePiano.Controls
{
    /// <summary>
    /// 琴键指定
    /// </summary>
    public partial class IndicationKey : UserControl
    {
        TweenParameter runTP = new TweenParameter();

        TweenParameter hideTp = new TweenParameter();

        public IndicationKey()
        {
            InitializeComponent();
            runTP.time = 2;
            runTP.X = -450;
            runTP.transition = TransitionType.linear;

            hideTp.time = 0.2;
            hideTp.Opacity = 0;
            hideTp.transition = TransitionType.linear;
        }

        public void setTxt(string txt)
        {
            xTxt.Text = txt;
        }

        public void run()
        {
            Tweener.addTween(this, runTP, hide, null);
        }

        void hide(params object[] args)
        {
            Tweener.addTween(this, hideTp, remove, null);
        }

        /// <summary>
        /// Requires the parent to be a Grid.
        /// </summary>
        void remove(params object[] args)
        {
            (this.Parent as Grid).Children.Remove(this);
        }
    }
}
