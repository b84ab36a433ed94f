/*
 * Extends RadioButton with a corner radius and two extra brushes, and registers its own default
 * style key. Once the template is applied, it fills each unset brush from the inherited Background
 * or BorderBrush.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;


namespace ivf_tl_CustomControls
{
    /// <summary>
    /// 继续 RadioButton 选择框 无边框
    /// 添加背景色
    /// </summary>
    public class RadioButtonNoFrame : RadioButton
    {
        /// <summary>
        /// Defaults to a radius of zero on every corner.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius),
                typeof(RadioButtonNoFrame), new PropertyMetadata(new CornerRadius(0)));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }


        /// <summary>
        /// Neither brush has a default, so both start as null, which is what OnApplyTemplate tests
        /// for.
        /// </summary>
        public static readonly DependencyProperty EnabledBackgroundProperty =
            DependencyProperty.Register("EnabledBackground", typeof(Brush),
                typeof(RadioButtonNoFrame));

        public Brush EnabledBackground
        {
            get => (Brush)GetValue(EnabledBackgroundProperty);
            set => SetValue(EnabledBackgroundProperty, value);
        }


        public static readonly DependencyProperty CheckBackgroundProperty =
           DependencyProperty.Register("CheckBackground", typeof(Brush),
               typeof(RadioButtonNoFrame));

        public Brush CheckBackground
        {
            get => (Brush)GetValue(CheckBackgroundProperty);
            set => SetValue(CheckBackgroundProperty, value);
        }

        static RadioButtonNoFrame()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioButtonNoFrame), new FrameworkPropertyMetadata(typeof(RadioButtonNoFrame)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each fallback copies the brush current at that moment as a local value, so later
            // changes to Background or BorderBrush are not carried over. A style setter or local
            // value makes the brush non-null and skips the copy.
            if (EnabledBackground == null)
            {
                EnabledBackground = Background;
            }

            if (CheckBackground == null)
            {
                // CheckBackground falls back to BorderBrush, not Background, so the two fallbacks
                // can differ.
                CheckBackground = BorderBrush;
            }
        }
    }
}
