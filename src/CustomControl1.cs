/*
 * Declares a bare Control subclass whose only behaviour is registering its own type as the key for
 * its default style.
 */
using System.Windows;
using System.Windows.Controls;


namespace ivf_tl_CustomControls
{
    public class CustomControl1 : Control
    {
        static CustomControl1()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
