/*
 * Shows one numbered slot of a module rail as a WinForms control: a module icon, its name and the
 * slot number, styled by the slot's state, and both a drag source and a drop target for modules. A
 * RailSlotComposer drives the state. Setup queues callbacks on it, and each callback changes
 * Module or SlotAvailable, whose setters re-run UpdateDesignStyle. Dragging starts in
 * ModuleIconOnMouseDown, and the cursor is picked in ModuleIconOnGiveFeedback. On the target side,
 * OnDragOver asks the composer whether the drop is valid and shows the reasons as an error
 * tooltip, and OnDragDrop calls the composer's Insert, Move or Replace. SlotComposer must be set
 * before any drag reaches the slot, because both drop handlers dereference it.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common.UI.Images;

    /// <summary>
    /// AllowDrop is set in InitializeComponent, so this control receives drag events, while its
    /// moduleIcon child starts drags of the module it shows.
    /// </summary>
    public sealed class RailSlot: UserControl
    {
        /// <summary>
        /// The same font is used to measure the tooltip in ErrorToolTipOnPopup and to draw it in
        /// ErrorToolTipOnDraw; if the two differ, the text no longer fits the measured size.
        /// </summary>
        private readonly Font _toolTipFont = new Font("Ixdalin Sans Regular", (float)EmUnit.Em(1), FontStyle.Regular, GraphicsUnit.Pixel, 0);

        /// <summary>
        /// Fills the circle drawn behind the alert image in AttentionIconOnPaint.
        /// </summary>
        private readonly SolidBrush _attentionIconBackgroundBrush = new SolidBrush(IxdalinColors.Background);

        /// <summary>
        /// The colour and border triplets below are the states UpdateDesignStyle picks from: empty,
        /// disabled, occupied, source drag and error; only the error state uses a dashed border.
        /// </summary>
        private readonly Color _defaultBackgroundColor = IxdalinColors.White;

        private readonly Color _defaultBorderColor = IxdalinColors.IxdalinGray80;

        private readonly ButtonBorderStyle _defaultBorderPattern = ButtonBorderStyle.Dotted;

        private readonly Color _disabledBackgroundColor = IxdalinColors.IxdalinGray95;

        private readonly Color _disabledBorderColor = IxdalinColors.IxdalinGray90;

        private readonly ButtonBorderStyle _disabledBorderPattern = ButtonBorderStyle.Dotted;

        private readonly Color _occupiedBackgroundColor = IxdalinColors.White;

        private readonly Color _occupiedBorderColor = IxdalinColors.IxdalinGray80;

        private readonly ButtonBorderStyle _occupiedBorderPattern = ButtonBorderStyle.Dotted;

        private readonly Color _sourceDragBackgroundColor = IxdalinColors.IxdalinBlue95;

        private readonly Color _sourceDragBorderColor = IxdalinColors.IxdalinBlue80;

        private readonly ButtonBorderStyle _sourceDragBorderPattern = ButtonBorderStyle.Dotted;

        private readonly Color _errorBackgroundColor = IxdalinColors.IxdalinRed90;

        private readonly Color _errorBorderColor = IxdalinColors.IxdalinRed50;

        private readonly ButtonBorderStyle _errorBorderPattern = ButtonBorderStyle.Dashed;

        /// <summary>
        /// OwnerDraw hands sizing and painting to the Popup and Draw handlers attached in the
        /// constructor; ShowAlways lets the tooltip appear even while the form is not active.
        /// </summary>
        private readonly ToolTip _errorToolTip = new ToolTip
                                                     {
                                                         ShowAlways = true,
                                                         BackColor = IxdalinColors.IxdalinRed90,
                                                         ForeColor = IxdalinColors.Black,
                                                         OwnerDraw = true
                                                     };

        /// <summary>
        /// True only while DoDragDrop runs from this slot's own icon; OnDragOver then ignores the
        /// drag, and UpdateDesignStyle paints the source drag colours.
        /// </summary>
        private bool _isSourceDrag;

        /// <summary>
        /// The five cursors are built from the module icon for each drag in ModuleIconOnMouseDown
        /// and released in DisposeCursors; they stay null when the module has no icon.
        /// </summary>
        private Cursor _dragCursor;

        private Cursor _dragCursorMove;

        private Cursor _dragCursorSwitch;

        private Cursor _dragCursorRemove;

        private Cursor _dragCursorNotAllowed;

        /// <summary>
        /// False when a module placed in another slot also uses this slot (see OnInsert); the slot
        /// number is then hidden and the icon gets the disabled style and the No cursor.
        /// </summary>
        private bool _slotAvailable = true;

        /// <summary>
        /// Compared against the slot arguments and UsesSlot in the composer callbacks to decide
        /// whether an event concerns this control.
        /// </summary>
        private int _slot;

        /// <summary>
        /// Set only on the slot a module is placed in; slots it merely covers keep null here.
        /// </summary>
        private PanelModuleDto _module;

        /// <summary>
        /// Starts as an empty collection; when IsAllowed is false, the slot shows the error style
        /// and the hover tooltip lists the reasons.
        /// </summary>
        private ActionPermissionCollection _errors = new ActionPermissionCollection();

        /// <summary>
        /// Its MouseEnter and MouseLeave events drive the hover error tooltip; it is added to the
        /// application in the constructor and removed in DestroyHandle.
        /// </summary>
        private readonly ContainerMouseTrackingMessageFilter _containerMouseTrackingMessageFilter;

        private IContainer components = null;

        private PictureBoxExtended attentionIcon;

        private Label moduleSlot;

        private Label moduleLabel;

        private PictureBoxExtended moduleIcon;

        public RailSlot()
        {
            InitializeComponent();

            // attentionIcon (24x24 at 3,45) overlaps the lower left of moduleIcon (48x48 at 15,10)
            // in the area from x 15 to 27 and y 45 to 58, so it is brought to the front to stay
            // visible.
            this.attentionIcon.BringToFront();
            this.attentionIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            // The alert image is resized to 1.5 em and recoloured; AttentionIconOnPaint redraws it
            // centred over a filled circle.
            this.attentionIcon.Image = Images.IxdalinIcons.AlertError.Resize(EmUnit.EmInt(1.5)).ColorizeFlat(IxdalinColors.Alert);
            this.attentionIcon.BackColor = IxdalinColors.Transparent;
            this.attentionIcon.Paint += this.AttentionIconOnPaint;

            // Double buffering limits flicker while OnDragOver repaints colours on every drag
            // movement.
            this.DoubleBuffered = true;
            this.AccessibleRole = AccessibleRole.Pane;

            this.moduleIcon.AccessibleName = "moduleSlotDrop";
            this.moduleLabel.AccessibleRole = AccessibleRole.Text;
            this.moduleSlot.AccessibleRole = AccessibleRole.Text;

            // defaults
            this.Module = null;

            // Source side of drag and drop: MouseDown starts the drag, GiveFeedback picks the
            // cursor, and QueryContinueDrag cancels the drag once the pointer leaves the layout.
            this.moduleIcon.MouseDown += this.ModuleIconOnMouseDown;
            this.moduleIcon.GiveFeedback += this.ModuleIconOnGiveFeedback;
            this.moduleIcon.QueryContinueDrag += this.ModuleIconOnQueryContinueDrag;

            this._errorToolTip.Popup += this.ErrorToolTipOnPopup;
            this._errorToolTip.Draw += this.ErrorToolTipOnDraw;

            this._containerMouseTrackingMessageFilter = new ContainerMouseTrackingMessageFilter(this);

            this._containerMouseTrackingMessageFilter.MouseEnter += this.ContainerMouseTrackingOnMouseEnter;
            this._containerMouseTrackingMessageFilter.MouseLeave += this.ContainerMouseTrackingOnMouseLeave;

            // The filter is registered for the whole application, so it keeps this control
            // reachable until DestroyHandle removes it.
            Application.AddMessageFilter(this._containerMouseTrackingMessageFilter);
        }

        /// <summary>
        /// The setter does nothing for an unchanged value; otherwise it updates the number label
        /// and the accessible names, for example 3 gives "slot#3" for the control and "3" for the
        /// label.
        /// </summary>
        public int Slot
        {
            get { return this._slot; }
            set
            {
                if (this._slot == value)
                {
                    return;
                }

                this._slot = value;
                this.moduleSlot.Text = this.Slot.ToString();
                this.AccessibleName = $"slot#{value}";
                this.moduleSlot.AccessibleName = value.ToString();
            }
        }

        /// <summary>
        /// The setter is private and is reached only through the composer callbacks. A non-null dto
        /// has its Slot overwritten with this slot's number, and null clears the label, the icon
        /// and the Tag.
        /// </summary>
        public PanelModuleDto Module
        {
            get { return this._module; }
            private set
            {
                this._module = value;
                if (this._module != null)
                {
                    this._module.Slot = this.Slot;
                }

                this.moduleLabel.Text = this._module?.Name ?? "";
                var deviceName = this._module?.DeviceName;
                this.moduleLabel.AccessibleName = (string)deviceName ?? "";
                this.moduleIcon.Image = this._module?.Icon ?? null;
                // ModuleIconOnMouseDown reads the module from the Tag, so an empty slot never
                // starts a drag.
                this.moduleIcon.Tag = this._module;
                this.UpdateDesignStyle();
            }
        }

        /// <summary>
        /// The setter skips unchanged values; otherwise it shows or hides the slot number and
        /// restyles the slot.
        /// </summary>
        public bool SlotAvailable
        {
            get { return this._slotAvailable; }
            private set
            {
                if (this._slotAvailable == value)
                {
                    return;
                }

                this._slotAvailable = value;
                this.moduleSlot.Visible = value;
                this.UpdateDesignStyle();
            }
        }

        private RailSlotComposer _slotComposer;

        /// <summary>
        /// Each assignment runs Setup, which enqueues another full set of handlers on the given
        /// composer; assigning null throws inside Setup.
        /// </summary>
        public RailSlotComposer SlotComposer
        {
            get { return this._slotComposer; }
            internal set
            {
                this._slotComposer = value;
                this.Setup(this._slotComposer);
            }
        }

        /// <summary>
        /// Null is treated as no errors, both by UpdateDesignStyle and by the hover tooltip.
        /// </summary>
        public ActionPermissionCollection Errors
        {
            get { return this._errors; }
            set
            {
                this._errors = value;
                this.UpdateDesignStyle();
            }
        }

        /// <summary>
        /// The rectangle is the picture's own size moved to the origin (24x24 as designed). The
        /// circle fills that rectangle, and then the image is drawn unscaled, centred in it through
        /// CenteredIn. Paint runs after the PictureBox has drawn its image, so the circle covers
        /// that image and the image is drawn again on top.
        /// </summary>
        private void AttentionIconOnPaint(object sender, PaintEventArgs e)
        {
            var picture = (PictureBox)sender;
            var b = picture.Bounds with
                        {
                            X = 0,
                            Y = 0
                        };

            e.Graphics.FillEllipse(this._attentionIconBackgroundBrush, b);
            var image = b with
                            {
                                Width = picture.Image.Size.Width,
                                Height = picture.Image.Size.Height
                            };

            e.Graphics.DrawImageUnscaledAndClipped(picture.Image, image.CenteredIn(b));
        }

        /// <summary>
        /// Removing the filter before the handle goes stops hover events from reaching a control
        /// without a window.
        /// </summary>
        protected override void DestroyHandle()
        {
            Application.RemoveMessageFilter(this._containerMouseTrackingMessageFilter);
            this._containerMouseTrackingMessageFilter.MouseEnter -= this.ContainerMouseTrackingOnMouseEnter;
            this._containerMouseTrackingMessageFilter.MouseLeave -= this.ContainerMouseTrackingOnMouseLeave;
            base.DestroyHandle();
        }

        /// <summary>
        /// Adds 4 em of width and 2.5 em of height to the measured text; ErrorToolTipOnDraw takes 3
        /// em left and 1 em right for the icon and margins, and 2 em of height.
        /// </summary>
        private void ErrorToolTipOnPopup(object sender, PopupEventArgs e)
        {
            e.ToolTipSize = TextRenderer.MeasureText(((ToolTip)sender).GetToolTip(e.AssociatedControl), this._toolTipFont) + new Size(EmUnit.EmInt(4), EmUnit.EmInt(2.5));
        }

        /// <summary>
        /// Draws the alert icon 1 em from the top-left corner and the text in a box starting 3 em
        /// in and 1.2 em down, which keeps the text clear of the icon.
        /// </summary>
        private void ErrorToolTipOnDraw(object sender, DrawToolTipEventArgs e)
        {
            if (sender is not ToolTip tool)
            {
                return;
            }

            e.DrawBackground();

            const double iconMargin = 1;
            const double textMarginLeft = 3;
            const double textMarginTop = 1.2;
            const double textMarginRight = 1;
            const double textMarginVertical = 2;

            e.Graphics.DrawImageUnscaled(Images.IxdalinIcons.AlertError.Resize(EmUnit.EmInt(1.5)), EmUnit.EmInt(iconMargin), EmUnit.EmInt(iconMargin));

            // HidePrefix stops an ampersand in a reason from showing as a mnemonic underline.
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, this._toolTipFont, new Rectangle(e.Bounds.X + EmUnit.EmInt(textMarginLeft), e.Bounds.Y + EmUnit.EmInt(textMarginTop), e.Bounds.Width - EmUnit.EmInt(textMarginLeft + textMarginRight), e.Bounds.Height - EmUnit.EmInt(textMarginVertical)), tool.ForeColor, TextFormatFlags.HidePrefix);
        }

        /// <summary>
        /// The checks run in priority order, and the first one that applies wins: errors, then
        /// unavailable, then occupied or empty, with source drag colours laid over the last two.
        /// The cursor is set before this, from availability and occupancy alone: unavailable gives
        /// No, an available empty slot gives Arrow, and an available occupied slot gives SizeAll.
        /// </summary>
        private void UpdateDesignStyle()
        {
            this.moduleIcon.SuspendLayout();

            this.moduleIcon.Cursor = this._slotAvailable
                                         ? this._module == null
                                               ? Cursors.Arrow
                                               : Cursors.SizeAll
                                         : Cursors.No;

            try
            {
                // Resets the 2-pixel highlight width that OnDragOver sets; every state below uses
                // a width of 1.
                this.moduleIcon.BorderWidth = new Padding(1);

                // This return comes before the source drag check, so an erroneous slot keeps its
                // error style even while its module is dragged.
                if (this._errors != null && !this._errors.IsAllowed)
                {
                    this.moduleIcon.BackColor = this._errorBackgroundColor;
                    this.moduleIcon.BorderColor = this._errorBorderColor;
                    this.moduleIcon.BorderPattern = this._errorBorderPattern;
                    this.attentionIcon.Visible = true;
                    return;
                }

                this.attentionIcon.Visible = false;

                if (!this._slotAvailable)
                {
                    this.moduleIcon.BackColor = this._disabledBackgroundColor;
                    this.moduleIcon.BorderColor = this._disabledBorderColor;
                    this.moduleIcon.BorderPattern = this._disabledBorderPattern;
                    return;
                }


                if (this._module != null)
                {
                    this.moduleIcon.BackColor = this._occupiedBackgroundColor;
                    this.moduleIcon.BorderColor = this._occupiedBorderColor;
                    this.moduleIcon.BorderPattern = this._occupiedBorderPattern;
                }
                else
                {
                    this.moduleIcon.BackColor = this._defaultBackgroundColor;
                    this.moduleIcon.BorderColor = this._defaultBorderColor;
                    this.moduleIcon.BorderPattern = this._defaultBorderPattern;
                }

                // Applied after the occupied or empty colours so that they are overridden for the
                // length of a drag started here.
                if (this._isSourceDrag)
                {
                    this.moduleIcon.BackColor = this._sourceDragBackgroundColor;
                    this.moduleIcon.BorderColor = this._sourceDragBorderColor;
                    this.moduleIcon.BorderPattern = this._sourceDragBorderPattern;
                }
            }
            finally
            {
                // The finally block makes ResumeLayout run after the early returns as well.
                this.moduleIcon.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Every slot receives every composer event and filters by UsesSlot itself. OnSetup inserts
        /// each module at its own Slot, and OnRemove and OnNotifyRemove both clear the slot.
        /// </summary>
        private void Setup(RailSlotComposer composer)
        {
            composer.OnSetup.Enqueue((_, moduleDto) => { this.OnInsert(moduleDto, moduleDto.Slot); });
            composer.OnInsert.Enqueue((_, dto, slot) => { this.OnInsert(dto, slot); });
            composer.OnMove.Enqueue((_, dto, slot, sourceSlot) => { this.OnMove(dto, slot, sourceSlot); });
            composer.OnRemove.Enqueue((_, dto) => { this.OnRemove(dto); });
            composer.OnNotifyRemove.Enqueue((_, dto) => { this.OnRemove(dto); });
            composer.OnReplace.Enqueue((_, moduleA, moduleASourceSlot, moduleB, moduleBSourceSlot) => { this.OnReplace(moduleA, moduleASourceSlot, moduleB, moduleBSourceSlot); });
        }

        /// <summary>
        /// Both old footprints are cleared before either module is inserted, because OnRemove
        /// clears any slot the dto uses. Inserting first would let the second removal erase a
        /// freshly placed module where the footprints overlap. Copies placed at the source slots
        /// make UsesSlot test the old positions.
        /// </summary>
        private void OnReplace(PanelModuleDto moduleA, int moduleASourceSlot, PanelModuleDto moduleB, int moduleBSourceSlot)
        {
            this.OnRemove(moduleA.Copy(moduleASourceSlot));
            this.OnRemove(moduleB.Copy(moduleBSourceSlot));

            this.OnInsert(moduleA, moduleA.Slot);
            this.OnInsert(moduleB, moduleB.Slot);
        }

        /// <summary>
        /// Every slot the module uses becomes unavailable, and only the slot equal to slot takes
        /// the module and is made available again. Example: for a module that UsesSlot reports on
        /// slots 4 and 5, inserted at 4, slot 5 is disabled and empty, and slot 4 holds it.
        /// </summary>
        private void OnInsert(PanelModuleDto moduleDto, int slot)
        {
            if (!moduleDto.UsesSlot(this.Slot))
            {
                return;
            }

            this.SlotAvailable = false;

            if (slot != this.Slot)
            {
                return;
            }

            this.Module = moduleDto;
            this.SlotAvailable = true;
        }

        /// <summary>
        /// Removing the copy at sourceSlot first frees the old footprint, so slots covered only by
        /// the old position become available before the new footprint is applied.
        /// </summary>
        private void OnMove(PanelModuleDto moduleDto, int slot, int sourceSlot)
        {
            this.OnRemove(moduleDto.Copy(sourceSlot));
            this.OnInsert(moduleDto, slot);
        }

        /// <summary>
        /// Does not compare Module with moduleDto; any removed module whose footprint includes this
        /// slot empties it. An already empty, available slot returns without restyling.
        /// </summary>
        private void OnRemove(PanelModuleDto moduleDto)
        {
            if (!moduleDto.UsesSlot(this.Slot))
            {
                return;
            }

            if (this.Module == null && this.SlotAvailable)
            {
                return;
            }

            this.Module = null;
            this.SlotAvailable = true;
        }

        /// <summary>
        /// The drag is cancelled when the pointer leaves the screen rectangle of the
        /// PanelModulesLayout two parents up (edges count as inside), or when the source picture is
        /// being disposed. If the parent chain holds no PanelModulesLayout, the drag just
        /// continues.
        /// </summary>
        private void ModuleIconOnQueryContinueDrag(object sender, QueryContinueDragEventArgs queryContinueDragEventArgs)
        {
            if (sender is not PictureBoxExtended picture)
            {
                return;
            }

            if (picture.Parent?.Parent is not PanelModulesLayout panel)
            {
                return;
            }

            var panelBounds = new Rectangle(panel.PointToScreen(Point.Empty), panel.Size);

            var mousePosition = MousePosition;

            if (!picture.Disposing && !picture.IsDisposed && mousePosition.X >= panelBounds.Left && mousePosition.X <= panelBounds.Right && mousePosition.Y >= panelBounds.Top && mousePosition.Y <= panelBounds.Bottom)
            {
                return;
            }

            queryContinueDragEventArgs.Action = DragAction.Cancel;
        }

        /// <summary>
        /// Only a left-button press on a live picture that holds a module starts a drag. Leftover
        /// cursors are released first.
        /// </summary>
        private void ModuleIconOnMouseDown(object sender, MouseEventArgs args)
        {
            if (sender is not PictureBoxExtended picture)
            {
                return;
            }

            if (picture.Disposing || picture.IsDisposed || args.Button != MouseButtons.Left)
            {
                return;
            }

            // generate drag cursors
            this.DisposeCursors();

            if (picture.Tag is not PanelModuleDto moduleSource)
            {
                return;
            }

            if (moduleSource.Icon != null)
            {
                this._dragCursor = new Cursor(moduleSource.Icon.Resize(EmUnit.EmInt(4)).GetHicon());
                this._dragCursorMove = new Cursor(moduleSource.Icon.Resize(EmUnit.EmInt(4)).OverlayIndicator(Images.IxdalinIcons.DragDrop.ColorizeFlat(IxdalinColors.Success), null, 0.6f).GetHicon());
                this._dragCursorSwitch = new Cursor(moduleSource.Icon.Resize(EmUnit.EmInt(4)).OverlayIndicator(Images.IxdalinIcons.Replace.ColorizeFlat(IxdalinColors.IxdalinPurple50), null, 0.6f).GetHicon());
                this._dragCursorRemove = new Cursor(moduleSource.Icon.Resize(EmUnit.EmInt(4)).OverlayIndicator(Images.IxdalinIcons.KeyboardDelete, null, 0.6f).GetHicon());

                this._dragCursorNotAllowed = new Cursor(moduleSource.Icon.Resize(EmUnit.EmInt(4)).OverlayIndicator(Images.IxdalinIcons.AbortFrame.ColorizeFlat(IxdalinColors.Alert), null, 0.6f).GetHicon());
            }

            this._isSourceDrag = true;
            this.UpdateDesignStyle();
            // DoDragDrop blocks until the drop or cancel, so the reset, cleanup and restyle below
            // run after the drag has finished. Add is not among the offered effects, so OnDragOver
            // never offers Add for this drag.
            picture.DoDragDrop(moduleSource, (DragDropEffects)DragDropEffectsExtended.Move | (DragDropEffects)DragDropEffectsExtended.Replace | (DragDropEffects)DragDropEffectsExtended.Remove | (DragDropEffects)DragDropEffectsExtended.NotAllowed);
            this._isSourceDrag = false;

            this.DisposeCursors();
            this.UpdateDesignStyle();
        }

        /// <summary>
        /// Each cursor is disposed and set to null, so repeated calls are harmless and GiveFeedback
        /// never uses a released cursor.
        /// </summary>
        private void DisposeCursors()
        {
            this._dragCursor?.Dispose();
            this._dragCursor = null;
            this._dragCursorMove?.Dispose();
            this._dragCursorMove = null;
            this._dragCursorSwitch?.Dispose();
            this._dragCursorSwitch = null;
            this._dragCursorRemove?.Dispose();
            this._dragCursorRemove = null;
            this._dragCursorNotAllowed?.Dispose();
            this._dragCursorNotAllowed = null;
        }

        /// <summary>
        /// Only an exact effect match selects an overlay cursor; any other effect, or a missing
        /// overlay cursor, falls back to the plain icon cursor when one exists.
        /// </summary>
        private void ModuleIconOnGiveFeedback(object sender, GiveFeedbackEventArgs giveFeedbackEventArgs)
        {
            if (sender is not PictureBoxExtended picture)
            {
                return;
            }

            if (picture.Disposing || picture.IsDisposed)
            {
                return;
            }

            giveFeedbackEventArgs.UseDefaultCursors = false;
            var effect = (DragDropEffectsExtended)giveFeedbackEventArgs.Effect;

            if (effect == DragDropEffectsExtended.Move && this._dragCursorMove != null)
            {
                Cursor.Current = this._dragCursorMove;
                return;
            }

            if (effect == DragDropEffectsExtended.Replace && this._dragCursorSwitch != null)
            {
                Cursor.Current = this._dragCursorSwitch;
                return;
            }

            if (effect == DragDropEffectsExtended.Remove && this._dragCursorRemove != null)
            {
                Cursor.Current = this._dragCursorRemove;
                return;
            }

            if (effect == DragDropEffectsExtended.NotAllowed && this._dragCursorNotAllowed != null)
            {
                Cursor.Current = this._dragCursorNotAllowed;
                return;
            }

            if (this._dragCursor != null)
            {
                Cursor.Current = this._dragCursor;
            }
        }

        /// <summary>
        /// Picks at most one effect; anything that fails stays NotAllowed. Data that is not a
        /// module gets no message. If the slot holds a different module and the dragged one has
        /// Slot above 0, only Replace is tried, and the later branches are skipped even when
        /// Replace is not allowed. Slot 0 means Add through CanInsert; otherwise Move through
        /// CanMove. A null validation gives no message, and a failed one gives its distinct
        /// reasons, one per line.
        /// </summary>
        protected override void OnDragOver(DragEventArgs dragEventArgs)
        {
            base.OnDragOver(dragEventArgs);
            if (this._isSourceDrag)
            {
                return;
            }

            string message = null;
            var allowedEffect = (DragDropEffectsExtended)dragEventArgs.AllowedEffect;
            var effect = DragDropEffectsExtended.NotAllowed;

            if (dragEventArgs.Data.GetData(typeof(PanelModuleDto)) is not PanelModuleDto module)
            {
                // unknown type
                // no message
                // nothing to validate
            }
            else if (this.SlotComposer.ModuleAt(this.Slot) is { } slotModule && module.Slot > 0 && !ReferenceEquals(slotModule, module))
            {
                if (allowedEffect.HasFlag(DragDropEffectsExtended.Replace))
                {
                    var validation = this.SlotComposer.CanReplace(this._slot, module);

                    if (validation == null)
                    {
                        // no message
                        // nothing to validate
                    }
                    else if (validation)
                    {
                        effect = DragDropEffectsExtended.Replace;
                        // valid
                    }
                    else
                    {
                        message = string.Join("\n", validation.Permissions.Where(x => !x.IsAllowed).Select(x => x.Reason).Distinct());
                    }
                }
            }
            else if (module.Slot == 0)
            {
                if (allowedEffect.HasFlag(DragDropEffectsExtended.Add))
                {
                    var validation = this.SlotComposer.CanInsert(this._slot, module);

                    if (validation == null)
                    {
                        // no message
                        // nothing to validate
                    }
                    else if (validation)
                    {
                        effect = DragDropEffectsExtended.Add;
                        // valid
                    }
                    else
                    {
                        message = string.Join("\n", validation.Permissions.Where(x => !x.IsAllowed).Select(x => x.Reason).Distinct());
                    }
                }
            }
            else if (allowedEffect.HasFlag(DragDropEffectsExtended.Move))
            {
                var validation = this.SlotComposer.CanMove(this._slot, module);

                if (validation == null)
                {
                    // no message
                    // nothing to validate
                }
                else if (validation)
                {
                    effect = DragDropEffectsExtended.Move;

                    // valid
                }
                else
                {
                    message = string.Join("\n", validation.Permissions.Where(x => !x.IsAllowed).Select(x => x.Reason).Distinct());
                }
            }

            // The solid 2-pixel border is a temporary highlight; UpdateDesignStyle restores the
            // normal border on leave and on drop.
            dragEventArgs.Effect = (DragDropEffects)effect;
            this.moduleIcon.BorderPattern = ButtonBorderStyle.Solid;
            this.moduleIcon.BorderWidth = new Padding(2);

            switch (effect)
            {
                case DragDropEffectsExtended.Add:
                case DragDropEffectsExtended.Move:
                    this.moduleIcon.BackColor = IxdalinColors.IxdalinGreen95;
                    this.moduleIcon.BorderColor = IxdalinColors.Success;
                    break;
                case DragDropEffectsExtended.Replace:
                    this.moduleIcon.BackColor = IxdalinColors.IxdalinPurple95;
                    this.moduleIcon.BorderColor = IxdalinColors.IxdalinPurple50;
                    break;
                default:
                    this.moduleIcon.BackColor = IxdalinColors.IxdalinRed95;
                    this.moduleIcon.BorderColor = IxdalinColors.Alert;
                    break;
            }

            // An existing tooltip is updated only when its text differs, so it does not restart on
            // every drag movement; otherwise the message is shown just below the control.
            if (effect == DragDropEffectsExtended.NotAllowed)
            {
                var oldMessage = this._errorToolTip.GetToolTip(this);

                if (!string.IsNullOrEmpty(oldMessage))
                {
                    if (!string.Equals(message, oldMessage, StringComparison.InvariantCulture))
                    {
                        this._errorToolTip.SetToolTip(this, message);
                    }
                }
                else
                {
                    this._errorToolTip.Show(message, this, new Point(0, this.Height));
                }
            }
            else
            {
                this._errorToolTip.Hide(this);
            }
        }

        /// <summary>
        /// Undoes the drag-over highlight and hides any rejection message.
        /// </summary>
        protected override void OnDragLeave(EventArgs eventArgs)
        {
            base.OnDragLeave(eventArgs);
            this.UpdateDesignStyle();
            this._errorToolTip.Hide(this);
        }

        /// <summary>
        /// Lists every failing reason from Errors, one per line, without removing duplicates as
        /// OnDragOver does; an existing tooltip is only replaced when its text changed.
        /// </summary>
        private void ContainerMouseTrackingOnMouseEnter(object sender, EventArgs e)
        {
            if (this.Errors == null || this.Errors.IsAllowed)
            {
                // nothing to display
                return;
            }

            var oldMessage = this._errorToolTip.GetToolTip(this);
            var message = string.Join("\n", this.Errors.Permissions.Where(x => !x.IsAllowed).Select(x => x.Reason));

            if (!string.IsNullOrEmpty(oldMessage))
            {
                if (!string.Equals(message, oldMessage, StringComparison.InvariantCulture))
                {
                    this._errorToolTip.SetToolTip(this, message);
                }
            }
            else
            {
                this._errorToolTip.Show(message, this, new Point(0, this.Height));
            }
        }

        /// <summary>
        /// The filter can fire after this control is disposed or before its handle exists, so those
        /// cases return before the control is touched.
        /// </summary>
        private void ContainerMouseTrackingOnMouseLeave(object sender, EventArgs e)
        {
            if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
            {
                return;
            }

            this.UpdateDesignStyle();
            this._errorToolTip.Hide(this);
        }

        /// <summary>
        /// Styling and tooltip are restored before acting. Add, Move and Replace call the composer
        /// with this slot and the dropped dto. None, NotAllowed and the combined Add and Move value
        /// return early, and values not listed fall through with no action.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs dragEventArgs)
        {
            base.OnDragDrop(dragEventArgs);
            this.UpdateDesignStyle();
            this._errorToolTip.Hide(this);
            if (!dragEventArgs.Data.GetDataPresent(typeof(PanelModuleDto)))
            {
                return;
            }

            switch ((DragDropEffectsExtended)dragEventArgs.Effect)
            {
                case DragDropEffectsExtended.None:
                case DragDropEffectsExtended.NotAllowed:
                case DragDropEffectsExtended.Add | DragDropEffectsExtended.Move:
                    return;

                case DragDropEffectsExtended.Add:
                    this.SlotComposer.Insert(this.Slot, dragEventArgs.Data.GetData(typeof(PanelModuleDto)) as PanelModuleDto);
                    break;

                case DragDropEffectsExtended.Move:
                    this.SlotComposer.Move(this.Slot, dragEventArgs.Data.GetData(typeof(PanelModuleDto)) as PanelModuleDto);
                    break;

                case DragDropEffectsExtended.Replace:
                    this.SlotComposer.Replace(this.Slot, dragEventArgs.Data.GetData(typeof(PanelModuleDto)) as PanelModuleDto);
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 78x100 slot: the 48x48 icon at 15,10, the name label below from y 68, the
        /// slot number over the icon's lower right at 49,45, and the attention icon at its lower
        /// left. The placeholder texts are replaced by the Module and Slot setters.
        /// </summary>
        private void InitializeComponent()
        {
            this.moduleIcon = new PictureBoxExtended();
            this.moduleLabel = new Label();
            this.moduleSlot = new Label();
            this.attentionIcon = new PictureBoxExtended();
            ((ISupportInitialize)(this.moduleIcon)).BeginInit();
            ((ISupportInitialize)(this.attentionIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // moduleIcon
            // 
            this.moduleIcon.BorderColor = null;
            this.moduleIcon.BorderPattern = ButtonBorderStyle.Solid;
            this.moduleIcon.BorderStyle = BorderStyle.FixedSingle;
            this.moduleIcon.BorderWidth = new Padding(1);
            this.moduleIcon.Location = new Point(15, 10);
            this.moduleIcon.Margin = new Padding(15, 10, 15, 10);
            this.moduleIcon.Name = "moduleIcon";
            this.moduleIcon.Size = new Size(48, 48);
            this.moduleIcon.TabIndex = 0;
            this.moduleIcon.TabStop = false;
            // 
            // moduleLabel
            // 
            this.moduleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.moduleLabel.BackColor = Color.Transparent;
            this.moduleLabel.Location = new Point(0, 68);
            this.moduleLabel.Name = "moduleLabel";
            this.moduleLabel.Size = new Size(79, 32);
            this.moduleLabel.TabIndex = 1;
            this.moduleLabel.Text = "module text";
            this.moduleLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // moduleSlot
            // 
            this.moduleSlot.BackColor = Color.Transparent;
            this.moduleSlot.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.moduleSlot.Location = new Point(49, 45);
            this.moduleSlot.Name = "moduleSlot";
            this.moduleSlot.Size = new Size(30, 23);
            this.moduleSlot.TabIndex = 2;
            this.moduleSlot.Text = "46";
            this.moduleSlot.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // attentionIcon
            // 
            this.attentionIcon.BorderColor = null;
            this.attentionIcon.BorderPattern = ButtonBorderStyle.Solid;
            this.attentionIcon.BorderWidth = new Padding(1);
            this.attentionIcon.Location = new Point(3, 45);
            this.attentionIcon.Name = "attentionIcon";
            this.attentionIcon.Size = new Size(24, 24);
            this.attentionIcon.TabIndex = 3;
            this.attentionIcon.TabStop = false;
            // 
            // RailSlot
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.attentionIcon);
            this.Controls.Add(this.moduleSlot);
            this.Controls.Add(this.moduleLabel);
            this.Controls.Add(this.moduleIcon);
            this.Name = "RailSlot";
            this.Size = new Size(78, 100);
            ((ISupportInitialize)(this.moduleIcon)).EndInit();
            ((ISupportInitialize)(this.attentionIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
