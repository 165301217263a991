/*
 * Registers an attached double property named DoubleMultiplier that markup can set on any element,
 * read and written through the static getter and setter pair.
 */
namespace Ixdalin.BT.RPS.UI.Common.Behaviours
{
    using System.Windows;

    public class DoubleMultiplierExtension : DependencyObject
    {
        public static readonly DependencyProperty DoubleMultiplierProperty =
            DependencyProperty.RegisterAttached("DoubleMultiplier", typeof(double), typeof(DoubleMultiplierExtension));

        public static void SetDoubleMultiplier(DependencyObject dependencyObject, double value)
        {
            dependencyObject?.SetValue(DoubleMultiplierProperty, value);
        }

        public static double GetDoubleMultiplier(DependencyObject dependencyObject)
        {
            // A null element yields 0 instead of throwing; an element with no value set also reads
            // back 0, the default for double.
            return dependencyObject?.GetValue(DoubleMultiplierProperty) is null
                ? 0
                : (double)dependencyObject.GetValue(DoubleMultiplierProperty);
        }
    }
}
