/*
 * Defines a Button subclass that carries a corner radius, two image sources and an icon size as
 * dependency properties, so a style or template can bind to them. The static constructor redirects
 * the default style key to this type, so WPF looks up a theme style keyed by this class instead of
 * the plain Button style. Nothing in the class reads these values or supplies fallbacks, so unset
 * images stay null and the icon size stays 0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ivf_tl_CustomControls
{
    public class ButtomSmallImage : Button
    {
        /// <summary>
        /// Defaults to a uniform radius of 10 on every corner, unlike the other buttons in this
        /// namespace, whose radius defaults to 0.
        /// </summary>
        public static readonly DependencyProperty ButtomSmallImageCornerRadiusProperty =
            DependencyProperty.Register("ButtomSmallImageCornerRadius", typeof(CornerRadius), typeof(ButtomSmallImage), new PropertyMetadata(new CornerRadius(10)));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ButtomSmallImage), new PropertyMetadata(null));

        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.Register("IconWidth", typeof(double), typeof(ButtomSmallImage), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register("IconHeight", typeof(double), typeof(ButtomSmallImage), new PropertyMetadata(0.0));

        /// <summary>
        /// No code here substitutes Icon when this is null, so anything bound to it gets null until
        /// it is set.
        /// </summary>
        public static readonly DependencyProperty IsEnabledIconProperty =
            DependencyProperty.Register("IsEnabledIcon", typeof(ImageSource), typeof(ButtomSmallImage), new PropertyMetadata(null));

        static ButtomSmallImage()
        {
            // 设置默认样式
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtomSmallImage), new FrameworkPropertyMetadata(typeof(ButtomSmallImage)));
        }
        public CornerRadius ButtomSmallImageCornerRadius
        {
            get { return (CornerRadius)GetValue(ButtomSmallImageCornerRadiusProperty); }

            set { SetValue(ButtomSmallImageCornerRadiusProperty, value); }
        }
        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public double IconWidth
        {
            get { return (double)GetValue(IconWidthProperty); }
            set { SetValue(IconWidthProperty, value); }
        }

        public double IconHeight
        {
            get { return (double)GetValue(IconHeightProperty); }
            set { SetValue(IconHeightProperty, value); }
        }
        public ImageSource IsEnabledIcon
        {
            get { return (ImageSource)GetValue(IsEnabledIconProperty); }
            set { SetValue(IsEnabledIconProperty, value); }
        }
    }
}
