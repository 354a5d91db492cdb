using System;
using System.Drawing;

namespace SELSATO.Drawing
{
    /// <summary>
    /// Drawable element that owns its loaded Image and releases it on Dispose. Size is kept inside
    /// MinimumSize and MaximumSize whenever it is assigned through the Size property.
    /// </summary>
    public class DrawingObject : IDisposable
    {
        #region Constructors
        public DrawingObject()
        {
        }
        public DrawingObject(PointM location, SizeM size)
        {
            Location = location;
            Size = size;
        }
        #endregion

        #region Methods
        public void Dispose()
        {
            // Repeated calls are harmless because the disposed flag skips the release after the
            // first call.
            Dispose(true);
            
            // The finalizer does not need to run once cleanup has been done here.
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (Image != null)
                {
                    Image.Dispose();
                    // Cleared so that later access sees no image instead of a disposed one.
                    Image = null;
                }
            }

            disposed = true;
        }
        #endregion

        #region Destructor
        ~DrawingObject()
        {
            Dispose(false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the coordinates of the upperleft corner of the rectangle.
        /// </summary>
        public PointM Location { get; set; }

        SizeM size = SizeM.Empty;
        /// <summary>
        /// Gets or sets the size of this Rectangle.
        /// </summary>
        public SizeM Size
        {
            get
            {
                return size;
            }

            set
            {
                if (size != value)
                {
                    size = value;
                }

                // Both limits are checked against the incoming value, and the maximum is applied
                // before the minimum, so the minimum wins where the two conflict. For example,
                // with a maximum of 100x50, a value of 120x40 is stored as 100x40.
                if (!maximumSize.IsEmpty)
                {
                    if (value.Width > maximumSize.Width)
                    {
                        size.Width = maximumSize.Width;
                    }
                    
                    if (value.Height > maximumSize.Height)
                    {
                        size.Height = maximumSize.Height;
                    }
                }

                if (!minimumSize.IsEmpty)
                {
                    if (value.Width < minimumSize.Width)
                    {
                        size.Width = minimumSize.Width;
                    }

                    if (value.Height < minimumSize.Height)
                    {
                        size.Height = minimumSize.Height;
                    }
                }
            }
        }

        string statusMessage = string.Empty;
        public string StatusMessage
        {
            get
            {
                return statusMessage;
            }

            set
            {
                // Null is stored as an empty string, so the getter never returns null.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (statusMessage != value)
                {
                    statusMessage = value;
                }
            }
        }

        /// <summary>
        /// 最大寬高
        /// </summary>
        SizeM maximumSize = SizeM.Empty;

        /// <summary>
        /// 最大寬高
        /// </summary>
        public SizeM MaximumSize
        {
            get
            {
                return maximumSize;
            }

            set
            {
                if (maximumSize != value)
                {
                    maximumSize = value;
                }
            }
        }

        /// <summary>
        /// 最小寬高
        /// </summary>
        SizeM minimumSize = SizeM.Empty;

        /// <summary>
        /// 最小寬高
        /// </summary>
        public SizeM MinimumSize
        {
            get
            {
                return minimumSize;
            }

            set
            {
                if (minimumSize != value)
                {
                    minimumSize = value;
                }
            }
        }

        /// <summary>
        /// Sets both maximum dimensions and shrinks the size to fit them. The location then moves
        /// by half of each cut, so the centre stays where it was.
        /// </summary>
        public void RestraintMaximumSize(SizeM max)
        {
            decimal width = decimal.Zero, heigth = decimal.Zero;

            // The excess in each dimension. For example, a width of 120 with a maximum of 100
            // gives 20, so the width becomes 100 and X moves by 10.
            width = this.size.Width - max.Width;
            heigth = this.size.Height - max.Height;

            maximumSize.Width = max.Width;

            if (width > decimal.Zero)
            {
                // This writes the field directly, so MinimumSize is not applied on this path.
                this.size.Width = max.Width;
            }
            else
            {
                // A dimension that already fits is not cut and does not move the location.
                width = decimal.Zero;
            }

            maximumSize.Height = max.Height;

            if (heigth > decimal.Zero)
            {
                this.size.Height = max.Height;
            }
            else
            {
                heigth = decimal.Zero;
            }

            Location = new PointM(Location.X + (width / 2), Location.Y + (heigth / 2));
        }

        /// <summary>
        /// Gets the rectangle's size and location.
        /// </summary>
        public RectangleM ClientRectangle { get { return new RectangleM(Location, Size); } }

        /// <summary>
        /// Gets of sets the image to display.
        /// </summary>
        public System.Drawing.Image Image { get; set; }

        string imagePath;
        /// <summary>
        /// Gets or sets the drawing image file path.
        /// </summary>
        public string ImagePath
        {
            get
            {
                return imagePath;
            }
            set
            {
                try
                {
                    // Clears the previous message first, so StatusMessage only reflects the latest
                    // assignment.
                    StatusMessage = null;

                    // The path is stored before loading. Assigning the same path again skips the
                    // reload, even when the previous load failed.
                    if (imagePath != value)
                    {
                        imagePath = value;

                        // The whole file is read into memory and the stream is closed before the
                        // Bitmap is built. This way GDI+ does not keep the file open for the life
                        // of the image.
                        System.IO.FileStream fileStream = System.IO.File.Open(imagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        byte[] imgByte = new byte[fileStream.Length];
                        fileStream.Read(imgByte, 0, (int)fileStream.Length);
                        fileStream.Close();

                        Image = new System.Drawing.Bitmap(new System.IO.MemoryStream(imgByte));
                    }
                }
                catch (Exception e)
                {
                    // Load failures are not rethrown. The full exception text is kept in
                    // StatusMessage and Image keeps its previous value.
                    StatusMessage = e.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to display.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets whether the object is selected.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets or sets whether the object is grouped.
        /// </summary>
        public bool IsGrouped { get; set; }

        /// <summary>
        /// Gets or sets the object's background color.
        /// </summary>
        Brush backColor = Brushes.White;
        /// <summary>
        /// Gets or sets the object's background color.
        /// </summary>
        public Brush BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                if (backColor != value)
                {
                    backColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the object's foreground color.
        /// </summary>
        Brush foreColor = Brushes.Black;
        /// <summary>
        /// Gets or sets the object's foreground color.
        /// </summary>
        public Brush ForeColor
        {
            get
            {
                return foreColor;
            }
            set
            {
                if (foreColor != value)
                {
                    foreColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the object's border's width.
        /// </summary>
        decimal borderWidth = 1;
        /// <summary>
        /// Gets or sets the object's border's width.
        /// </summary>
        public decimal BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                if (borderWidth != value)
                {
                    borderWidth = value;
                }
            }
        }

        /// <summary>
        /// Gets or set enable draw of cell's border
        /// </summary>
        bool drawBorder = true;
        /// <summary>
        /// Gets or set enable draw of cell's border
        /// </summary>
        public bool DrawBorder
        {
            get
            {
                return drawBorder;
            }
            set
            {
                if (drawBorder != value)
                {
                    drawBorder = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the cell's text is wrapped.
        /// </summary>
        public bool WrapText { get; set; }

        /// <summary>
        /// Gets or sets the width of the area around the object.
        /// </summary>
        RectangleM textPadding = new RectangleM(2.25M, 2.25M, 0M, 0M);
        /// <summary>
        /// Gets or sets the width of the area around the object.
        /// </summary>
        public RectangleM TextPadding
        {
            get
            {
                return textPadding;
            }
            set
            {
                if (textPadding != value)
                {
                    textPadding = value;
                }
            }
        }

        /// <summary>
        /// White at alpha 128 of 255, which is half transparent, so the object stays visible
        /// beneath the mask.
        /// </summary>
        Brush disableMaskColor = new SolidBrush(Color.FromArgb(128, Color.White));
        public Brush DisableMaskColor
        {
            get
            {
                return disableMaskColor;
            }
        }

        bool disposed = false;

        #endregion
    }
}
