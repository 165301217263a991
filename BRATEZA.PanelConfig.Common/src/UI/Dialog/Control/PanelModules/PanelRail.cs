/*
 * A user control that shows one rail of two or four RailSlot controls, numbers them from SlotZero
 * and spaces them evenly across the parent's width. Setting SlotZero or IsShortRail renumbers and
 * hides slots through OnDataUpdate. Assigning SlotComposer subscribes the rail to energy-zone
 * changes. Each change is classified against this rail's slot range, stored in the EnergyZone
 * properties, and drawn by OnPaint as a frame segment, with the zone's name, current and an
 * overcurrent warning on the rail where the zone starts.
 */
using Ixdalin.ST.RPS.CrossCutting.Units;
using Localization;
using Message = Localization.Message;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.UI.Images;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    public sealed partial class PanelRail : UserControl
    {
        private readonly int _minimumWidth;

        /// <summary>
        /// Upper bound on the width used for slot spacing; wider parents leave the slots at the
        /// spacing they have at 650 pixels.
        /// </summary>
        private readonly int _maximumWidth = 650;

        private int _slotZero;

        private bool _isShortRail;

        private RailSlotComposer _slotComposer;

        public string EnergyZoneName { get; set; } = string.Empty;

        public ElectricCurrent EnergyZoneCurrent { get; set; } = ElectricCurrent.Zero();

        public ElectricCurrent EnergyZoneLimit { get; set; } = ElectricCurrent.Zero();

        private readonly Brush _energyZoneTextBrush = new SolidBrush(IxdalinColors.Info);

        private readonly Pen _energyZoneBorderPen = new Pen(IxdalinColors.Info, 4);

        private readonly Brush _energyZoneAlertTextBrush = new SolidBrush(IxdalinColors.Alert);

        /// <summary>
        /// Dashed 5:1 variant used instead of the solid pen when the zone's current exceeds its
        /// limit.
        /// </summary>
        private readonly Pen _energyZoneAlertBorderPen = new Pen(IxdalinColors.Alert, 4)
        {
            DashPattern = new[] { 5f, 1f }
        };

        private readonly StringFormat _energyZoneStringFormat = new StringFormat
        {
            Alignment = StringAlignment.Near,
            LineAlignment = StringAlignment.Center
        };

        /// <summary>
        /// 12-pixel font in the control's own font family, created in the constructor once the
        /// designer has set Font.
        /// </summary>
        private readonly Font _energyZoneFont;

        /// <summary>
        /// Each icon is resized to 1.5 em once per control and tinted in the info or alert color.
        /// </summary>
        private readonly Image _flashImage =
            IxdalinIcons.Flash.Resize(EmUnit.EmInt(1.5)).ColorizeFlat(IxdalinColors.Info);

        private readonly Image _flashAlertImage =
            IxdalinIcons.Flash.Resize(EmUnit.EmInt(1.5)).ColorizeFlat(IxdalinColors.Alert);

        private readonly Image _alertImage =
            IxdalinIcons.AlertWarning.Resize(EmUnit.EmInt(1.5)).ColorizeFlat(IxdalinColors.Alert);

        public PanelRail()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // IsShortRail is still false here, so with the designer's 80-pixel slots this is 80 *
            // 4 + 10 = 330; the field is readonly and does not change when IsShortRail is set
            // later.
            _minimumWidth = railSlot1.Width * (IsShortRail ? 2 : 4) + 10;
            Slots = new[] { railSlot1, railSlot2, railSlot3, railSlot4 };
            _energyZoneFont = new Font(Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        public EnergyZoneLayoutPartEnum EnergyZoneLayoutPart { get; set; }

        public int SlotZero
        {
            get => _slotZero;
            set
            {
                _slotZero = value;

                OnDataUpdate(this);
            }
        }

        public bool IsShortRail
        {
            get => _isShortRail;
            set
            {
                _isShortRail = value;
                // Slots is replaced by a new array, so callers holding the old array keep the
                // previous slot set.
                Slots = value ? new[] { railSlot1, railSlot2 } : new[] { railSlot1, railSlot2, railSlot3, railSlot4 };

                OnDataUpdate(this);
            }
        }

        public RailSlot[] Slots { get; private set; }

        /// <summary>
        /// Example: SlotZero 5 on a short rail gives [5, 6]; on a full rail it gives [5, 6, 7, 8],
        /// and SlotMax is then 8.
        /// </summary>
        public int[] SlotNumbers => Enumerable.Range(SlotZero, IsShortRail ? 2 : 4).ToArray();

        public int SlotMax => SlotZero + (IsShortRail ? 2 : 4) - 1;

        public RailSlotComposer SlotComposer
        {
            get => _slotComposer;
            internal set
            {
                _slotComposer = value;
                // Setup only adds a listener, so each assignment registers one more callback; a
                // null value throws when Setup dereferences it.
                Setup(_slotComposer);
            }
        }

        private void Setup(RailSlotComposer slotComposer)
        {
            slotComposer.EnergyZonesChangedListeners.Enqueue(
                (RailSlotComposer _, EnergyZonesChangedArgs[] energyZoneBounds) =>
                {
                    OnEnergyZonesUpdated(energyZoneBounds);
                }
            );
        }

        /// <summary>
        /// Compares this rail's first and last slot with each zone and applies the first zone that
        /// covers the rail from one of its edges onward. Example: SlotZero 4 on a full rail spans
        /// 4..7; a zone 4..11 gives StartZone, 0..7 gives EndZone, 0..11 gives MiddleZone, and 4..7
        /// gives CompleteZone. A zone that starts or ends strictly inside the rail matches none of
        /// the four tests, and if no zone matches, the zone state is cleared.
        /// </summary>
        private void OnEnergyZonesUpdated(EnergyZonesChangedArgs[] energyZoneBounds)
        {
            var slotMin = SlotZero;
            var slotMax = SlotZero + (IsShortRail ? 1 : 3);

            // slot never changes inside the loop; it is always the rail's first slot.
            var slot = slotMin;

            foreach (var e in energyZoneBounds)
            {
                if (slot == e.StartSlot && slotMax == e.EndSlot)
                {
                    UpdateEnergyZone(EnergyZoneLayoutPartEnum.CompleteZone, e.Index.ToString(), e.StandByCurrent,
                        e.MaxCurrent);

                    return;
                }

                if (slot == e.StartSlot && slotMax < e.EndSlot)
                {
                    UpdateEnergyZone(EnergyZoneLayoutPartEnum.StartZone, e.Index.ToString(), e.StandByCurrent,
                        e.MaxCurrent);

                    return;
                }

                if (slot > e.StartSlot && slotMax == e.EndSlot)
                {
                    UpdateEnergyZone(EnergyZoneLayoutPartEnum.EndZone, e.Index.ToString(), e.StandByCurrent,
                        e.MaxCurrent);

                    return;
                }

                if (slot > e.StartSlot && slotMax < e.EndSlot)
                {
                    UpdateEnergyZone(EnergyZoneLayoutPartEnum.MiddleZone, e.Index.ToString(), e.StandByCurrent,
                        e.MaxCurrent);

                    return;
                }
            }

            ResetEnergyZone();
        }

        private void UpdateEnergyZone(EnergyZoneLayoutPartEnum layoutPart, string zoneName,
            ElectricCurrent current, ElectricCurrent limit)
        {
            EnergyZoneLayoutPart = layoutPart;
            EnergyZoneName = zoneName;
            EnergyZoneCurrent = current;
            EnergyZoneLimit = limit;

            // Refresh invalidates and repaints at once, so the new zone state is drawn before the
            // listener returns.
            Refresh();
        }

        private void ResetEnergyZone()
        {
            // None makes OnPaint stop after drawing the rail itself.
            EnergyZoneLayoutPart = EnergyZoneLayoutPartEnum.None;
            EnergyZoneName = string.Empty;
            EnergyZoneCurrent = ElectricCurrent.Zero();
            EnergyZoneLimit = ElectricCurrent.Zero();

            Refresh();
        }

        /// <summary>
        /// Hidden slots three and four get Slot 0 on a short rail; AccessibleName lists the visible
        /// numbers, e.g. "slots[5,6]".
        /// </summary>
        private void OnDataUpdate(PanelRail panelRail)
        {
            SuspendLayout();

            panelRail.railSlot1.Slot = SlotZero;
            panelRail.railSlot2.Slot = SlotZero + 1;
            panelRail.railSlot3.Slot = IsShortRail ? 0 : SlotZero + 2;
            panelRail.railSlot4.Slot = IsShortRail ? 0 : SlotZero + 3;

            panelRail.railSlot3.Visible = !IsShortRail;
            panelRail.railSlot4.Visible = !IsShortRail;
            panelRail.AccessibleName = IsShortRail
                ? $"slots[{SlotZero},{SlotZero + 1}]"
                : $"slots[{SlotZero},{SlotZero + 1},{SlotZero + 2},{SlotZero + 3}]";

            ResumeLayout();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            RecalculateControlPositions();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RecalculateControlPositions();
        }

        protected override void OnParentVisibleChanged(EventArgs e)
        {
            base.OnParentVisibleChanged(e);
            RecalculateControlPositions();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Only the left edge is drawn, 2 pixels wide; the other three sides are set to None.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, IxdalinColors.IxdalinGray90, 2, ButtonBorderStyle.Solid,
                Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0,
                ButtonBorderStyle.None);

            // Vertical position of the 16-pixel rail bar; with the designer height of 140 this is
            // (140 - 48) / 2 = 46.
            var y = (int) Math.Round((ClientRectangle.Height - 48) / 2d);

            // The bar runs from x = 0 to the right edge of the last visible slot and is open on
            // its left side.
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, y, _isShortRail ? railSlot2.Right : railSlot4.Right,
                    16),
                Color.Empty, 0, ButtonBorderStyle.None,
                IxdalinColors.IxdalinGray90, 2, ButtonBorderStyle.Solid,
                IxdalinColors.IxdalinGray90, 2, ButtonBorderStyle.Solid,
                IxdalinColors.IxdalinGray90, 2, ButtonBorderStyle.Solid);

            var paintEnergyZone = EnergyZoneLayoutPart != EnergyZoneLayoutPartEnum.None;

            if (!paintEnergyZone)
            {
                return;
            }

            int w = ClientRectangle.Width, h = ClientRectangle.Height;
            var pen = _energyZoneBorderPen;
            var brush = _energyZoneTextBrush;
            // Over current means strictly greater than the limit; equal values keep the info
            // colors.
            var isOverCurrent = EnergyZoneCurrent > EnergyZoneLimit;

            if (isOverCurrent)
            {
                pen = _energyZoneAlertBorderPen;
                brush = _energyZoneAlertTextBrush;
            }

            // Each part draws only the edges that belong to it, so adjacent rails of one zone join
            // into a single outline: StartZone is open at the bottom, MiddleZone has only the
            // sides, EndZone is open at the top.
            switch (EnergyZoneLayoutPart)
            {
                case EnergyZoneLayoutPartEnum.StartZone:
                    e.Graphics.DrawLine(pen, new Point(0, h), new Point(0, 0));
                    e.Graphics.DrawLine(pen, new Point(0, 0), new Point(w, 0));
                    e.Graphics.DrawLine(pen, new Point(w, 0), new Point(w - 1, h));
                    break;
                case EnergyZoneLayoutPartEnum.MiddleZone:
                    e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, h));
                    e.Graphics.DrawLine(pen, new Point(w, 0), new Point(w, h));
                    break;
                case EnergyZoneLayoutPartEnum.EndZone:
                    e.Graphics.DrawLine(pen, new Point(w, 0), new Point(w, h));
                    e.Graphics.DrawLine(pen, new Point(w, h), new Point(0, h));
                    e.Graphics.DrawLine(pen, new Point(0, h), new Point(0, 0));
                    break;
                case EnergyZoneLayoutPartEnum.CompleteZone:
                    e.Graphics.DrawLine(pen, new Point(0, 0), new Point(w, 0));
                    e.Graphics.DrawLine(pen, new Point(w, 0), new Point(w, h));
                    e.Graphics.DrawLine(pen, new Point(w, h), new Point(0, h));
                    e.Graphics.DrawLine(pen, new Point(0, h), new Point(0, 0));
                    break;
            }

            // Text is drawn once per zone, on the rail where the zone starts.
            var paintCurrent = EnergyZoneLayoutPart == EnergyZoneLayoutPartEnum.StartZone ||
                               EnergyZoneLayoutPart == EnergyZoneLayoutPartEnum.CompleteZone;

            if (!paintCurrent)
            {
                return;
            }

            // All text and icons are centered vertically in a band 2.5 em high at the top of the
            // control.
            var currentHeight = (float) EmUnit.Em(2.5);
            var currentZoneNameText = EnergyZone.Instance.Title + " " + EnergyZoneName;
            var currentZoneValueText = $"{EnergyZoneCurrent.Ampere():F2}";

            var zoneNameTextSize =
                e.Graphics.MeasureString(currentZoneNameText, _energyZoneFont, PointF.Empty,
                    _energyZoneStringFormat);

            var zoneCurrentTextSize =
                e.Graphics.MeasureString(currentZoneValueText, _energyZoneFont, PointF.Empty,
                    _energyZoneStringFormat);

            e.Graphics.DrawString(currentZoneNameText,
                _energyZoneFont, brush, new RectangleF((float) EmUnit.Em(1), 0, e.ClipRectangle.Width, currentHeight),
                _energyZoneStringFormat);

            // The icon sits about 0.25 em right of the zone name; _flashImage's size is used to
            // place either flash variant.
            e.Graphics.DrawImageUnscaled(isOverCurrent ? _flashAlertImage : _flashImage,
                (int) (currentHeight / 2 - _flashImage.Width / 2f + zoneNameTextSize.Width + EmUnit.Em(0.25)),
                (int) (currentHeight / 2 - _flashImage.Height / 2f));

            // The current value starts 2 em past the measured name width, leaving room for the
            // flash icon.
            e.Graphics.DrawString(currentZoneValueText,
                _energyZoneFont, brush,
                new RectangleF((float) (zoneNameTextSize.Width + EmUnit.Em(2)), 0, e.ClipRectangle.Width,
                    currentHeight),
                _energyZoneStringFormat);

            if (isOverCurrent)
            {
                // The warning icon follows the name and value widths plus 3 em, and the
                // overcurrent message starts 1.5 em to its right.
                double overCurrentIconX = currentHeight / 2 - _alertImage.Width / 2f +
                                          zoneNameTextSize.Width + zoneCurrentTextSize.Width +
                                          EmUnit.Em(3);

                e.Graphics.DrawImageUnscaled(_alertImage,
                    (int) overCurrentIconX,
                    (int) (currentHeight / 2 - _alertImage.Height / 2f));

                e.Graphics.DrawString(Message.Overcurrent,
                    _energyZoneFont, brush, new RectangleF((float) (overCurrentIconX + EmUnit.Em(1.5)), 0, e.ClipRectangle.Width,
                        currentHeight),
                    _energyZoneStringFormat);
            }
        }

        /// <summary>
        /// Divides the clamped width into four equal units and centers one slot in each, even on a
        /// short rail. Example: a parent width of 600 gives units of 150 and an offset of 75 - 40 =
        /// 35, so the slots start at 35, 185, 335 and 485. A parent width of 800 is clamped to 650,
        /// which gives units of 162 and lefts 41, 203, 365 and 527.
        /// </summary>
        private void RecalculateControlPositions()
        {
            // The parent's width is used when there is a parent, so the slots follow the container
            // rather than this control.
            var availableWidth = Parent?.Width ?? Width;
            var fullValidWidth = availableWidth < _minimumWidth
                ? _minimumWidth
                : availableWidth > _maximumWidth
                    ? _maximumWidth
                    : availableWidth;
            var widthUnit = (int) Math.Truncate(fullValidWidth / 4d);
            var relativeLeftPosToCenter = (int) Math.Truncate(widthUnit / 2d - railSlot1.Width / 2d);

            SuspendLayout();

            railSlot1.Left = relativeLeftPosToCenter;
            railSlot2.Left = widthUnit + relativeLeftPosToCenter;
            railSlot3.Left = widthUnit * 2 + relativeLeftPosToCenter;
            railSlot4.Left = widthUnit * 3 + relativeLeftPosToCenter;

            ResumeLayout(true);
        }
    }
}
