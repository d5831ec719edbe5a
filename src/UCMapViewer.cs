using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Diagnostics;

namespace IxdeRia
{
	/// <summary>
	/// Summary description for UCMapViewer.
	/// </summary>
	public class UCMapViewer : Control
	{
		#region Member Vars

		/// <summary>
		/// NoClip lets label text draw past its layout rectangle.
		/// </summary>
		private const StringFormatFlags LABEL_LINE_FLAGS = StringFormatFlags.NoClip;

		private Image _img = null;
		private int _nImageScale = 100;
		private Image _imgPreview = null;

		private bool _bShowImgPreview = false;
		private Rectangle _rectImagePreview = new Rectangle(3, 3, 140, 105);

		private bool _bStretch = false;
		private bool _bAllowMouseWheelScaleMapItem = false;
		private bool _bAllowMouseWheelScale = false;
		private bool _bAllowDragMapItem = false;
		private bool _bSnapToGrid = false;
		private bool _bShowGrid = false;

		private List<MapItemData> _lMapItem = new List<MapItemData>();
		private ToolTip _toolTip = new ToolTip();
		private ContextMenuStrip _contextMenu = null;
		private Timer _timer = new Timer();

		private Font _font = new Font("Microsoft Sans Serif", 8.25f, GraphicsUnit.Point);
		private Brush _brushRect = new SolidBrush(Color.White);
		private Pen _penRect = new Pen(Color.Black, 1);

		private Image _imgOriginal = null;
		private bool _bDisposed = false;
		private Point _mouseDownLocation;
		private MapItemData _mapItemAction = null;
		private MapItemData _mapItemDrag = null;
		private MapItemData _mapItemDragDrop = null;

		private int _nMapItemScaleMin = 50;
		private int _nMapItemScaleMax = 150;

		#endregion

		#region Interface

		//This class is used to define a map item object.
		public class UCMapItem
		{
			public enum TextPosition
			{
				Hidden = 0,
				Bottom,
				Top
			};

			public string Label = "";
			public Image Image = null;
			public Image AlternateImage = null;
			public Point Location = new Point(0, 0);
			/// <summary>
			/// 0 means natural size.
			/// </summary>
			public int ImageScale = 0;
			public TextPosition LabelPosition;
			public object Tag = null;
			public Cursor Cursor = null;
		}

		//This delegate defines the event that is called when a map item is clicked.
		public delegate void MapItemClickHandler(UCMapItem e);
		public event MapItemClickHandler MapItemClick;

		//This delegate defines the event that is called when a map item is double clicked.
		public delegate void MapItemDoubleClickHandler(UCMapItem e);
		public event MapItemDoubleClickHandler MapItemDoubleClick;

		//This delegate defines the event that is called when the preview image is clicked.
		public delegate void PreviewImageClickHandler();
		public event PreviewImageClickHandler PreviewImageClick;

		//This delegate defines the event that is called when the image scale is adjusted using the mouse wheel.
		public delegate void WheelImageScaleChangedHandler(int nNewScale);
		public event WheelImageScaleChangedHandler WheelImageScaleChanged;

		//This delegate defines the event that is called when a map item is drag and dropped from outside of this control.
		public delegate void MapItemDroppedHandler(UCMapItem e);
		public event MapItemDroppedHandler MapItemDropped;

		//This class constructor.
		public UCMapViewer()
		{
			//Following flags need to be set for owner drawing a control.
			this.SetStyle(ControlStyles.UserPaint, true);
			// Painting only in WM_PAINT with double buffering avoids flicker. ResizeRedraw
			// repaints because the layout is centred on the client size.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			this.Name = "UCMapViewer";
			this.Dock = DockStyle.Fill;

			this.DragEnter += new DragEventHandler(UCMapViewer_DragEnter);
			this.DragLeave += new EventHandler(UCMapViewer_DragLeave);
			this.DragOver += new DragEventHandler(UCMapViewer_DragOver);
			this.DragDrop += new DragEventHandler(UCMapViewer_DragDrop);

			_timer.Enabled = false;
			_timer.Tick += new EventHandler(_timer_Tick);
			// The interval sets the blink rate of items that have an AlternateImage.
			_timer.Interval = 500;
		}

		//This method cleans up any managed objects and calls the base dispose method, releasing the control.
		protected override void Dispose(bool bDisposing)
		{
			// The flag makes repeated Dispose calls do nothing, so the font, brush, pen and timer
			// are disposed only once.
			if (!_bDisposed)
			{
				_toolTip.Dispose();

				// ClearAll disposes item images and the main and preview images, so the control
				// owns every image handed to it.
				this.ClearAll();

				_timer.Dispose();
				_font.Dispose();
				_brushRect.Dispose();
				_penRect.Dispose();

				_bDisposed = true;
				base.Dispose(bDisposing);
			}
		}

		//This method clears all items and images.
		public void ClearAll()
		{
			// The blink timer is stopped before the item images are disposed, so no tick toggles
			// images that are being released.
			_timer.Stop();
			_timer.Enabled = false;

			// Dispose of all the images of the map items.
			foreach (MapItemData mapItem in _lMapItem)
			{
				if (mapItem.MapItem.Image != null)
					mapItem.MapItem.Image.Dispose();

				if (mapItem.MapItem.AlternateImage != null)
					mapItem.MapItem.AlternateImage.Dispose();
			}

			_lMapItem.Clear();

			// Dispose of the image.
			if (_img != null)
			{
				_img.Dispose();
				_img = null;
			}

			if (_imgOriginal != null)
			{
				_imgOriginal.Dispose();
				_imgOriginal = null;
			}

			// Dispose of the preview image.
			if (_imgPreview != null)
			{
				_imgPreview.Dispose();
				_imgPreview = null;
			}

			Invalidate();
		}

		//This method adds the specified map item object.
		public void AddItem(UCMapItem mi)
		{
			MapItemData newMapItemData = new MapItemData();
			newMapItemData.MapItem = mi;
			// CurrentImage toggles between 0 and 1 on each tick, and 1 draws AlternateImage.
			if (mi.AlternateImage != null)
				newMapItemData.CurrentImage = 0;
			// Location is in image pixels. Position is the screen top-left, derived from it.
			newMapItemData.Position = Point.Round(MapItemLocationTransformToScreen(newMapItemData.MapItem.Location));

			_lMapItem.Add(newMapItemData);

			Invalidate();

			// The blink timer starts with the first item and runs until ClearAll. RemoveItem
			// leaves it running.
			if (!_timer.Enabled)
			{
				_timer.Enabled = true;
				_timer.Start();
			}
		}

		//This method removes the specified map item object.
		public void RemoveItem(UCMapItem mi)
		{
			// Find the map item data object corresponding to the specified map item object.
			MapItemData data = _lMapItem.FirstOrDefault(s => s.MapItem == mi);

			// If found, remove it and dispose of its images.
			if (data != null)
			{
				_lMapItem.Remove(data);
				if (data.MapItem.Image != null)
					data.MapItem.Image.Dispose();
				if (data.MapItem.AlternateImage != null)
					data.MapItem.AlternateImage.Dispose();
			}

			// Redraw the control.
			Invalidate();
		}

		//This method returns the active map item object.
		public UCMapItem GetActiveItem() { if (_mapItemAction != null) return _mapItemAction.MapItem; return null; }

		//This method returns all of the map item objects.
		public List<UCMapItem> UCMapItems
		{
			get
			{
				// A new list is returned, so adding or removing entries does not change the
				// control. The item objects themselves are shared.
				List<UCMapItem> lMapItem = new List<UCMapItem>();
				foreach (MapItemData mapItem in _lMapItem)
					lMapItem.Add(mapItem.MapItem);
				return lMapItem;
			}
		}

		// This property sets the main image
		public Image Image
		{
			set
			{
				// The previous original is disposed, and the new image is owned by the control.
				if (_imgOriginal != null)
					_imgOriginal.Dispose();

				_imgOriginal = value;
				// Assigning the current scale again rebuilds _img from the new original.
				this.ImageScale = _nImageScale;
			}
		}

		//This property sets the scale for the main image.
		public int ImageScale
		{
			get { return _nImageScale; }
			set
			{
				Size sizeOld = new Size();

				// Save current size of image for recalculating locations.
				if (_img != null)
				{
					// The old scaled size is kept so item locations can be rescaled in proportion.
					// For example, with old width 400 and new width 600, a location X of 100
					// becomes 150.
					sizeOld = _img.Size;
					_img.Dispose();
				}
				_img = null;

				_nImageScale = value;	// save the new scale

				if (_imgOriginal != null)
				{
					// Compute and scale image to fit control
					if (_bStretch || _nImageScale == 0 || _nImageScale == 100)
						_img = (Image)_imgOriginal.Clone();
					else
						_img = Helper.ResizeImage(_imgOriginal, _nImageScale);
				}

				// calculate and set new positions for map items
				if (!_bStretch && !sizeOld.IsEmpty && _img != null)
				{
					// old and new offsets are used to place center of image
					float xOldOffset = (sizeOld.Width - _img.Width) / 2;
					float yOldOffset = (sizeOld.Height - _img.Height) / 2;

					Trace.TraceInformation("OldImage={0}, NewImage={1}", sizeOld.ToString(), _img.Size.ToString());
					Trace.TraceInformation("xOffset={0}, yOffset={1}", xOldOffset, yOldOffset);

					// set new locations and positions for each map item
					foreach (MapItemData mapItem in _lMapItem)
					{
						Trace.TraceInformation("\tBefore pos={0}", mapItem.MapItem.Location);
						PointF newLocation = new PointF();
						
						// The float cast keeps the ratio from truncating to 0 or 1 under integer
						// division.
						newLocation.X = mapItem.MapItem.Location.X * ((float)_img.Width / sizeOld.Width);
						newLocation.Y = mapItem.MapItem.Location.Y * ((float)_img.Height / sizeOld.Height);
						mapItem.MapItem.Location = Point.Round(newLocation);
						mapItem.Position = Point.Round(MapItemLocationTransformToScreen(mapItem.MapItem.Location));
					}
				}

				Invalidate();
			}
		}

		//This property sets the stretch to size flag.
		public bool Stretch
		{
			get { return _bStretch; }
			set
			{
				if (value)
				{
					if (_nImageScale != 0 || _nImageScale != 100)
					{
						this.ImageScale = 100;
					}
				}
				// ImageScale is reset before _bStretch changes, so item locations are rescaled to
				// full-size image coordinates under the non-stretch rule, which is the coordinate
				// space stretch mode maps from.
				_bStretch = value;

				// Calculate and set new positions for map items.
				foreach (MapItemData mapItem in _lMapItem)
					mapItem.Position = Point.Round(MapItemLocationTransformToScreen(mapItem.MapItem.Location));

				Invalidate();
			}
		}

		//This property sets the preview image.
		public Image ImagePrev
		{
			get { return _imgPreview; }
			set
			{
				if (_imgPreview != null)
					_imgPreview.Dispose();

				_imgPreview = value;
				Invalidate();
			}
		}

		//This property sets the display preview image flag.
		public bool ShowImgPreview
		{
			get { return _bShowImgPreview; }
			set
			{
				_bShowImgPreview = value;
				Invalidate();
			}
		}

		//This property sets the preview image rectangle.
		public Rectangle RectImagePreview
		{
			get { return _rectImagePreview; }
			set
			{
				_rectImagePreview = value;
				Invalidate(_rectImagePreview);
			}
		}

		//This property sets the allow mouse wheel to scale map item flag.
		public bool AllowMouseWheelScaleMapItem 
		{
			get { return _bAllowMouseWheelScaleMapItem; }
			set { _bAllowMouseWheelScaleMapItem = value; }
		}

		//This property sets the allow mouse wheel scale flag.
		public bool AllowMouseWheelScale 
		{
			get { return _bAllowMouseWheelScale; }
			set { _bAllowMouseWheelScale = value; }
		}

		//This property sets the allow drag map item flag.
		public bool AllowDragMapItem
		{
			get { return this._bAllowDragMapItem; }
			set { this._bAllowDragMapItem = value; }
		}

		//This property sets the context menu.
		public override ContextMenuStrip ContextMenuStrip 
		{ 
			get { return _contextMenu; } 
			set { _contextMenu = value; } 
		}

		//This refers to min scale of individual map item.
		public int MapItemScaleMin 
		{
			get { return _nMapItemScaleMin; }
			set { _nMapItemScaleMin = value; }
		}

		//This refers to max scale of individual map item.
		public int MapItemScaleMax 
		{
			get { return _nMapItemScaleMax; }
			set { _nMapItemScaleMax = value; }
		}

		//This property sets the snap to grid flag.
		public bool SnapToGrid 
		{
			get { return this._bSnapToGrid; }
			set { this._bSnapToGrid = value; }
		}

		//This property sets the display grid flag.
		public bool ShowGrid 
		{
			get { return this._bShowGrid; }
			set { this._bShowGrid = value; }
		}

		//This method handles draw functions for the control.
		protected override void OnPaint(PaintEventArgs pe)
		{
			DrawBackgroundImage(pe.Graphics);

			if (_bShowGrid) DrawGrid(pe.Graphics);

			// Later items paint over earlier ones. GetMapItemDataAtPoint returns the first match
			// in list order, so where items overlap the lower item is hit.
			foreach (MapItemData mapItem in _lMapItem)
				DrawMapItem(pe.Graphics, mapItem);

			DrawPreviewImage(pe);

			base.OnPaint(pe);
		}

		//This method handles the timer for blinking images.
		private void _timer_Tick(object sender, EventArgs e)
		{
			foreach (MapItemData mapItem in _lMapItem)
			{
				if (mapItem.MapItem.AlternateImage == null)
					continue;

				//toggle image
				mapItem.CurrentImage = (mapItem.CurrentImage == 1) ? 0 : 1;

				// Only the item's image area is repainted on each toggle. Until the first paint
				// this rectangle is empty and nothing redraws.
				Rectangle rect = mapItem.ImageRegion;
				Invalidate(rect);
			}
		}

		//This method draws the background image.
		private void DrawBackgroundImage(Graphics g)
		{
			if (_img == null)
				return;
			
			RectangleF rect = ImageRectangleFromScale();

			g.DrawImage(_img, rect);
		}

		//This method draws the grid.
		private void DrawGrid(Graphics g)
		{
			int nColSpace = 30;
			for (int x = 0; x < ClientRectangle.Width; x += nColSpace)
				g.DrawLine(_penRect, x, 0, x, ClientRectangle.Height);

			int nRowSpace = 30;
			for (int y = 0; y < ClientRectangle.Height; y += nRowSpace)
				g.DrawLine(this._penRect, 0, y, ClientRectangle.Width, y);
		}

		//This method draws the preview image.
		private void DrawPreviewImage(PaintEventArgs pe)
		{
			if (!_bShowImgPreview || _imgPreview == null) return;
			
			// The preview is skipped when the clip area does not touch it.
			if (!pe.Graphics.IsVisible(_rectImagePreview)) return;
			
			pe.Graphics.FillRectangle(_brushRect, _rectImagePreview);
			pe.Graphics.DrawRectangle(_penRect, _rectImagePreview);

			pe.Graphics.DrawImage(_imgPreview, ImagePreviewRectangleFromScale());
		}

		//This draws the map item using the specified data.
		private void DrawMapItem(Graphics g, MapItemData miData)
		{
			UCMapItem mi = miData.MapItem;

			if (mi.Image == null)
				return;

			Point miPos = miData.Position;

			// get image size using scale, set bounding rect for image
			Size imgSize = Size.Round(GetMapItemImageSize(mi));

			Rectangle imgRect = new Rectangle(miPos.X, miPos.Y, imgSize.Width, imgSize.Height);

			// calculate bounds for label
			Rectangle lblRect = new Rectangle();

			// if label is to be drawn
			if (mi.LabelPosition != UCMapItem.TextPosition.Hidden && mi.Label.Length > 0)
			{
				// Create the string format.
				StringFormat format = new StringFormat(LABEL_LINE_FLAGS);

				// center text
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;

				// measure size of the text
				SizeF szText = g.MeasureString(mi.Label, _font, 80, format);

				// init top left points of the text to prepare to draw      
				int txtStartX = 0;
				int txtStartY = 0;

				// label is wider than image, set bounding rect wider than image
				int diffWidth = imgRect.Width - Convert.ToInt32(szText.Width + 2);
				if (diffWidth < 0)
				{
					lblRect.X = miPos.X;
					lblRect.Width = Convert.ToInt32(szText.Width) + 6;

					txtStartX = lblRect.X + 3;
					imgRect.X = miPos.X + 4 + (int)(-diffWidth / 2.0f);
				}
				else // label is narrower than image, set bounding rect to width of image
				{
					lblRect.X = miPos.X;
					lblRect.Width = imgRect.Width;

					// If the image is 64 wide and the text 30, diffWidth is 32, so text starts at
					// Position.X+16, and X+18 after the two increments below.
					txtStartX = imgRect.X + (int)(diffWidth / 2.0f);

					imgRect.X = miPos.X;
					txtStartX++;
				}
				txtStartX++;

				// height of label rect is same as height of text
				lblRect.Height = Convert.ToInt32(szText.Height) + 4;

				// if label is to go below
				if (mi.LabelPosition == UCMapItem.TextPosition.Bottom)
				{
					imgRect.Y = miPos.Y;
					lblRect.Y = imgRect.Y + imgRect.Height + 2;

					txtStartY = lblRect.Y + 2;
				}
				else // label is to go on top
				{
					lblRect.Y = miPos.Y;
					txtStartY = lblRect.Y + 2;

					imgRect.Y = lblRect.Y + lblRect.Height + 2;
				}
				txtStartY += 2;

				// draw rectangle around text
				g.FillRectangle(this._brushRect, lblRect);
				g.DrawRectangle(this._penRect, lblRect);

				//draw text
				g.DrawString(mi.Label, _font, Brushes.Black, new RectangleF(txtStartX, txtStartY, szText.Width, szText.Height), format);
				format.Dispose();
			}

			// draw actual image
			g.DrawImage((miData.CurrentImage == 1 && mi.AlternateImage != null) ? mi.AlternateImage : mi.Image, imgRect);

			// Region joins image and label. Drag clamping and DragOver use it, so an item's label
			// is kept inside the map as well.
			if (!lblRect.IsEmpty)	// if label is drawn
			{
				// set size of bounding rect
				miData.Region.X = Math.Min(imgRect.X, lblRect.X);
				miData.Region.Y = Math.Min(imgRect.Y, lblRect.Y);
				// Label X is left of image X only in the wide-label case. Otherwise both share X
				// and the image width covers the label.
				miData.Region.Width = (lblRect.X < imgRect.X) ? (lblRect.Width) : (imgRect.Width);

				//height of the bounding rect is from top of each bounding rect to bottom of the bounding rect (lblrect) or (imagerect)
				miData.Region.Height = (imgRect.Y < lblRect.Y) ? (lblRect.Bottom - imgRect.Top) : (imgRect.Bottom - lblRect.Top);
			}
			else	// region is same as image
				miData.Region = imgRect;

			// set the size for the bounding rect for the image.
			miData.ImageRegion = imgRect;
		}

		//This method returns the valid image size.
		private SizeF GetMapItemImageSize(UCMapItem mi)
		{
			SizeF sz = new SizeF();
			if (mi != null && mi.Image != null)
			{
				sz.Height = mi.Image.Height;
				sz.Width = mi.Image.Width;

				//get image size, perform scale 
				if (mi.ImageScale > 0 && mi.ImageScale != 100)
				{
					sz.Height = (sz.Height * mi.ImageScale) / 100.0f;
					sz.Width = (sz.Width * mi.ImageScale) / 100.0f;
				}
			}
			return sz;
		}

		//This method finds the screen point using the specified map item object position.
		private PointF MapItemLocationTransformToScreen(Point miPos)
		{

			// if no base image, return position as is.
			if (_img == null)
				return miPos;

			// if stretch, get scale, calculate and return new position
			if (_bStretch)
			{
				// Math.Max with 1 avoids dividing by zero when the control has no size.
				double scaleW = (double)_img.Width / (double)Math.Max(ClientSize.Width, 1);
				double scaleH = (double)_img.Height / (double)Math.Max(ClientSize.Height, 1);

				// The larger ratio makes the whole image fit. For an 800x600 image in a 400x400
				// client, scale is 2 and the shown size is 400x300, so item (100,100) maps to
				// (50,100) after the 50-pixel vertical centring.
				double scale = Math.Max(scaleW, scaleH);

				SizeF size = new SizeF((float)(_img.Width / scale), (float)(_img.Height / scale));

				if (size.Width == 0 || size.Height == 0) return miPos;
				
				float posX = (size.Width * miPos.X);
				posX = posX / (float)_img.Width;

				if (size.Width < this.Width)
					posX = posX + (this.Width - size.Width) / 2;

				float posY = (size.Height * miPos.Y);
				posY = posY / (float)_img.Height;

				if (size.Height < this.Height)
					posY = posY + (this.Height - size.Height) / 2;

				return new PointF(posX, posY);
			}

			// calculate and return new position
			RectangleF rect = ImageRectangleFromScale();
        
			return new PointF(miPos.X + rect.Left, miPos.Y + rect.Top);

		}

		//This method finds the map item object position using the specified screen point.
		private PointF MapItemLocationTransformFromScreen(Point miPos)
		{

			// if no base image, return position as is.
			if (_img == null)
				return miPos;

			// if stretch, get scale, calculate and return new position
			if (_bStretch)
			{
				//get size, down scale
				double scaleW = (double)_img.Width / (double)Math.Max(this.Width, 1);
				// This inverts MapItemLocationTransformToScreen: remove the centring offset first,
				// then scale back up to image pixels.
				double scaleH = (double)_img.Height / (double)Math.Max(this.Height, 1);

				double scale = Math.Max(scaleW, scaleH);

				Size size = new Size((int)(_img.Width / scale), (int)(_img.Height / scale));

				if (size.Width == 0 || size.Height == 0)
					return miPos;

				float posX = miPos.X;

				if (size.Width < this.Width)
					posX = posX - (this.Width - size.Width) / 2;

				posX = _img.Width * posX;
				posX = posX / size.Width;

				float posY = miPos.Y;

				if (size.Height < this.Height)
					posY = posY - (this.Height - size.Height) / 2;

				posY = _img.Height * posY;
				posY = posY / size.Height;
				return new PointF(posX, posY);
			}

			// calculate and return new position
			RectangleF rect = this.ImageRectangleFromScale();
			return new PointF(miPos.X - rect.Left, miPos.Y - rect.Top);
		}

		//This method calculates the valid image rectangle using the current scale.
		private RectangleF ImageRectangleFromScale()
		{
			RectangleF rect = ClientRectangle;

			rect.X += Padding.Left;
			rect.Y += Padding.Top;
			rect.Width -= Padding.Horizontal;
			rect.Height -= Padding.Vertical;

			if (_img != null)
			{
				// if stretch to fit, calculate new dimensions
				if (this._bStretch)
				{
					Size size = _img.Size;
					// In stretch mode the padding adjustments above are overwritten, and the fit
					// uses the whole client rectangle. An 800x600 image in a 400x400 client gives
					// 400x300 at (0,50).
					float scale = Math.Min(((float)ClientRectangle.Width / (float)size.Width), ((float)ClientRectangle.Height / (float)size.Height));

					rect.Width = (float)(int)(size.Width * scale);
					rect.Height = (float)(int)(size.Height * scale);

					rect.X = (ClientRectangle.Width - rect.Width) / 2;
					rect.Y = (ClientRectangle.Height - rect.Height) / 2;
				}
				else	// else calculate offsets to draw at center
				{
					// The image is centred in the padded area. When the image is larger than that
					// area, X and Y become negative.
					rect.X += (rect.Width - _img.Width) / 2;
					rect.Y += (rect.Height - _img.Height) / 2;
					rect.Size = _img.Size;
				}
			}
			return rect;
		}

		//This method calculates the valid image rectangle for the preview image using the current scale.
		private RectangleF ImagePreviewRectangleFromScale()
		{
			RectangleF rect = _rectImagePreview;

			rect.Width -= 4;
			rect.Height -= 4;

			// process if there is a preview image
			if (_imgPreview != null)
			{
				Size size = _imgPreview.Size;
				// The image is fitted inside the frame inset by 4 pixels, keeping its aspect
				// ratio. With the default 140x105 frame and a 400x300 image it is drawn at
				// 134x101, at (9,8).
				float scale = Math.Min(((float)rect.Width / (float)size.Width), ((float)rect.Height / (float)size.Height));

				rect.Width = (float)(int)(size.Width * scale);
				rect.Height = (float)(int)(size.Height * scale);

				rect.X = _rectImagePreview.X + ((float)_rectImagePreview.Width - rect.Width) / 2 + 3;
				rect.Y = _rectImagePreview.Y + ((float)_rectImagePreview.Height - rect.Height) / 2 + 3;
			}
			return rect;
		}

		//This method returns the map item data object at the specified screen point.
		private MapItemData GetMapItemDataAtPoint(Point point, bool bImage)
		{
			// search for the map item object in the list that is at the specified point.
			foreach (MapItemData mapItem in _lMapItem)
			{
				// if we need to search the recorded image area
				if (bImage)
				{
					Rectangle imgRect = mapItem.ImageRegion;

					if (imgRect.Contains(point))
						return mapItem;
				}
				else
				{
					Rectangle region = mapItem.Region;

					if (region.Contains(point))
						return mapItem;
				}
			}
			return null;
		}

		//This handles the drag leave event.
		private void UCMapViewer_DragLeave(object sender, EventArgs e)
		{
			//if there map item is null, there is no map item being dragged in
			if (this._mapItemDragDrop == null)
				return;

			//remove the map item object since the mouse had moved out
			_lMapItem.Remove(_mapItemDragDrop);
			_mapItemDragDrop = null;
			Invalidate();
		}
        
		//This handles the drag enter event.
		private void UCMapViewer_DragEnter(object sender, DragEventArgs e)
		{
			//if the item is not a map item object
			if (!e.Data.GetDataPresent(typeof(UCMapItem)))
				return;

			//save the map item object, get the position of the mapitem object
			this._mapItemDragDrop = new MapItemData();
			// The dragged item goes into the list at once, so it is painted and gets a Region
			// while still being dragged. DragLeave takes it out again.
			this._mapItemDragDrop.MapItem = (UCMapItem) e.Data.GetData(typeof(UCMapItem));
			this._mapItemDragDrop.Position = this.PointToClient(new Point(e.X, e.Y));
        
			_lMapItem.Add(_mapItemDragDrop);
			Invalidate();

		}

		//This handles the drag over event.
		private void UCMapViewer_DragOver(object sender, DragEventArgs e)
		{
			//if no map item is saved ( this should not happen) or no image is set, return
			if (_mapItemDragDrop == null || _img == null)
				return;

			//get position of mouse in the map
			Point pt = this.PointToClient(new Point(e.X, e.Y));
			this._mapItemDragDrop.Position = pt;

			int width = this._mapItemDragDrop.Region.Width;
			int height = this._mapItemDragDrop.Region.Height;

			//if the image is stretched to fit the control
			if (this._bStretch)
			{
				double scaleW = (double)_img.Width / (double)this.ClientSize.Width;
				double scaleH = (double)_img.Height / (double)this.ClientSize.Height;
				double scale = Math.Max(scaleW, scaleH);

				Size size = new Size((int)(_img.Width / scale), (int)(_img.Height / scale));

				// get the difference in size
				int xOffset = (this.Width - size.Width) / 2;
				int yOffset = (this.Height - size.Height) / 2;

				//if x falls within the offset in the width, and x + width of map item falls within the offset in the width
				//	and y falls within the offset in the height, and y +  height of the map item falls within the offset in the height
				if (pt.X >= xOffset && pt.X <= (size.Width + xOffset - width) && pt.Y >= yOffset && pt.Y <= (size.Height + yOffset - height))
					e.Effect = DragDropEffects.Copy;
				else
					e.Effect = DragDropEffects.None;
			}
			else
			{
				//get difference in width and height
				int xOffset = (this.Width - _img.Width) / 2;
				int yOffset = (this.Height - _img.Height) / 2;

				//if x falls within the offset in the width, and x + width of map item falls within the offset in the width
				//	and y falls within the offset in the height, and y +  height of the map item falls within the offset in the height
				if (pt.X >= xOffset && pt.X <= (_img.Width + xOffset - width) && pt.Y >= yOffset && pt.Y <= (_img.Height + yOffset - height))
					e.Effect = DragDropEffects.Copy;
				else
					e.Effect = DragDropEffects.None;
			}
			Invalidate();
		}

		//This handles the drag drop event.
		private void UCMapViewer_DragDrop(object sender, DragEventArgs e)
		{
			//if map item is null, do not continue
			if (this._mapItemDragDrop == null)
				return;

			//store the map items new position
			this._mapItemDragDrop.MapItem.Location = Point.Round(MapItemLocationTransformFromScreen(this._mapItemDragDrop.Position));

			//if the map item is dropped
			if (MapItemDropped != null)
				MapItemDropped(this._mapItemDragDrop.MapItem);

			//the dropped map item stays, it is no longer being dragged
			this._mapItemDragDrop = null;
		}

		//This handles the mouse move event.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			//if the left button is down, dragging map items is allowed and a map item is being dragged around
			if (e.Button == MouseButtons.Left && this._bAllowDragMapItem && this._mapItemDrag != null)
			{
				// calculate image bounding rect , if mouse not within bounding rect, return
				Rectangle rect = Rectangle.Round(ImageRectangleFromScale());
                
				// Outside the image the move is ignored and _mouseDownLocation is kept. The next
				// move inside then measures its delta from the last handled point.
				if (!rect.Contains(e.Location))
					return;

				MapItemData miData = this._mapItemDrag;

				//current mouse position
				Point pt = new Point(e.X, e.Y);

				//if drag snap is on
				if (this._bSnapToGrid)
				{
					int colWidth = 15;

					//snap to grid
					pt.X = (int)(Math.Round((double)e.X / colWidth, MidpointRounding.AwayFromZero) * colWidth);
					pt.Y = (int)(Math.Round((double)e.Y / colWidth, MidpointRounding.AwayFromZero) * colWidth);
				}

				//get the difference in the current position and the position recorded 
				int deltaX = pt.X - _mouseDownLocation.X;
				int deltaY = pt.Y - _mouseDownLocation.Y;

				Point newPos = new Point(miData.Position.X + deltaX, miData.Position.Y + deltaY);

				//if x position is smaller than bounding rect left, set as left
				if (newPos.X < rect.Left)
					newPos.X = rect.Left;
				else if ((newPos.X + miData.Region.Width) >= rect.Right)//else if x pos + width is greater than right bound, set to right bound minus width
					newPos.X = rect.Right - miData.Region.Width;

				//if y is smaller than top bound, set to top bound
				if (newPos.Y < rect.Top)
					newPos.Y = rect.Top;
				else if ((newPos.Y + miData.Region.Height) >= rect.Bottom)//set to bottom bound minus height
					newPos.Y = rect.Bottom - miData.Region.Height;

				//set new location
				miData.Position = newPos;
				// Location follows the new screen position, so later rescaling and resizing keep
				// the item where it was dropped.
				miData.MapItem.Location = Point.Round(this.MapItemLocationTransformFromScreen(miData.Position));

				//save point
				_mouseDownLocation = pt;

				Invalidate();
				return;
			}

			//if preview image is enabled and valid, and mouse pointer falls inside region of preview image
			if (null != PreviewImageClick && _bShowImgPreview && _imgPreview != null && _rectImagePreview.Contains(e.Location))
			{
				//set cursor to hand cursor, return
				this.Cursor = Cursors.Hand;
				return;
			}

			//get the map item that is at the point specified by the mouse ( passed via mouse args)
			MapItemData miDataAtPoint = GetMapItemDataAtPoint(e.Location, true);

			//if the map item is present
			if (miDataAtPoint != null)
			{
				// if label is available but hidden, show it as a tool tip
				if (miDataAtPoint.MapItem.LabelPosition == UCMapItem.TextPosition.Hidden && miDataAtPoint.MapItem.Label != null && miDataAtPoint.MapItem.Label.Length > 0)
					_toolTip.SetToolTip(this, miDataAtPoint.MapItem.Label);
				
				//set cursor to maps item cursor (specified by user)
				this.Cursor = miDataAtPoint.MapItem.Cursor;
			}
			else	// else set back to default
			{
				this.Cursor = Cursors.Arrow;
				_toolTip.SetToolTip(this, null);
			}
		}

		//This handles the mouse click event.
		protected override void OnMouseClick(MouseEventArgs e)
		{
			//if left click
			if (e.Button == MouseButtons.Left)
			{
				//if preview image is available and mouse pointer falls inside region of preview image
				if (null != PreviewImageClick && _bShowImgPreview && _imgPreview != null && _rectImagePreview.Contains(e.Location))
				{
					//call the event handler to handle the event, return
					PreviewImageClick();
					return;
				}

				// show map item clicked event, 
				// get map item at mouse position
				MapItemData miData = this.GetMapItemDataAtPoint(e.Location, true);

				//if valid map item
				if (miData != null)
				{
					//call event handler to handle the event
					if (MapItemClick != null)
						MapItemClick(miData.MapItem);
				}
			}
		}

		//This handles the mouse button down event.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			//if left click and drag is allowed
			if (e.Button == MouseButtons.Left && this._bAllowDragMapItem)
			{
				//attempt to get the map item at mouse pointer position
				MapItemData miData = this.GetMapItemDataAtPoint(e.Location, true);

				//if valid map item, save point of click and save map item
				if (miData != null)
				{
					this._mouseDownLocation = e.Location;
					this._mapItemDrag = miData;
				}
			}
		}

		//This handles the mouse button up event.
		protected override void OnMouseUp(MouseEventArgs e)
		{
			//if left mouse button released and drag is allowed
			if (e.Button == MouseButtons.Left && this._bAllowDragMapItem)
			{
				//release mouse ,clear currently selected map item
				_mapItemDrag = null;
				return;
			}
			
			//if button released is right and context menu is valid
			if (e.Button == MouseButtons.Right && this._contextMenu != null)
			{
				//	get map item at mouse
				this._mapItemAction = this.GetMapItemDataAtPoint(e.Location, true);

				//if a valid map item, display context menu at pt
				if (this._mapItemAction == null)
					return;

				this._contextMenu.Show(this, new Point(e.X, e.Y));
			}
			
		}

		//This handles the double click event.
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			// Any button's double click sets the active item, the same one GetActiveItem returns.
			this._mapItemAction = this.GetMapItemDataAtPoint(e.Location, true);

			if (this._mapItemAction != null && this.MapItemDoubleClick != null)
				this.MapItemDoubleClick(_mapItemAction.MapItem);
		}

		//This handles the mouse wheel event.
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			MapItemData miData = GetMapItemDataAtPoint(e.Location, true);

			//if a map item is present at mouse pt
			if (miData != null)
			{
				//if not allowed to scale map item, do not continue
				if (!this._bAllowMouseWheelScaleMapItem)
					return;

				//get current scale (0 is the original size, as 100)
				int nNewScale = miData.MapItem.ImageScale > 0 ? miData.MapItem.ImageScale : 100;

				//if scrolling up
				if (e.Delta > 0)
					nNewScale += 5;	//increment scale by 5%
				else //else scrolling down
					nNewScale -= 5;	//decrement scale by 5%

				//if less than min scale of map item
				if (nNewScale < this._nMapItemScaleMin)
					nNewScale = this._nMapItemScaleMin;
				else if (nNewScale > this._nMapItemScaleMax) //if greater than max scale of map item
					nNewScale = this._nMapItemScaleMax;			//set to max scale of map item

				//set new scale
				miData.MapItem.ImageScale = nNewScale;
				this.Invalidate();
			}
				//else if mouse pt falls with preview image 
			else if ((null != this.PreviewImageClick && this._bShowImgPreview && _imgPreview != null && _rectImagePreview.Contains(e.Location)))
			{
				//nothing to be done
			}
			else	//else rest of region
			{
				//if mouse wheel scale to be done
				if (this._bAllowMouseWheelScale)
				{
					//get current scale
					int nNewScale = this.ImageScale;

					//if scrolling up
					if (e.Delta > 0)
						nNewScale++;
					else	//else if scrolling down
						nNewScale--;

					// The main image scale moves by 1 per wheel step within 50 to 150, separately
					// from the item scale limits.
					if (nNewScale < 50)
						nNewScale = 50;
					else if (nNewScale > 150)
						nNewScale = 150;

					this.ImageScale = nNewScale;	//set new scale

					// This is raised on every wheel step, even when clamping leaves the scale
					// unchanged.
					if (null != this.WheelImageScaleChanged)
						this.WheelImageScaleChanged(this.ImageScale);
				}
			}
		}

		//This handles the resize event.
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			//set new position for all map items
			foreach (MapItemData mapItem in this._lMapItem)
				mapItem.Position = Point.Round(this.MapItemLocationTransformToScreen(mapItem.MapItem.Location));
		}

		#endregion

		#region Private classes

		private class MapItemData
		{
			internal UCMapItem MapItem = null;

			/// <summary>
			/// ImageRegion and Region are in screen pixels, set during paint.
			/// </summary>
			internal Rectangle ImageRegion;
			internal Rectangle Region;
			/// <summary>
			/// Position is the item's screen top-left, derived from MapItem.Location.
			/// </summary>
			internal Point Position;
			internal int CurrentImage = 0;
		};

		#endregion
	};
}
