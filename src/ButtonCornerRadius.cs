/*
 * Defines a Button subclass whose corner radius and per-state brushes (mouse-over, enabled,
 * pressed) are dependency properties for a theme style to bind to. The static constructor points
 * the default style key at this type, so its own theme style is used. When a template is applied,
 * each state brush that is still null is filled from the matching base brush. States left unset
 * then take the normal button's brushes instead of having none.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ivf_tl_CustomControls
{
    public class ButtonCornerRadius : Button
    {
        /// <summary>
        /// Defaults to 0 on every corner, so corners are square until a radius is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty
            = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ButtonCornerRadius), new PropertyMetadata(new CornerRadius(0)));

        /// <summary>
        /// Every state brush defaults to null, and that null is what OnApplyTemplate tests to
        /// decide whether to fill it from Background, BorderBrush or Foreground.
        /// </summary>
        public static readonly DependencyProperty MouseOverBackgroundProperty
            = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(ButtonCornerRadius), new PropertyMetadata(null));

        public static readonly DependencyProperty MouseOverBorderBrushProperty
            = DependencyProperty.Register("MouseOverBorderBrush", typeof(Brush), typeof(ButtonCornerRadius), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledForegroundProperty
            = DependencyProperty.Register("EnabledForeground", typeof(Brush), typeof(ButtonCornerRadius), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledBorderBrushProperty
            = DependencyProperty.Register("EnabledBorderBrush", typeof(Brush), typeof(ButtonCornerRadius), new PropertyMetadata(null));

        public static readonly DependencyProperty EnabledBackgroundProperty
            = DependencyProperty.Register("EnabledBackground", typeof(Brush), typeof(ButtonCornerRadius), new PropertyMetadata(null));

        public static readonly DependencyProperty PressedBorderBrushProperty
            = DependencyProperty.Register("PressedBorderBrush", typeof(Brush), typeof(ButtonCornerRadius), new PropertyMetadata(null));

        public static readonly DependencyProperty PressedBackgroundProperty
            = DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(ButtonCornerRadius), new PropertyMetadata(null));

        static ButtonCornerRadius()
        {
            // 设置默认样式
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonCornerRadius), new FrameworkPropertyMetadata(typeof(ButtonCornerRadius)));
        }

        /// <summary>
        /// Runs each time a template is applied, and base runs first. Each fallback is a snapshot.
        /// For example, with Background red and MouseOverBackground unset, MouseOverBackground
        /// becomes that same red brush, stored as a local value, so a later change to Background no
        /// longer reaches it. If the base brush is itself null, the state brush stays null and is
        /// tested again the next time a template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (MouseOverBackground == null)
            {
                MouseOverBackground = Background;
            }

            if (MouseOverBorderBrush == null)
            {
                MouseOverBorderBrush = BorderBrush;
            }

            // Foreground is the source only for EnabledForeground, because this class has no
            // mouse-over or pressed foreground.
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

            // Pressed uses the same sources as mouse-over and enabled. With no state brushes set,
            // all of them end up holding the same Background and BorderBrush.
            if (PressedBorderBrush == null)
            {
                PressedBorderBrush = BorderBrush;
            }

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
