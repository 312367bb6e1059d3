// Stand-in for the agTweener library, which no package registry serves. Written from this
// project's callers alone (IndicationKey): Silverlight's own Storyboard and DoubleAnimation do
// the animating.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace agTweener
{
    public delegate void TweenCallback(params object[] args);

    public enum TransitionType
    {
        linear
    }

    /// <summary>
    /// What a tween animates: only the properties that are set, over time seconds.
    /// </summary>
    public class TweenParameter
    {
        public double time;
        public double? X;
        public double? Opacity;
        public TransitionType transition;
    }

    public static class Tweener
    {
        /// <summary>
        /// Animates the target from its current values to those of the parameter, then calls
        /// onComplete with onCompleteArgs. X moves the target through a TranslateTransform set as
        /// its render transform.
        /// </summary>
        public static void addTween(UIElement target, TweenParameter parameter, TweenCallback onComplete, object[] onCompleteArgs)
        {
            Storyboard storyboard = new Storyboard();
            Duration duration = new Duration(TimeSpan.FromSeconds(parameter.time));

            if (parameter.X.HasValue)
            {
                TranslateTransform translate = target.RenderTransform as TranslateTransform;
                if (translate == null)
                {
                    translate = new TranslateTransform();
                    target.RenderTransform = translate;
                }
                storyboard.Children.Add(animation(translate, "X", translate.X, parameter.X.Value, duration));
            }
            if (parameter.Opacity.HasValue)
            {
                storyboard.Children.Add(animation(target, "Opacity", target.Opacity, parameter.Opacity.Value, duration));
            }

            // A DoubleAnimation without an easing function is linear, the only transition used.
            storyboard.Completed += delegate
            {
                if (onComplete != null)
                {
                    onComplete(onCompleteArgs);
                }
            };
            storyboard.Begin();
        }

        static DoubleAnimation animation(DependencyObject target, string property, double from, double to, Duration duration)
        {
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = from;
            animation.To = to;
            animation.Duration = duration;
            Storyboard.SetTarget(animation, target);
            Storyboard.SetTargetProperty(animation, new PropertyPath(property));
            return animation;
        }
    }
}
