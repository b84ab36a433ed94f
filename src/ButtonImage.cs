/*
 * Defines a Button subclass that holds a normal, a mouse-over and an enabled image source as
 * dependency properties for its theme style to bind to. The static constructor points the default
 * style key at this type. Unlike the brush-based buttons, no fallback is applied, so any icon left
 * unset stays null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ivf_tl_CustomControls
{
    public class ButtonImage : Button
    {
        /// <summary>
        /// Defaults to null, as do the other two sources.
        /// </summary>
        public static readonly DependencyProperty IconSourceProperty =
            DependencyProperty.Register("IconSource", typeof(ImageSource), typeof(ButtonImage), new PropertyMetadata(null));

        public static readonly DependencyProperty MouseOverIconSourceProperty =
            DependencyProperty.Register("MouseOverIconSource", typeof(ImageSource), typeof(ButtonImage), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledIconSourceProperty =
            DependencyProperty.Register("EnabledIconSource", typeof(ImageSource), typeof(ButtonImage), new PropertyMetadata(null));


        static ButtonImage()
        {
            // 设置默认样式
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonImage), new FrameworkPropertyMetadata(typeof(ButtonImage)));
        }

        /// <summary>
        /// Only defers to the base, so MouseOverIconSource and EnabledIconSource are not filled
        /// from IconSource here.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        public ImageSource IconSource
        {
            get { return (ImageSource)GetValue(IconSourceProperty); }

            set { SetValue(IconSourceProperty, value); }
        }

        public ImageSource MouseOverIconSource
        {
            get { return (ImageSource)GetValue(MouseOverIconSourceProperty); }

            set { SetValue(MouseOverIconSourceProperty, value); }
        }

        public ImageSource EnabledIconSource
        {
            get { return (ImageSource)GetValue(EnabledIconSourceProperty); }

            set { SetValue(EnabledIconSourceProperty, value); }
        }
    }
}
