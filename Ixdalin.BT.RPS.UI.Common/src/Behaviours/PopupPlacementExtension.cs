/*
 * Declares four attached properties that markup can set on any element: a popup placement mode, a
 * target element, and horizontal and vertical offsets. Each property has a static getter and
 * setter pair. The class only stores these values and does not open or move a popup itself.
 */
namespace Ixdalin.BT.RPS.UI.Common.Behaviours
{
    using System.Windows;
    using System.Windows.Controls.Primitives;

    public class PopupPlacementExtension : DependencyObject
    {
        /// <summary>
        /// No metadata is supplied, so an element with no value set reads back the enum's default
        /// member.
        /// </summary>
        public static readonly DependencyProperty PlacementProperty =
            DependencyProperty.RegisterAttached("Placement", typeof(PlacementMode), typeof(PopupPlacementExtension));

        /// <summary>
        /// An element with no target set reads back null.
        /// </summary>
        public static readonly DependencyProperty PlacementTargetProperty =
            DependencyProperty.RegisterAttached(
                "PlacementTarget",
                typeof(UIElement),
                typeof(PopupPlacementExtension));

        /// <summary>
        /// The offsets have no metadata either, so unset elements read back 0.
        /// </summary>
        public static readonly DependencyProperty HorizontalOffsetProperty =
            DependencyProperty.RegisterAttached(
                "HorizontalOffset",
                typeof(double),
                typeof(PopupPlacementExtension));

        public static readonly DependencyProperty VerticalOffsetProperty =
            DependencyProperty.RegisterAttached(
                "VerticalOffset",
                typeof(double),
                typeof(PopupPlacementExtension));

        public static void SetPlacement(DependencyObject s, PlacementMode value)
        {
            // The setters skip a null element silently instead of throwing.
            s?.SetValue(PlacementProperty, value);
        }

        public static PlacementMode GetPlacement(DependencyObject s)
        {
            return (PlacementMode)s?.GetValue(PlacementProperty);
        }

        public static void SetPlacementTarget(DependencyObject s, UIElement value)
        {
            s?.SetValue(PlacementTargetProperty, value);
        }

        public static UIElement GetPlacementTarget(DependencyObject s)
        {
            // Returns null both for a null element and for an element with no target set.
            return (UIElement)s?.GetValue(PlacementTargetProperty);
        }

        public static void SetHorizontalOffset(DependencyObject s, double value)
        {
            s?.SetValue(HorizontalOffsetProperty, value);
        }

        public static double GetHorizontalOffset(DependencyObject s)
        {
            return (double)s?.GetValue(HorizontalOffsetProperty);
        }

        public static void SetVerticalOffset(DependencyObject s, double value)
        {
            s?.SetValue(VerticalOffsetProperty, value);
        }

        public static double GetVerticalOffset(DependencyObject s)
        {
            return (double)s?.GetValue(VerticalOffsetProperty);
        }
    }
}
