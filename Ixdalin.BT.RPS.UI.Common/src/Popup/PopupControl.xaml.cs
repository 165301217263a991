/*
 * Code-behind for a popup control whose background is a VisualBrush showing a region of another
 * element, the one given by Visual. Setting Visual moves a SizeChanged subscription to that
 * element and computes the region: the element's actual size minus VisualBackgroundShift. A new
 * brush is built from the last region each time the control becomes visible, and released when it
 * is hidden. Keyboard input stays inside: Tab cycles within the control, and arrow and Delete keys
 * stop here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    public partial class PopupControl
    {
        public static readonly DependencyProperty VisualBackgroundProperty =
            DependencyProperty.Register("VisualBackground", typeof(VisualBrush), typeof(PopupControl),
                new PropertyMetadata(null));

        public static readonly DependencyProperty VisualProperty =
            DependencyProperty.Register("Visual", typeof(Visual), typeof(PopupControl), new PropertyMetadata(null, VisualChanged));

        public static readonly DependencyProperty VisualBackgroundShiftProperty =
            DependencyProperty.Register("VisualBackgroundShift", typeof(Thickness), typeof(PopupControl),
                new PropertyMetadata(new Thickness(0, 0, 0, 0), VisualBackgroundShiftChanged));

        /// <summary>
        /// The element whose size is watched; only this one holds the SizeChanged handler.
        /// </summary>
        private FrameworkElement _currentVisualElement;

        /// <summary>
        /// Last valid region, kept for the brush created on the next show.
        /// </summary>
        private Rect _viewBox;

        public PopupControl()
        {
            InitializeComponent();
            IsVisibleChanged += PopupControl_IsVisibleChanged;
            // Cycle makes Tab wrap from the last focusable child to the first instead of leaving
            // the control.
            KeyboardNavigation.SetTabNavigation(this, KeyboardNavigationMode.Cycle);
        }

        public VisualBrush VisualBackground
        {
            get { return (VisualBrush) GetValue(VisualBackgroundProperty); }
            set { SetValue(VisualBackgroundProperty, value); }
        }

        public Visual Visual
        {
            get { return (Visual) GetValue(VisualProperty); }
            set { SetValue(VisualProperty, value); }
        }

        public Thickness VisualBackgroundShift
        {
            get { return (Thickness) GetValue(VisualBackgroundShiftProperty); }
            set { SetValue(VisualBackgroundShiftProperty, value); }
        }

        private static void VisualChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as PopupControl)?.Update(false);
        }

        private static void VisualBackgroundShiftChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as PopupControl)?.Update(true);
        }

        /// <summary>
        /// forced recomputes the region even for the same element, which a new shift needs. A
        /// Visual that is null or not a FrameworkElement changes nothing, and the previous element
        /// stays watched.
        /// </summary>
        private void Update(bool forced)
        {
            if (!(Visual is FrameworkElement element))
                return;

            if (element != _currentVisualElement | forced)
            {
                ReplaceCurrentVisualElement(element);
                AdjustVisualBrushViewPort(element);
            }
        }

        private void ReplaceCurrentVisualElement(FrameworkElement element)
        {
            if (_currentVisualElement != null)
                _currentVisualElement.SizeChanged -= OnVisualElementSizeChanged;

            _currentVisualElement = element;

            if (_currentVisualElement != null)
                _currentVisualElement.SizeChanged += OnVisualElementSizeChanged;
        }

        private void OnVisualElementSizeChanged(object sender, SizeChangedEventArgs e)
        {
            AdjustVisualBrushViewPort(sender as FrameworkElement);
        }

        /// <summary>
        /// Example: a 200 by 100 element with a shift of 10 left and right and 5 top and bottom
        /// gives Rect(10, 5, 180, 90). A shift that leaves no positive width or height keeps the
        /// previous region.
        /// </summary>
        private void AdjustVisualBrushViewPort(FrameworkElement element)
        {
            if (element == null)
                return;

            var shift = VisualBackgroundShift;

            var width = element.ActualWidth - (shift.Left + shift.Right);
            var height = element.ActualHeight - (shift.Top + shift.Bottom);

            if (width > 0 && height > 0)
            {
                _viewBox = new Rect(shift.Left, shift.Top, width, height);

                // A shown brush is updated in place; while the control is hidden there is no
                // brush, and the region waits in _viewBox.
                if (VisualBackground != null)
                    VisualBackground.Viewbox = _viewBox;
            }
        }

        private void PopupControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                // Absolute viewbox units with Stretch None paint the region at its own size,
                // without scaling.
                var brush = new VisualBrush(_currentVisualElement)
                {
                    Stretch = Stretch.None,
                    ViewboxUnits = BrushMappingMode.Absolute,
                    Viewbox = _viewBox
                };
                VisualBackground = brush;
            }
            else
            {
                if (VisualBackground == null)
                    return;

                // Clearing Visual drops the brush's reference to the element before the brush
                // itself is dropped.
                VisualBackground.Visual = null;
                VisualBackground = null;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // These keys are marked handled and not passed to the base, so they neither act here
            // nor bubble to ancestors.
            if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Delete)
            {
                e.Handled = true;
                return;
            }

            base.OnKeyDown(e);
        }
    }
}
