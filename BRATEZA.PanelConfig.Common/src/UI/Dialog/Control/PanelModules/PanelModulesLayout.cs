/*
 * A drag-and-drop editor that places panel modules into numbered slots on a vertical stack of
 * rails. The top holds a palette of DefaultModules, the middle a command bar with a remove target
 * and an "Add rail" button, and the bottom a split area with a toast list of errors above the
 * rails. The shared RailSlotComposer decides every insert, move and remove, and reports back
 * through queued callbacks that redraw the palette, reveal rails and show errors. OnLoad must run
 * with SlotComposer already set, because it builds the rails, hands them the composer and then
 * loads Modules. The composer is disposed when this control's handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.UI.Images;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    public sealed class PanelModulesLayout : UserControl
    {
        /// <summary>
        /// Needed before OnLoad and dereferenced without a null check there and in
        /// OnHandleDestroyed, which disposes it, so this control ends the composer's life.
        /// </summary>
        public RailSlotComposer SlotComposer { get; set; }
        /// <summary>
        /// Palette source, read once in OnLoad. DeviceName serves as both the image key and the
        /// item name.
        /// </summary>
        public PanelModuleDto[] DefaultModules { get; set; } = Array.Empty<PanelModuleDto>();
        /// <summary>
        /// Placed into slots once, through SlotComposer.SetupModules in OnLoad; later edits to this
        /// array are not read.
        /// </summary>
        public PanelModuleDto[] Modules { get; set; } = Array.Empty<PanelModuleDto>();

        /// <summary>
        /// Font of the available-count badge drawn on each palette item; its size is in pixels,
        /// taken from EmUnit.
        /// </summary>
        private readonly Font _availableModuleCountFont = new("Ixdalin Sans Regular", (float)EmUnit.Em(0.875), FontStyle.Bold, GraphicsUnit.Pixel, 0);
        private readonly SolidBrush _defaultForegroundBrush = new(IxdalinColors.Black);
        private readonly SolidBrush _defaultBackgroundBrush = new(IxdalinColors.Background);

        private readonly SolidBrush _selectedBackgroundBrush = new(IxdalinColors.IxdalinBlue80);
        private readonly SolidBrush _hoverBackgroundBrush = new(IxdalinColors.IxdalinBlue90);

        /// <summary>
        /// Green badge set, used while at least one more copy of a module can be placed.
        /// </summary>
        private readonly SolidBrush _panelCountSelectedBackgroundBrush = new(IxdalinColors.IxdalinGreen90);
        private readonly SolidBrush _panelCountSelectedHoverBackgroundBrush = new(IxdalinColors.IxdalinGreen95);
        private readonly SolidBrush _panelCountForegroundBrush = new(IxdalinColors.IxdalinGreen50);
        private readonly SolidBrush _panelCountSelectedForegroundBrush = new(IxdalinColors.IxdalinGreen30);
        private readonly Pen _panelCountForegroundPen = new(IxdalinColors.IxdalinGreen50);
        private readonly Pen _panelCountSelectedForegroundPen = new(IxdalinColors.IxdalinGreen30);

        /// <summary>
        /// Red badge set, used when the composer reports zero available copies.
        /// </summary>
        private readonly SolidBrush _panelCountEmptySelectedBackgroundBrush = new(IxdalinColors.IxdalinRed90);
        private readonly SolidBrush _panelCountEmptySelectedHoverBackgroundBrush = new(IxdalinColors.IxdalinRed95);
        private readonly SolidBrush _panelCountEmptyForegroundBrush = new(IxdalinColors.IxdalinRed50);
        private readonly SolidBrush _panelCountEmptySelectedForegroundBrush = new(IxdalinColors.IxdalinRed30);
        private readonly Pen _panelCountEmptyForegroundPen = new(IxdalinColors.IxdalinRed50);
        private readonly Pen _panelCountEmptySelectedForegroundPen = new(IxdalinColors.IxdalinRed30);

        /// <summary>
        /// Three icons for the remove target, each 3em square: neutral, drop accepted (success
        /// colour) and drop refused (alert colour).
        /// </summary>
        private readonly Image _deleteStopImage;
        private readonly Image _deleteOkImage;
        private readonly Image _deleteImage;

        /// <summary>
        /// Built for each drag in ModulesListOnMouseDown and released by DisposeCursors once
        /// DoDragDrop returns.
        /// </summary>
        private Cursor _dragCursor;
        private Cursor _dragCursorAdd;
        private Cursor _dragCursorNotAllowed;
        /// <summary>
        /// Every slot of every rail, flattened in rail order in OnLoad; OnGlobalError maps errors
        /// onto these.
        /// </summary>
        private RailSlot[] _railSlots;

        public PanelModulesLayout()
        {
            InitializeComponent();

            _deleteImage = IxdalinIcons.Delete.Resize(EmUnit.EmInt(3f), EmUnit.EmInt(3f));
            _deleteOkImage = IxdalinIcons.Delete.Resize(EmUnit.EmInt(3f), EmUnit.EmInt(3f)).ColorizeFlat(IxdalinColors.Success);
            _deleteStopImage = IxdalinIcons.DeleteDisabled.Resize(EmUnit.EmInt(3f), EmUnit.EmInt(3f)).ColorizeFlat(IxdalinColors.Alert);

            // Keeps the rail half of the split at least 20em tall however many toasts are shown.
            splitContainer.Panel2MinSize = EmUnit.EmInt(20f);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        { 
            base.OnHandleDestroyed(e);
            SlotComposer.Dispose();
        }

        /// <summary>
        /// Removes only when the final effect is Move and the data carries a PanelModuleDto. The
        /// icon is reset in every case by reusing the DragLeave handler.
        /// </summary>
        private void PictureBoxRemoveOnDragDrop(object sender, DragEventArgs dragEventArgs)
        {
            if (dragEventArgs.Effect == DragDropEffects.Move && dragEventArgs.Data.GetDataPresent(typeof(PanelModuleDto)))
            {
                if (dragEventArgs.Data.GetData(typeof(PanelModuleDto)) is PanelModuleDto dto)
                {
                    SlotComposer.Remove(dto);
                }
            }

            PictureBoxRemoveOnDragLeave(sender, dragEventArgs);
        }

        private void PictureBoxRemoveOnDragLeave(object sender, EventArgs e)
        {
            if (sender is not PictureBox pictureBox) return;
            pictureBox.Image = _deleteImage;
        }

        /// <summary>
        /// Picks the effect: None when no module is dragged; Remove when the drag source allows
        /// Remove and the composer's CanRemove says it is allowed; NotAllowed otherwise. Only
        /// Remove shows the accept icon, so even None shows the stop icon.
        /// </summary>
        private void PictureBoxRemoveOnDragOver(object sender, DragEventArgs dragEventArgs)
        {
            if (sender is not PictureBox pictureBox) return;

            DragDropEffectsExtended effects = DragDropEffectsExtended.None;
            if (dragEventArgs.Data.GetData(typeof(PanelModuleDto)) is PanelModuleDto dto)
            {
                if (((DragDropEffectsExtended)dragEventArgs.AllowedEffect).HasFlag(DragDropEffectsExtended.Remove)
                    && SlotComposer?.CanRemove(dto)?.IsAllowed is true)
                    effects = DragDropEffectsExtended.Remove;
                else
                    effects = DragDropEffectsExtended.NotAllowed;
            }

            dragEventArgs.Effect = (DragDropEffects)effects;
            pictureBox.Image = effects == DragDropEffectsExtended.Remove ? _deleteOkImage : _deleteStopImage;
        }

        /// <summary>
        /// Rails sit in Controls in creation order, that is in slot order, so the first hidden and
        /// enabled rail is the next one down. Rails beyond MaxSlot are disabled in OnLoad and are
        /// skipped here. The button disables itself only on a click that finds no such rail, not on
        /// the click that reveals the last one.
        /// </summary>
        private void ButtonAddRailOnClick(object sender, EventArgs e)
        {
            PanelRail rail = railPanel.Controls
                .OfType<PanelRail>()
                .FirstOrDefault(rail => !rail.Visible && rail.Enabled);

            if (rail == null)
            {
                ((Button)sender).Enabled = false;
                return;
            }

            rail.Visible = true;
            railPanel.ScrollControlIntoView(rail);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Drawing stays suspended for the whole setup and resumes at the end of this method.
            this.SuspendDrawing();

            base.OnLoad(e);

            commandBarPanel.BackColor = IxdalinColors.BackgroundSecondary;

            pictureBoxRemove.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxRemove.Image = _deleteImage;
            pictureBoxRemove.AllowDrop = true;
            pictureBoxRemove.DragDrop += PictureBoxRemoveOnDragDrop;
            pictureBoxRemove.DragOver += PictureBoxRemoveOnDragOver;
            pictureBoxRemove.DragLeave += PictureBoxRemoveOnDragLeave;

            buttonAddRail.Image = IxdalinIcons.Add.Resize(EmUnit.EmInt(1.5), EmUnit.EmInt(1.5)).ColorizeFlat(buttonAddRail.ForeColor);
            buttonAddRail.Click += ButtonAddRailOnClick;

            modulesList.OwnerDraw = true;
            modulesList.DrawItem += ModulesListOnDrawItem;
            modulesList.PaintFilterEraseBackground = true;
            // Rebuilt from DefaultModules in Group order, then Name order. Each item's Tag holds
            // its module, which the draw and drag handlers read back.
            modulesList.Items.Clear();

            foreach (PanelModuleDto panel in DefaultModules.OrderBy(dto => dto.Group).ThenBy(dto => dto.Name))
            {
                modulesImageList.Images.Add((string)panel.DeviceName, panel.Icon);
                modulesList.Items.Add(new ListViewItem
                {
                    ImageKey = (string)panel.DeviceName,
                    Name = (string)panel.DeviceName,
                    Text = panel.Name,
                    Tag = panel
                });
            }

            modulesList.MouseDown += ModulesListOnMouseDown;
            modulesList.GiveFeedback += ModulesListOnGiveFeedback;
            modulesList.QueryContinueDrag += ModulesListOnQueryContinueDrag;
            modulesList.Cursor = Cursors.SizeAll;

            // A short first rail starts at slot 1. The loop then adds rails starting at 3, 7, 11 …
            // 43 (eleven more, twelve in all), each one stacked under the previous rail's bottom
            // edge.
            var railZero = new PanelRail
            {
                SlotZero = 1,
                IsShortRail = true,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(0, 0),
                Width = railPanel.Width,
                SlotComposer = SlotComposer
            };

            railPanel.Controls.Add(railZero);

            for (var i = 3; i < 46; i += 4)
            {
                PanelRail lastRail = railPanel.Controls.OfType<PanelRail>().Last();

                railPanel.Controls.Add(new PanelRail
                {
                    SlotZero = i,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new Point(0, lastRail.Bounds.Bottom),
                    Width = railZero.Width,
                    SlotComposer = SlotComposer
                });
            }

            // Every slot gets the same composer as the rails, so all placement checks go through
            // one shared state.
            _railSlots = railPanel.Controls.OfType<PanelRail>().SelectMany(control => control.Slots).ToArray();
            
            foreach (RailSlot slot in _railSlots)
                slot.SlotComposer = SlotComposer;

            toasts.Resize += ToastListOnResize;

            // add rails for loaded modules
            SlotComposer.OnInsert.Enqueue((_, _, slot) =>
            {
                // Keeps an empty rail below the filled ones. For example, if the last visible rail
                // starts at 7 and a module goes into slot 8, a simulated click reveals the rail
                // starting at 11.
                modulesList.Invalidate();
                if (railPanel.Controls.OfType<PanelRail>().Last(rail => rail.Visible).SlotNumbers.Contains(slot))
                    buttonAddRail.PerformClick();
            });
            SlotComposer.OnMove.Enqueue((_, _, sourceSlot, targetSlot) =>
            {
                // Checks the larger of the source and target slots, so a move into the last
                // visible rail also reveals the next one.
                if (railPanel.Controls.OfType<PanelRail>().Last(rail => rail.Visible).SlotNumbers.Contains(Math.Max(sourceSlot, targetSlot)))
                    buttonAddRail.PerformClick();
            });
            SlotComposer.OnRemove.Enqueue((_, _) =>
            {
                // Redraws the palette so the available-count badges show the freed module.
                modulesList.Invalidate();
            });

            // zone: trigger render to display correct zones
            SlotComposer.TriggerEnergyZonesChanged(SlotComposer);

            // Registered before SetupModules, so any errors the composer reports while loading
            // Modules reach the toasts and slots.
            SlotComposer.OnErrors.Enqueue(OnGlobalError);
            SlotComposer.SetupModules(Modules);

            // setup layout
            PanelModuleDto last = SlotComposer.Modules.Values.OrderByDescending(dto => dto.Slot).FirstOrDefault();
            // If no module is placed, or the last one sits below slot 3, only the short rail
            // counts as used. For example, a last module at slot 9 keeps the rails starting at 1,
            // 3 and 7 visible and hides the rail starting at 11 and every rail after it.
            var lastUsedSlot = last?.Slot ?? 0;

            if (lastUsedSlot < 3)
                lastUsedSlot = 1;

            foreach (PanelRail rail in railPanel.Controls.OfType<PanelRail>())
            {
                if (rail.Slots.All(slot => slot.Slot > lastUsedSlot))
                    rail.Visible = false;

                // A rail starting past the composer's MaxSlot is hidden and disabled for good, so
                // "Add rail" never reveals it.
                if (rail.SlotZero > SlotComposer.MaxSlot)
                {
                    rail.Visible = false;
                    rail.Enabled = false;
                }
            }

            // Uses each rail's SlotMax, so a rail that would run past MaxSlot does not enable the
            // button.
            buttonAddRail.Enabled = railPanel.Controls.OfType<PanelRail>().Any(rail => !rail.Visible && rail.SlotMax <= SlotComposer.MaxSlot);

            this.ResumeDrawing();
        }

        /// <summary>
        /// Collapses the toast panel when no toasts are left, and otherwise sizes the split to the
        /// toast list's height.
        /// </summary>
        private void ToastListOnResize(object sender, EventArgs e)
        {
            this.SuspendDrawing();
            try
            {
                var toastList = (ToastList)sender;
                splitContainer.Panel1Collapsed = toastList.Toasts.Count <= 0;
                splitContainer.SplitterDistance = toastList.Height;
            }
            finally
            {
                this.ResumeDrawing();
            }
        }

        /// <summary>
        /// Rebuilds all error state from scratch. The toasts are cleared and every slot gets a
        /// fresh, empty collection, so slots whose errors are gone lose their marks. When the
        /// result is not allowed, each permission becomes a toast, and one with a positive
        /// ErrorCode is also attached to the slot whose number equals that code.
        /// </summary>
        private void OnGlobalError(RailSlotComposer composer, ActionPermissionCollection errors)
        {
            this.SuspendDrawing();

            try
            {
                toasts.Clear();

                Dictionary<RailSlot, ActionPermissionCollection> railPermissions = _railSlots.ToDictionary(slot => slot, slot => new ActionPermissionCollection());

                if (!errors.IsAllowed)
                    foreach (ActionPermission errorsPermission in errors.Permissions)
                    {
                        if (errorsPermission.ErrorCode > 0)
                            railPermissions.FirstOrDefault(pair => pair.Key.Slot == errorsPermission.ErrorCode)
                                .Value.Add(errorsPermission);

                        toasts.Add(errorsPermission);
                    }

                foreach (KeyValuePair<RailSlot, ActionPermissionCollection> pair in railPermissions)
                    pair.Key.Errors = pair.Value;
            }
            finally
            {
                this.ResumeDrawing();
            }
        }

        /// <summary>
        /// Draws the item by hand. The background covers the icon height plus 2em, the icon is
        /// centred and recoloured (blue when selected), and the label sits 0.5em below the icon in
        /// a 12-pixel row with an ellipsis.
        /// </summary>
        private void ModulesListOnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = false;

            var g = e.Graphics;
            var selected = e.Item.Selected;
            Image image = e.Item.ImageList.Images[e.Item.ImageKey];

            Color foreColor = selected ? IxdalinColors.IxdalinBlue30 : IxdalinColors.Black;
            e.Item.ForeColor = foreColor;

            g.FillRectangle(selected ? _selectedBackgroundBrush : _defaultBackgroundBrush, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Item.ImageList.ImageSize.Height + (float)EmUnit.Em(2)));
            g.DrawImageUnscaled(image.ColorizeFlat(foreColor), e.Bounds.X + (e.Bounds.Width - e.Item.ImageList.ImageSize.Width) / 2, e.Bounds.Y, e.Bounds.Width, e.Item.ImageList.ImageSize.Height);
            
            g.DrawString(e.Item.Text, e.Item.Font, Brushes.Black, new RectangleF(e.Bounds.X, e.Bounds.Y + e.Item.ImageList.ImageSize.Height + (float)EmUnit.Em(0.5), e.Bounds.Width, 12), new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Near,
                Trimming = StringTrimming.EllipsisCharacter
            });

            // Items without a module in Tag get no count badge.
            var dto = e.Item.Tag as PanelModuleDto;
            if (dto == null) return;
            var iconSize = (float)EmUnit.Em(1.5f);
            var iconMargin = (float)EmUnit.Em(0.5f);
            
            // Asks the composer for this module's count on every repaint, which is why insert and
            // remove invalidate the list. At zero the outline and digit turn red and the fill is
            // red only when the item is selected; otherwise they are green, darker when selected.
            var availableModuleCount = SlotComposer.GetAvailableModuleCount(dto);
            var panelCountRectangle= new RectangleF(new PointF((float)e.Bounds.Right - iconSize - iconMargin, iconMargin), new SizeF(iconSize, iconSize));
            // draw background
            g.FillRectangle(availableModuleCount == 0 ? selected ? _panelCountEmptySelectedBackgroundBrush : _defaultBackgroundBrush : selected ? _panelCountSelectedBackgroundBrush : _defaultBackgroundBrush, panelCountRectangle);

            // draw border outline
            g.DrawRectangle(availableModuleCount == 0 ? _panelCountEmptyForegroundPen : selected ? _panelCountSelectedForegroundPen : _panelCountForegroundPen, panelCountRectangle.X, panelCountRectangle.Y, panelCountRectangle.Width, panelCountRectangle.Height);
            
            // draw number inside
            g.DrawString(
                availableModuleCount.ToString(),
                _availableModuleCountFont,
                availableModuleCount == 0 ? 
                    _panelCountEmptyForegroundBrush : 
                    selected ? _panelCountSelectedForegroundBrush : _panelCountForegroundBrush,
                panelCountRectangle, 
                new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                }
            );
        }

        /// <summary>
        /// Acts only on a left press over an item. It selects the item and starts a drag only when
        /// at least one copy is still available.
        /// </summary>
        private void ModulesListOnMouseDown(object sender, MouseEventArgs args)
        {
            if (sender is not ListView { } listView
                || listView.Disposing
                || listView.IsDisposed) return;

            if (args.Button != MouseButtons.Left) return;

            ListViewItem listViewItem = listView.GetItemAt(args.Location.X, args.Location.Y);
            if (listViewItem == null) return;

            // Releases the previous drag's cursors before building new ones. A module without an
            // icon leaves all three null.
            DisposeCursors();

            if (listViewItem.Tag is PanelModuleDto { Icon: not null } module)
            {
                // The icon is scaled to 4em. The add and abort cursors overlay a frame at 0.6 of
                // the icon's size.
                Bitmap icon = module.Icon.Resize(EmUnit.EmInt(4));
                _dragCursor = new Cursor(icon.GetHicon());
                _dragCursorAdd = new Cursor(icon.OverlayIndicator(IxdalinIcons.AddFrame.ColorizeFlat(IxdalinColors.Success), indicatorSizeFactor: 0.6f).GetHicon());
                _dragCursorNotAllowed = new Cursor(icon.OverlayIndicator(IxdalinIcons.AbortFrame.ColorizeFlat(IxdalinColors.Alert), indicatorSizeFactor: 0.6f).GetHicon());
            }

            listViewItem.Selected = true;
            if (SlotComposer.GetAvailableModuleCount(listViewItem.Tag as PanelModuleDto) <= 0) return;

            // Passes a copy so the palette's own module is never placed or changed. DoDragDrop
            // returns only when the drag ends, so the cursors can be released right after it.
            listView.DoDragDrop((listViewItem.Tag as PanelModuleDto).Copy(), (DragDropEffects)DragDropEffectsExtended.All);
            DisposeCursors();
        }

        private void DisposeCursors()
        {
            _dragCursor?.Dispose();
            _dragCursor = null;
            _dragCursorAdd?.Dispose();
            _dragCursorAdd = null;
            _dragCursorNotAllowed?.Dispose();            
            _dragCursorNotAllowed = null;
        }


        /// <summary>
        /// A static handler that reaches this control through the list's Parent, which is this
        /// layout. Add takes precedence over NotAllowed; otherwise the plain module cursor is used
        /// when one was built.
        /// </summary>
        private static void ModulesListOnGiveFeedback(object sender, GiveFeedbackEventArgs giveFeedbackEventArgs)
        {
            if (sender is not ListView { Disposing: false, IsDisposed: false } listView) return;
            if (listView.Parent is not PanelModulesLayout { } ownRef) return;

            giveFeedbackEventArgs.UseDefaultCursors = false;

            var effect = (DragDropEffectsExtended)giveFeedbackEventArgs.Effect;

            if (effect.HasFlag(DragDropEffectsExtended.Add))
            {
                Cursor.Current = ownRef._dragCursorAdd;
                return;
            }

            if (effect.HasFlag(DragDropEffectsExtended.NotAllowed))
            {
                Cursor.Current = ownRef._dragCursorNotAllowed;
                return;
            }

            if (ownRef._dragCursor != null)
                Cursor.Current = ownRef._dragCursor;
        }

        /// <summary>
        /// Cancels the drag as soon as the mouse leaves this control's screen rectangle (the edges
        /// count as inside), or once the list is disposing or disposed.
        /// </summary>
        private static void ModulesListOnQueryContinueDrag(object sender, QueryContinueDragEventArgs queryContinueDragEventArgs)
        {
            if (sender is not ListView { } listView) return;
            if (listView.Parent is not PanelModulesLayout { } ownRef) return;

            var controlBounds = new Rectangle(ownRef.PointToScreen(Point.Empty), ownRef.Size);
            Point mousePosition = MousePosition;

            // cancel drag if destroyed or currently does not overlap designer
            if (listView.Disposing || listView.IsDisposed || mousePosition.X < controlBounds.Left || mousePosition.X > controlBounds.Right ||
                mousePosition.Y < controlBounds.Top || mousePosition.Y > controlBounds.Bottom)
                queryContinueDragEventArgs.Action = DragAction.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees only what the designer container tracks, such as the image list.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the palette at the top, the command bar at y=112 and the split
        /// container from y=188. Panel1 (toasts) is fixed, so a resize grows only the rail area,
        /// and the splitter follows the toast height through ToastListOnResize.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            modulesImageList = new System.Windows.Forms.ImageList(components);
            modulesList = new ListViewExtended();
            railPanel = new System.Windows.Forms.Panel();
            commandBarPanel = new System.Windows.Forms.Panel();
            pictureBoxRemove = new System.Windows.Forms.PictureBox();
            buttonAddRail = new ButtonBasic();
            splitContainer = new System.Windows.Forms.SplitContainer();
            toasts = new ToastList();
            commandBarPanel.SuspendLayout();
            ((ISupportInitialize)pictureBoxRemove).BeginInit();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            modulesImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            modulesImageList.ImageSize = new System.Drawing.Size(48, 48);
            modulesImageList.TransparentColor = System.Drawing.Color.Transparent;
            modulesList.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            modulesList.AllowDrop = true;
            modulesList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            modulesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            modulesList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            modulesList.HideSelection = false;
            modulesList.LargeImageList = modulesImageList;
            modulesList.Location = new System.Drawing.Point(12, 12);
            modulesList.Margin = new System.Windows.Forms.Padding(12);
            modulesList.MultiSelect = false;
            modulesList.Name = "modulesList";
            modulesList.OwnerDraw = true;
            modulesList.PaintFilterEraseBackground = false;
            modulesList.ShowGroups = false;
            modulesList.Size = new System.Drawing.Size(653, 88);
            modulesList.TabIndex = 0;
            modulesList.UseCompatibleStateImageBehavior = false;
            railPanel.AutoScroll = true;
            railPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            railPanel.Location = new System.Drawing.Point(0, 0);
            railPanel.Margin = new System.Windows.Forms.Padding(0);
            railPanel.Name = "railPanel";
            railPanel.Size = new System.Drawing.Size(653, 353);
            railPanel.TabIndex = 1;
            commandBarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            commandBarPanel.BackColor = System.Drawing.SystemColors.MenuBar;
            commandBarPanel.Controls.Add(pictureBoxRemove);
            commandBarPanel.Controls.Add(buttonAddRail);
            commandBarPanel.Location = new System.Drawing.Point(12, 112);
            commandBarPanel.Margin = new System.Windows.Forms.Padding(0);
            commandBarPanel.Name = "commandBarPanel";
            commandBarPanel.Padding = new System.Windows.Forms.Padding(16, 8, 16, 8);
            commandBarPanel.Size = new System.Drawing.Size(653, 64);
            commandBarPanel.TabIndex = 2;
            pictureBoxRemove.Location = new System.Drawing.Point(19, 8);
            pictureBoxRemove.Name = "pictureBoxRemove";
            pictureBoxRemove.Size = new System.Drawing.Size(48, 48);
            pictureBoxRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBoxRemove.TabIndex = 1;
            pictureBoxRemove.TabStop = false;
            buttonAddRail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            buttonAddRail.AutoEllipsis = true;
            buttonAddRail.AutoSize = true;
            buttonAddRail.BackColor = System.Drawing.Color.Transparent;
            buttonAddRail.Cursor = System.Windows.Forms.Cursors.Arrow;
            buttonAddRail.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 123, 192);
            buttonAddRail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(157, 201, 255);
            buttonAddRail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(209, 228, 255);
            buttonAddRail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonAddRail.Font = new System.Drawing.Font("Ixdalin Sans Regular", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            buttonAddRail.ForeColor = System.Drawing.Color.FromArgb(0, 123, 192);
            buttonAddRail.Location = new System.Drawing.Point(572, 8);
            buttonAddRail.Margin = new System.Windows.Forms.Padding(0);
            buttonAddRail.MinimumSize = new System.Drawing.Size(36, 36);
            buttonAddRail.Name = "buttonAddRail";
            buttonAddRail.Size = new System.Drawing.Size(65, 48);
            buttonAddRail.TabIndex = 0;
            buttonAddRail.Text = "Add rail";
            buttonAddRail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            buttonAddRail.UseVisualStyleBackColor = false;
            splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer.IsSplitterFixed = true;
            splitContainer.Location = new System.Drawing.Point(12, 188);
            splitContainer.Margin = new System.Windows.Forms.Padding(12);
            splitContainer.Name = "splitContainer";
            splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer.Panel1.Controls.Add(toasts);
            splitContainer.Panel2.Controls.Add(railPanel);
            splitContainer.Size = new System.Drawing.Size(653, 400);
            splitContainer.SplitterDistance = 35;
            splitContainer.SplitterWidth = 12;
            splitContainer.TabIndex = 3;
            toasts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            toasts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            toasts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            toasts.HideSelection = false;
            toasts.Location = new System.Drawing.Point(0, 0);
            toasts.Name = "toasts";
            toasts.OwnerDraw = true;
            toasts.Scrollable = false;
            toasts.Size = new System.Drawing.Size(653, 35);
            toasts.TabIndex = 0;
            toasts.ToastPosition = System.Windows.Forms.AnchorStyles.None;
            toasts.ToastWidth = 1f;
            toasts.UseCompatibleStateImageBehavior = false;
            toasts.View = System.Windows.Forms.View.Details;
            AllowDrop = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(splitContainer);
            Controls.Add(commandBarPanel);
            Controls.Add(modulesList);
            Name = "PanelModulesLayout";
            Size = new System.Drawing.Size(677, 600);
            
            commandBarPanel.ResumeLayout(false);
            commandBarPanel.PerformLayout();
            ((ISupportInitialize)pictureBoxRemove).EndInit();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        private IContainer components = null;

        private ToastList toasts;

        private SplitContainer splitContainer;
        private PictureBox pictureBoxRemove;
        private ButtonBasic buttonAddRail;
        private Panel commandBarPanel;
        private Panel railPanel;
        private ListViewExtended modulesList;
        private ImageList modulesImageList;
    }
}
