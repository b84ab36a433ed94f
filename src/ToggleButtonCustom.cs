/*
 * Extends ToggleButton with two image-source properties and its own default style key. When the
 * template is applied, it fills an unset OpenImageSource1 from DefeatImageSource1, the same
 * fallback ComBoxCustom uses for its image pair.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ivf_tl_CustomControls
{
    public class ToggleButtonCustom : ToggleButton
    {
        /// <summary>
        /// Neither image property has a default, so both start as null.
        /// </summary>
        public static readonly DependencyProperty DefeatImageSource1Property =
            DependencyProperty.Register("DefeatImageSource1", typeof(ImageSource),
                typeof(ToggleButtonCustom));

        public ImageSource DefeatImageSource1
        {
            get => (ImageSource)GetValue(DefeatImageSource1Property);
            set => SetValue(DefeatImageSource1Property, value);
        }


        public static readonly DependencyProperty OpenImageSource1Property =
            DependencyProperty.Register("OpenImageSource1", typeof(ImageSource),
                typeof(ToggleButtonCustom));

        public ImageSource OpenImageSource1
        {
            get => (ImageSource)GetValue(OpenImageSource1Property);
            set => SetValue(OpenImageSource1Property, value);
        }


        static ToggleButtonCustom()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleButtonCustom), new FrameworkPropertyMetadata(typeof(ToggleButtonCustom)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The copy is a local value, so later changes to DefeatImageSource1 do not follow. If
            // both are null, nothing changes.
            if (OpenImageSource1 == null)
            {
                OpenImageSource1 = DefeatImageSource1;
            }
        }
    }
}
