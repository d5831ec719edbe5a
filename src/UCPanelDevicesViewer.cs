/*
 * Shows a fixed number of slots as rounded tiles in a centred grid that wraps by width, each with
 * an optional top label, an icon and an optional bottom label. Callers fill slots by
 * ItemData.Index through SetItem or UpdateItem. OnPaint measures the item height on the first
 * paint, then draws every slot, with empty slots drawn as outlines only. A shared 500 ms timer
 * switches each slot that has an alternate image between its two images. Clicks and mouse moves
 * use the same GetItemRectangle layout as painting, shifted by the scroll offset, so what is drawn
 * and what is hit stay in step.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace IxdeRia
{
    public class UCPanelDevicesViewer : UserControl
    {
        /// <summary>
        /// Describes one slot as the caller sees it; Index chooses the slot and must be from 0 to
        /// MaxDevices - 1, or SetItem and UpdateItem ignore the item.
        /// </summary>
        public class ItemData
        {
            public int Index = -1;
            public string TopLabel = "";
            public string BottomLabel = "";
            public Image Image;
            public Image AlternateImage;
            public Color BackColor = Color.Transparent;
            public object Tag;
            public Cursor Cursor;
            public string ToolTip = "";
            public ItemData()
            {

            }
        }
        /// <summary>
        /// Pairs the caller's ItemData with the image phase that the blink timer switches between 0
        /// and 1.
        /// </summary>
        class ItemDataPrivate
        {
            internal ItemData ItemData;
            internal int CurrentImage;//0 - ItemData.Image   1 - ItemData.AlternateImage
            public ItemDataPrivate()
            {

            }
        }
        public delegate void ItemClickHandler(ItemData id);
        public delegate void ItemHeightUpdatedHandler(int nHeight);
        Font _font = new Font("Microsoft Sans Serif", 8.25F, GraphicsUnit.Point);
        /// <summary>
        /// _nItemHeight starts at 0, which tells OnPaint to measure it from the font and icon size
        /// on the next paint.
        /// </summary>
        int _nItemHeight, _nMaxDevices, _nItemWidth = 46, _nIconSize = 42, _nItemsGap = 3;
        bool _bUseBottomLabels, _bUseTopLabels = true;
        /// <summary>
        /// Sized once in the constructor; a null entry is an empty slot, which is still drawn as an
        /// outline and can still be clicked and selected.
        /// </summary>
        ItemDataPrivate[] _aItems;
        bool _bDisposed;
        public event ItemClickHandler ItemClick;
        public event ItemHeightUpdatedHandler ItemHeightUpdated;
        //default settings
        Cursor _cursorSelected = Cursors.Hand;
        /// <summary>
        /// -1 means no tile is selected; OnMouseClick sets it to the clicked slot.
        /// </summary>
        int _nSelectedIndex = -1;
        Color _colorSelected = Color.LightCyan;
        Timer _timer = new Timer();
        ToolTip _toolTip = new ToolTip();

        public int MaxDevices { get { return _nMaxDevices; } }
        public int ItemWidth { get { return _nItemWidth; } set { _nItemWidth = value; } }
        /// <summary>
        /// Setting 0 makes the next paint measure the height again; any other value skips that
        /// measuring and the ItemHeightUpdated event.
        /// </summary>
        public int ItemHeight { get { return _nItemHeight; } set { _nItemHeight = value; } }
        public int IconSize { get { return _nIconSize; } set { _nIconSize = value; } }
        public int ItemsGap { get { return _nItemsGap; } set { _nItemsGap = value; } }
        public bool UseTopLabels { get { return _bUseTopLabels; } set { _bUseTopLabels = value; } }
        public bool UseBottomLabels { get { return _bUseBottomLabels; } set { _bUseBottomLabels = value; } }
        public Color ColorSelected { get { return _colorSelected; } set { _colorSelected = value; } }
        public int SelectedIndex { get { return _nSelectedIndex; } set { _nSelectedIndex = value; } }
        public Cursor CursorSelected { get { return _cursorSelected; } set { _cursorSelected = value; } }
        int _nMinHeight;
        /// <summary>
        /// Holds the value from the last RefreshScrollSize call, so it is 0 until the first resize
        /// or paint.
        /// </summary>
        public int MinHeight { get { return _nMinHeight; } }
        /// <summary>
        /// nMaxDevices fixes the slot count for the life of the control; the blink timer is created
        /// stopped and is started by the first SetItem whose item has an alternate image.
        /// </summary>
        public UCPanelDevicesViewer(int nMaxDevices)
        {
            _nMaxDevices = nMaxDevices;
            _aItems = new ItemDataPrivate[_nMaxDevices];
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(ControlStyles.ResizeRedraw, true);
            AutoScroll = true;

            _timer.Enabled = false;
            _timer.Tick += _timer_Tick;
            _timer.Interval = 500;

        }
        /// <summary>
        /// The _bDisposed flag makes later calls return at once, and ClearAll runs before the timer
        /// is disposed because it stops the timer first.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (_bDisposed)
                return;
            _toolTip.Dispose();
            ClearAll();
            _timer.Dispose();
            _font.Dispose();
            _bDisposed = true;
            base.Dispose(bDisposing);
        }
        /// <summary>
        /// Disposes both images of every filled slot, so the control owns any images handed to it,
        /// and the caller must not use them after clearing.
        /// </summary>
        public void ClearAll()
        {
            _timer.Stop();
            _timer.Enabled = false;
            for (int i = 0; i < _nMaxDevices; i++)
            {
                if (_aItems[i] != null && _aItems[i].ItemData != null)
                {
                    if (_aItems[i].ItemData.Image != null)
                        _aItems[i].ItemData.Image.Dispose();
                    if (_aItems[i].ItemData.AlternateImage != null)
                        _aItems[i].ItemData.AlternateImage.Dispose();

                }
                _aItems[i] = null;
            }
            Invalidate();
        }
        /// <summary>
        /// Replaces a whole slot after disposing the images of the item it held before. Once
        /// started, the timer keeps running even if no slot is left with an alternate image.
        /// </summary>
        public void SetItem(ItemData id)
        {
            if (id.Index < 0 || id.Index >= _nMaxDevices)
                return;
            if (_aItems[id.Index] != null && _aItems[id.Index].ItemData != null)
            {
                if (_aItems[id.Index].ItemData.Image != null)
                    _aItems[id.Index].ItemData.Image.Dispose();
                if (_aItems[id.Index].ItemData.AlternateImage != null)
                    _aItems[id.Index].ItemData.AlternateImage.Dispose();

            }
            _aItems[id.Index] = new ItemDataPrivate();
            _aItems[id.Index].ItemData = id;
            _aItems[id.Index].CurrentImage = 0;
            Invalidate();
            if (!_timer.Enabled && id.AlternateImage != null)
            {
                _timer.Enabled = true;
                _timer.Start();
            }
        }
        /// <summary>
        /// Unlike SetItem, this keeps the old images undisposed, does not start the timer, and
        /// returns false for an empty slot or an index out of range.
        /// </summary>
        public bool UpdateItem(ItemData id)
        {
            if (id.Index < 0 || id.Index >= _nMaxDevices || _aItems[id.Index] == null)
                return false;
            _aItems[id.Index].ItemData = id;
            _aItems[id.Index].CurrentImage = 0;
            Invalidate();
            return true;
        }
        /// <summary>
        /// Hands back the stored ItemData reference itself, and leaves id unchanged when it returns
        /// false.
        /// </summary>
        public bool GetItem(int nIndex, ref ItemData id)
        {
            if (nIndex < 0 || nIndex >= _nMaxDevices || _aItems[nIndex] == null)
                return false;
            id = _aItems[nIndex].ItemData;
            return true;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            // AutoScrollPosition is zero or negative, so this shift lets every tile be drawn at
            // its unscrolled layout position.
            pe.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);

            // Each label row that is turned on adds the height of a sample string plus 4. For
            // example, with a 42 px icon and a measured text height of 13, top labels alone give
            // 42 + 17 = 59.
            if (_nItemHeight == 0)
            {
                StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
                SizeF sizeFText = pe.Graphics.MeasureString("1234567890", _font, 80, stringFormat);
                _nItemHeight = _nIconSize;
                if (_bUseTopLabels)
                    _nItemHeight += (int)(sizeFText.Height + 4);
                if (_bUseBottomLabels)
                    _nItemHeight += (int)(sizeFText.Height + 4);
                // The scroll size depends on the item height, so it must be computed again once
                // the height is known.
                RefreshScrollSize();
                if (ItemHeightUpdated != null)
                    ItemHeightUpdated(_nItemHeight);
            }

            if (_aItems != null && _nMaxDevices > 0)
            {
                for (int i = 0; i < _nMaxDevices; i++)
                    DrawItem(pe.Graphics, _aItems[i],i);

            }
            base.OnPaint(pe);
        }
        /// <summary>
        /// Switches the image phase of each slot that has an alternate image, then repaints so the
        /// change shows.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_aItems == null || _nMaxDevices == 0)
                return;
            for (int i = 0; i < _nMaxDevices; i++)
            {
                if (_aItems[i] != null && _aItems[i].ItemData != null && _aItems[i].ItemData.AlternateImage != null)
                    _aItems[i].CurrentImage = _aItems[i].CurrentImage == 1 ? 0 : 1;
            }
            Invalidate();
        }

        /// <summary>
        /// Example: a client width of 200 with width 46 and gap 3 gives a step of 52 and (200 - 20)
        /// / 52 = 3 tiles per row, with left offset (200 - 10 - 156) / 2 = 17. Index 4 then falls
        /// in row 1, column 1, at X = 17 + 52 = 69 and Y = (height + 6) + 3. When no tile fits, an
        /// empty rectangle is returned, which nothing can hit.
        /// </summary>
        private Rectangle GetItemRectangle(int nIndex)
        {
            int nLeftPadding = 10, nRightPadding = 10;
            float fItemTotalWidth = _nItemWidth + _nItemsGap * 2;
            int nPerRow = (int)((ClientRectangle.Width - nLeftPadding - nRightPadding) / fItemTotalWidth);
            if (nPerRow < 1)
                return new Rectangle(0, 0, 0, 0);
            int nRow = nIndex / nPerRow;
            int nItem = nIndex % nPerRow;
            int nLeft = (int)((ClientRectangle.Width-nLeftPadding - nPerRow * fItemTotalWidth)/2);
            return new Rectangle(nLeft  + nItem * (_nItemWidth + _nItemsGap * 2), nRow * (_nItemHeight + _nItemsGap * 2)+_nItemsGap, _nItemWidth + _nItemsGap, _nItemHeight + _nItemsGap);
        }
        private void DrawItem(Graphics g, ItemDataPrivate iData, int nIndex)
        {
            Rectangle rectItem = GetItemRectangle(nIndex);

            // Fills a filled slot with the selection colour when it is selected and with its own
            // BackColor otherwise; an empty slot gets only the grey outline.
            GraphicsPath gpRect = RoundedRect(rectItem, 5);
            if (iData != null)
            {
                if (_nSelectedIndex == nIndex)
                    g.FillPath(new SolidBrush(_colorSelected), gpRect);
                else
                    g.FillPath(new SolidBrush(iData.ItemData.BackColor), gpRect);
            }
            g.DrawPath(new Pen(Color.LightGray, 1), gpRect);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Rectangle rectTopLabel = new Rectangle(0, 0,0,0);
            if (_bUseTopLabels)
            {
                String topLabel=" ";
                if (iData!=null)
                    topLabel = iData.ItemData.TopLabel;
                SizeF sizeFText = g.MeasureString(topLabel, _font, 80, stringFormat);
                sizeFText.Width += 4; 
                // The label box is the measured text width plus 4, centred across the tile, and
                // the measured height plus 4 tall, starting at the tile top.
                rectTopLabel = new Rectangle(rectItem.Left+(int)((rectItem.Width- sizeFText.Width)/2), rectItem.Top, (int)sizeFText.Width, (int)sizeFText.Height + 4);
                g.DrawString(topLabel.ToString(), _font, Brushes.Black, rectTopLabel, stringFormat);
            }
            else
                rectTopLabel.Height = 5;

            int nLeftIcon =(int)( rectItem.Left+((rectItem.Width - _nIconSize)/2f));
            Rectangle rectIcon = new Rectangle(nLeftIcon, rectItem.Top + rectTopLabel.Height, _nIconSize, _nIconSize);
            if (iData != null && iData.ItemData.Image != null)
                g.DrawImage(iData.CurrentImage==1 && iData.ItemData.AlternateImage!=null? iData.ItemData.AlternateImage:iData.ItemData.Image, rectIcon);
            if (_bUseBottomLabels)
            {
                String bottomLabel=" ";
                if (iData!=null)
                    bottomLabel = iData.ItemData.BottomLabel;
                SizeF sizeFText = g.MeasureString(bottomLabel, _font, 80, stringFormat);
                sizeFText.Width += 4;
                // The bottom label starts right under the icon, at the tile top plus the top label
                // height plus the icon size.
                Rectangle rectBottomLabel = new Rectangle(rectItem.Left + (int)((rectItem.Width - sizeFText.Width) / 2), rectItem.Top+rectTopLabel.Height+rectIcon.Height, (int)sizeFText.Width, (int)sizeFText.Height + 4);
                g.DrawString(bottomLabel, _font, Brushes.Black, rectBottomLabel, stringFormat);
            }
        }
        /// <summary>
        /// Adds four quarter arcs of diameter 2 * radius, clockwise from the top-left corner, and
        /// closes the figure; a radius of 0 gives a plain rectangle. The caller owns the returned
        /// path.
        /// </summary>
        public static GraphicsPath RoundedRect(Rectangle bounds, int radius)
        {
            int diameter = radius * 2;
            Size size = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(bounds.Location, size);
            GraphicsPath gp = new GraphicsPath();

            if (radius == 0)
            {
                gp.AddRectangle(bounds);
                return gp;
            }

            // top left arc  
            gp.AddArc(arc, 180, 90);

            // top right arc  
            arc.X = bounds.Right - diameter;
            gp.AddArc(arc, 270, 90);

            // bottom right arc  
            arc.Y = bounds.Bottom - diameter;
            gp.AddArc(arc, 0, 90);

            // bottom left arc 
            arc.X = bounds.Left;
            gp.AddArc(arc, 90, 90);

            gp.CloseFigure();
            return gp;

        }
        void RefreshScrollSize()
        {
            int nLeftPadding = 10, nRightPadding = 10;
            int nItemTotalWidth = _nItemWidth + _nItemsGap * 2;
            // Integer division here, so 180 / 52 gives 3 tiles per row; Math.Max below keeps a
            // width too narrow for one tile from dividing by zero.
            int nPerRow = (ClientRectangle.Width - nLeftPadding - nRightPadding) / nItemTotalWidth;
            int nWidth = Math.Min(_nMaxDevices, nPerRow) * (nItemTotalWidth);
            // Rows are counted as _nMaxDevices / perRow + 1; for example, 6 slots at 3 per row
            // give 3 rows of height + 6, plus the gap.
            _nMinHeight = (_nMaxDevices / Math.Max(nPerRow, 1) + 1) * (_nItemHeight + _nItemsGap * 2)+_nItemsGap;
            // MinHeight is kept up to date even when AutoScroll is off; only the scroll area is
            // skipped.
            if (!AutoScroll)
                return;
            AutoScrollMinSize = new Size(nWidth, _nMinHeight);
        }
        /// <summary>
        /// The number of tiles per row depends on the width, so the scroll size and the whole
        /// layout are computed again on every resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            RefreshScrollSize();

            base.OnResize(e);
            Invalidate();

        }
        /// <summary>
        /// Selection changes only when a handler is attached and the left button is used. Clicking
        /// an empty slot selects it but raises no event.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (ItemClick == null)
                return;
            if (_aItems == null || _nMaxDevices == 0)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            for (int i = 0; i < _nMaxDevices; i++)
            {
                Rectangle rect = GetItemRectangle(i);
                // Adding the scroll offset moves the layout rectangle into client coordinates,
                // matching the shift that OnPaint applies.
                rect.X = rect.X + AutoScrollPosition.X;
                rect.Y = rect.Y + AutoScrollPosition.Y;

                if (rect.Contains(e.Location))
                {
                    SelectedIndex = i;
                    Invalidate();
                    if (_aItems[i] != null)
                        ItemClick(_aItems[i].ItemData);
                    return;
                }
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            for (int i = 0; i < _nMaxDevices; i++)
            {
                Rectangle rect = GetItemRectangle(i);
                rect.X = rect.X + AutoScrollPosition.X;
                rect.Y = rect.Y + AutoScrollPosition.Y;

                if (rect.Contains(e.Location))
                {
                    // The selected tile shows CursorSelected, and other tiles show their own
                    // Cursor. When neither applies, the cursor stays as it was, and the tooltip is
                    // changed only for items with text.
                    if (_nSelectedIndex >= 0 && _nSelectedIndex == i)
                        Cursor = _cursorSelected;
                    else if (_aItems[i] != null && _aItems[i].ItemData!=null && _aItems[i].ItemData.Cursor!= null)
                        Cursor = _aItems[i].ItemData.Cursor;
                    if (_aItems[i] != null && _aItems[i].ItemData != null && _aItems[i].ItemData.ToolTip != null && _aItems[i].ItemData.ToolTip.Length>0)
                        _toolTip.SetToolTip(this,_aItems[i].ItemData.ToolTip);
                    return;
                }
            }
            // Reached only when the pointer is over no tile, so the cursor and the tooltip are
            // reset here.
            Cursor = Cursors.Arrow;
            _toolTip.SetToolTip(this, null);
        }
    }
}
