/*
 * Defines a Button subclass for an icon shown with text. It exposes corner radius, icon margin and
 * size, a normal and an enabled icon, and brushes for the mouse-over, enabled and pressed states
 * as dependency properties for a theme style to bind to. It matches ButtonLeftImage except that it
 * has no TextWrap property. OnApplyTemplate gives each state property that is still null the
 * current value of its base property, once per template application.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ivf_tl_CustomControls
{
    public class ButtonTopImage : Button
    {
        /// <summary>
        /// Defaults to 0 on every corner. The class only stores the radius and draws nothing
        /// itself.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty
            = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ButtonTopImage), new PropertyMetadata(new CornerRadius(0)));

        public static readonly DependencyProperty IconMarginProperty =
            DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(ButtonTopImage), new PropertyMetadata(new Thickness(0)));

        /// <summary>
        /// Icon size defaults to 0.0 in both directions and is not derived from IconSource, so it
        /// stays 0.0 until set.
        /// </summary>
        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.Register("IconWidth", typeof(double), typeof(ButtonTopImage), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register("IconHeight", typeof(double), typeof(ButtonTopImage), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IconSourceProperty =
            DependencyProperty.Register("IconSource", typeof(ImageSource), typeof(ButtonTopImage), new PropertyMetadata(null));

        public static readonly DependencyProperty MouseOverBackgroundProperty
            = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(ButtonTopImage), new PropertyMetadata(null));

        public static readonly DependencyProperty MouseOverBorderBrushProperty
            = DependencyProperty.Register("MouseOverBorderBrush", typeof(Brush), typeof(ButtonTopImage), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledForegroundProperty
            = DependencyProperty.Register("EnabledForeground", typeof(Brush), typeof(ButtonTopImage), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledBorderBrushProperty
            = DependencyProperty.Register("EnabledBorderBrush", typeof(Brush), typeof(ButtonTopImage), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledBackgroundProperty
            = DependencyProperty.Register("EnabledBackground", typeof(Brush), typeof(ButtonTopImage), new PropertyMetadata(null));

        /// <summary>
        /// Null by default, and filled from IconSource in OnApplyTemplate if still unset at that
        /// point.
        /// </summary>
        public static readonly DependencyProperty EnabledIconSourceProperty =
            DependencyProperty.Register("EnabledIconSource", typeof(ImageSource), typeof(ButtonTopImage), new PropertyMetadata(null));

        public static readonly DependencyProperty PressedBorderBrushProperty
            = DependencyProperty.Register("PressedBorderBrush", typeof(Brush), typeof(ButtonTopImage), new PropertyMetadata(null));

        public static readonly DependencyProperty PressedBackgroundProperty
            = DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(ButtonTopImage), new PropertyMetadata(null));

        /// <summary>
        /// Points the default style key at this type, so WPF resolves this class's own theme style;
        /// without it the control would pick up the plain Button style.
        /// </summary>
        static ButtonTopImage()
        {
            // 设置默认样式
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonTopImage), new FrameworkPropertyMetadata(typeof(ButtonTopImage)));
        }

        /// <summary>
        /// base.OnApplyTemplate runs first, then each of the eight state properties is tested
        /// against null separately. Only a null value is replaced, so a value set locally, by a
        /// style setter or by a binding is kept. For example, with BorderBrush gray and the
        /// mouse-over, enabled and pressed border brushes unset, all three end up holding that gray
        /// brush as local values.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (MouseOverBackground == null)
            {
                MouseOverBackground = Background;
            }

            // BorderBrush is the source for three state brushes: mouse-over, enabled and pressed.
            if (MouseOverBorderBrush == null)
            {
                MouseOverBorderBrush = BorderBrush;
            }

            if (EnabledForeground == null)
            {
                EnabledForeground = Foreground;
            }

            if (EnabledBorderBrush == null)
            {
                EnabledBorderBrush = BorderBrush;
            }

            if (EnabledBackground == null)
            {
                EnabledBackground = Background;
            }
            // If IconSource is also null at this point, EnabledIconSource stays null, and the
            // check runs again at the next template application.
            if (EnabledIconSource == null)
            {
                EnabledIconSource = IconSource;
            }
            if (PressedBorderBrush == null)
            {
                PressedBorderBrush = BorderBrush;
            }

            // When Background is also null, this stores a local null, which still counts as unset
            // on the next pass and is retried then.
            if (PressedBackground == null)
            {
                PressedBackground = Background;
            }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }

            set { SetValue(CornerRadiusProperty, value); }
        }

        public Thickness IconMargin
        {
            get { return (Thickness)GetValue(IconMarginProperty); }
            set { SetValue(IconMarginProperty, value); }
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
        public ImageSource IconSource
        {
            get { return (ImageSource)GetValue(IconSourceProperty); }

            set { SetValue(IconSourceProperty, value); }
        }

        public Brush MouseOverBackground
        {
            get { return (Brush)GetValue(MouseOverBackgroundProperty); }

            set { SetValue(MouseOverBackgroundProperty, value); }
        }

        public Brush MouseOverBorderBrush
        {
            get { return (Brush)GetValue(MouseOverBorderBrushProperty); }

            set { SetValue(MouseOverBorderBrushProperty, value); }
        }

        public Brush EnabledForeground
        {
            get { return (Brush)GetValue(EnabledForegroundProperty); }

            set { SetValue(EnabledForegroundProperty, value); }
        }

        public Brush EnabledBorderBrush
        {
            get { return (Brush)GetValue(EnabledBorderBrushProperty); }

            set { SetValue(EnabledBorderBrushProperty, value); }
        }

        public Brush EnabledBackground
        {
            get { return (Brush)GetValue(EnabledBackgroundProperty); }

            set { SetValue(EnabledBackgroundProperty, value); }
        }

        public ImageSource EnabledIconSource
        {
            get { return (ImageSource)GetValue(EnabledIconSourceProperty); }

            set { SetValue(EnabledIconSourceProperty, value); }
        }

        public Brush PressedBorderBrush
        {
            get { return (Brush)GetValue(PressedBorderBrushProperty); }

            set { SetValue(PressedBorderBrushProperty, value); }
        }

        public Brush PressedBackground
        {
            get { return (Brush)GetValue(PressedBackgroundProperty); }

            set { SetValue(PressedBackgroundProperty, value); }
        }
    }
}
