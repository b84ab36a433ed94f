/*
 * Extends Slider with a string property, StringInfo, which defaults to "00h:00m", and registers
 * its own default style key. The class never sets StringInfo from the slider's Value; it changes
 * only when assigned or bound.
 */
using System.Windows;
using System.Windows.Controls;


namespace ivf_tl_CustomControls
{
    public class SliderText : Slider
    {
        public static readonly DependencyProperty StringInfoProperty =
       DependencyProperty.Register("StringInfo", typeof(string), typeof(SliderText), new PropertyMetadata("00h:00m"));

        public string StringInfo
        {
            get => (string)GetValue(StringInfoProperty);
            set => SetValue(StringInfoProperty, value);
        }


        static SliderText()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SliderText), new FrameworkPropertyMetadata(typeof(SliderText)));
        }
    }
}
