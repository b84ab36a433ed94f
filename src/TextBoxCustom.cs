/*
 * Extends TextBox with a prompt string, two margins and a border corner radius, all as dependency
 * properties with defaults. It also registers its own default style key, so a style keyed by
 * TextBoxCustom is looked up. The class has no logic of its own, so these values take effect only
 * where a style or template reads them.
 */
using System.Windows;
using System.Windows.Controls;

namespace ivf_tl_CustomControls
{
    public class TextBoxCustom : TextBox
    {
        /// <summary>
        /// 设置背景提示文字
        /// </summary>
        public static readonly DependencyProperty DefeatStringProperty =
            DependencyProperty.Register("DefeatString", typeof(string), typeof(TextBoxCustom), new PropertyMetadata(null));
    

        public string DefeatString
        {
            get => (string)GetValue(DefeatStringProperty);
            set => SetValue(DefeatStringProperty, value);
        }


        /// <summary>
        /// The default is 20 left, 3 top, 20 right and 0 bottom.
        /// </summary>
        public static readonly DependencyProperty TextMarginProperty =
           DependencyProperty.Register("TextMargin", typeof(Thickness), typeof(TextBoxCustom), new PropertyMetadata(new Thickness(20, 3, 20, 0)));

        public Thickness TextMargin
        {
            get => (Thickness)GetValue(TextMarginProperty);
            set => SetValue(TextMarginProperty, value);
        }


        /// <summary>
        /// 背景提示文字 起始位置
        /// </summary>
        public static readonly DependencyProperty DefeatMarginProperty =
           DependencyProperty.Register("DefeatMargin", typeof(Thickness), typeof(TextBoxCustom), new PropertyMetadata(new Thickness(21, 3, 20, 0)));

        public Thickness DefeatMargin
        {
            get => (Thickness)GetValue(DefeatMarginProperty);
            set => SetValue(DefeatMarginProperty, value);
        }


        /// <summary>
        /// 边角幅度
        /// </summary>
        public static readonly DependencyProperty BorderCornerRadiusProperty =
           DependencyProperty.Register("BorderCornerRadius", typeof(CornerRadius), typeof(TextBoxCustom), new PropertyMetadata(new CornerRadius(6)));

        public CornerRadius BorderCornerRadius
        {
            get => (CornerRadius)GetValue(BorderCornerRadiusProperty);
            set => SetValue(BorderCornerRadiusProperty, value);
        }


        static TextBoxCustom()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBoxCustom), new FrameworkPropertyMetadata(typeof(TextBoxCustom)));
        }

    }
}
