/*
 * Defines a Button subclass for an icon shown with text. It carries text wrapping, corner radius,
 * icon size and margin, a normal and an enabled icon, and per-state brushes as dependency
 * properties for its theme style. The static constructor points the default style key at this
 * type. OnApplyTemplate fills each unset state brush from Background, BorderBrush or Foreground,
 * and the unset enabled icon from IconSource, so state properties left unset take the base values
 * instead of staying null. These fallbacks are snapshots taken when the template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ivf_tl_CustomControls
{
    public class ButtonLeftImage : Button
    {
        /// <summary>
        /// Defaults to TextWrapping.NoWrap. The class only stores this value, and nothing here
        /// applies it to text.
        /// </summary>
        public static readonly DependencyProperty TextWrapProperty =
          DependencyProperty.Register("TextWrap", typeof(TextWrapping), typeof(ButtonLeftImage), new PropertyMetadata(TextWrapping.NoWrap));

        public static readonly DependencyProperty CornerRadiusProperty
            = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ButtonLeftImage), new PropertyMetadata(new CornerRadius(0)));

        /// <summary>
        /// IconMargin defaults to 0 on all sides, and IconWidth and IconHeight default to 0.0.
        /// Nothing in the class derives a size from IconSource, so these stay 0 until set.
        /// </summary>
        public static readonly DependencyProperty IconMarginProperty =
            DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(ButtonLeftImage), new PropertyMetadata(new Thickness(0)));

        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.Register("IconWidth", typeof(double), typeof(ButtonLeftImage), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register("IconHeight", typeof(double), typeof(ButtonLeftImage), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IconSourceProperty =
            DependencyProperty.Register("IconSource", typeof(ImageSource), typeof(ButtonLeftImage), new PropertyMetadata(null));

        public static readonly DependencyProperty MouseOverBackgroundProperty
            = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(ButtonLeftImage), new PropertyMetadata(null));

        public static readonly DependencyProperty MouseOverBorderBrushProperty
            = DependencyProperty.Register("MouseOverBorderBrush", typeof(Brush), typeof(ButtonLeftImage), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledForegroundProperty
            = DependencyProperty.Register("EnabledForeground", typeof(Brush), typeof(ButtonLeftImage), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledBorderBrushProperty
            = DependencyProperty.Register("EnabledBorderBrush", typeof(Brush), typeof(ButtonLeftImage), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledBackgroundProperty
            = DependencyProperty.Register("EnabledBackground", typeof(Brush), typeof(ButtonLeftImage), new PropertyMetadata(null));

        /// <summary>
        /// This is the only image property with a fallback: OnApplyTemplate copies IconSource into
        /// it when it is still null.
        /// </summary>
        public static readonly DependencyProperty EnabledIconSourceProperty =
            DependencyProperty.Register("EnabledIconSource", typeof(ImageSource), typeof(ButtonLeftImage), new PropertyMetadata(null));

        public static readonly DependencyProperty PressedBorderBrushProperty
            = DependencyProperty.Register("PressedBorderBrush", typeof(Brush), typeof(ButtonLeftImage), new PropertyMetadata(null));

        public static readonly DependencyProperty PressedBackgroundProperty
            = DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(ButtonLeftImage), new PropertyMetadata(null));

        static ButtonLeftImage()
        {
            // 设置默认样式
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonLeftImage), new FrameworkPropertyMetadata(typeof(ButtonLeftImage)));
        }

        /// <summary>
        /// Called when a template is applied, after base has processed it. Each state property is
        /// tested for null on its own and, if unset, given the current effective value of its base
        /// property as a local value. For example, if IconSource is set to an image and
        /// EnabledIconSource is unset, EnabledIconSource gets that same image. If IconSource is
        /// assigned again later, EnabledIconSource keeps the first image, because the copy is not a
        /// binding.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Mouse-over and pressed both take their sources from Background and BorderBrush, so
            // setting only Background gives those states the same fill.
            if (MouseOverBackground == null)
            {
                MouseOverBackground = Background;
            }

            if (MouseOverBorderBrush == null)
            {
                MouseOverBorderBrush = BorderBrush;
            }

            // Foreground feeds only the enabled state, because this class has no other foreground
            // property.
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
            // IconSource has to be set before the template is applied. If it is still null then,
            // EnabledIconSource stays null until a later template application finds IconSource
            // set.
            if (EnabledIconSource == null)
            {
                EnabledIconSource = IconSource;
            }
            if (PressedBorderBrush == null)
            {
                PressedBorderBrush = BorderBrush;
            }

            // If a style setter gives PressedBackground a value, it is non-null here, so the style
            // value is kept and no fallback is written.
            if (PressedBackground == null)
            {
                PressedBackground = Background;
            }
        }

        public TextWrapping TextWrap
        {
            get { return (TextWrapping)GetValue(TextWrapProperty); }

            set { SetValue(TextWrapProperty, value); }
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
