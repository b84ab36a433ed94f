/*
 * Extends ComboBox with dependency properties for a tip string, popup placement, maximum height,
 * vertical offset and two image sources, and gives the control its own default style key. Apart
 * from the two image sources, the class never reads these values itself; they are stored for XAML
 * to set and bind. When the template is applied, an unset OpenImageSource is filled from
 * DefeatImageSource.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ivf_tl_CustomControls
{
    public class ComBoxCustom : ComboBox
    {
        /// <summary>
        /// No metadata is given, so TipString starts as null.
        /// </summary>
        public static readonly DependencyProperty TipStringProperty =
            DependencyProperty.Register("TipString", typeof(string), typeof(ComBoxCustom));
 
        public string TipString
        {
            get => (string)GetValue(TipStringProperty);
            set => SetValue(TipStringProperty, value);
        }
 
 
        /// <summary>
        /// Defaults to PlacementMode.Bottom until a style or local value changes it.
        /// </summary>
        public static readonly DependencyProperty ItemPlacementModeProperty =
            DependencyProperty.Register("ItemPlacementMode", typeof(PlacementMode),
                typeof(ComBoxCustom), new PropertyMetadata(PlacementMode.Bottom));
 
        public PlacementMode ItemPlacementMode
        {
            get => (PlacementMode)GetValue(ItemPlacementModeProperty);
            set => SetValue(ItemPlacementModeProperty, value);
        }


        /// <summary>
        /// The default is 284, cast to double because Register throws when the boxed default's type
        /// does not match typeof(double), which an int literal would not.
        /// </summary>
        public static readonly DependencyProperty ItemMaxHeightProperty =
            DependencyProperty.Register("ItemMaxHeight", typeof(double),
                typeof(ComBoxCustom), new PropertyMetadata((double)284));

        public double ItemMaxHeight
        {
            get => (double)GetValue(ItemMaxHeightProperty);
            set => SetValue(ItemMaxHeightProperty, value);
        }


        /// <summary>
        /// Defaults to 5, cast to double for the same reason.
        /// </summary>
        public static readonly DependencyProperty ItemVerticalOffsetProperty =
            DependencyProperty.Register("ItemVerticalOffset", typeof(double),
                typeof(ComBoxCustom), new PropertyMetadata((double)5));

        public double ItemVerticalOffset
        {
            get => (double)GetValue(ItemVerticalOffsetProperty);
            set => SetValue(ItemVerticalOffsetProperty, value);
        }


        public static readonly DependencyProperty DefeatImageSourceProperty =
            DependencyProperty.Register("DefeatImageSource", typeof(ImageSource),
                typeof(ComBoxCustom));

        public ImageSource DefeatImageSource
        {
            get => (ImageSource) GetValue(DefeatImageSourceProperty);
            set => SetValue(DefeatImageSourceProperty, value);
        }


        public static readonly DependencyProperty OpenImageSourceProperty =
            DependencyProperty.Register("OpenImageSource", typeof(ImageSource),
                typeof(ComBoxCustom));

        public ImageSource OpenImageSource
        {
            get => (ImageSource) GetValue(OpenImageSourceProperty);
            set => SetValue(OpenImageSourceProperty, value);
        }


        /// <summary>
        /// Points DefaultStyleKey at this type, so WPF looks for a style keyed by ComBoxCustom
        /// instead of reusing the ComboBox one.
        /// </summary>
        static ComBoxCustom()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ComBoxCustom), new FrameworkPropertyMetadata(typeof(ComBoxCustom)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The fallback sets a local value rather than a binding. Later changes to
            // DefeatImageSource are not copied, and if both are null, OpenImageSource stays null.
            if (OpenImageSource == null)
            {
                OpenImageSource = DefeatImageSource;
            }
        }
    }
}
