using System;using System.Drawing;using System.Drawing.Imaging;using System.ComponentModel;using Janus.Windows.Common;using Janus.Windows.Common.Layouts;namespace Janus.Windows.TimeLine{
/// <summary>
/// Represents an image that replaces a background wallpaper in a control.
/// </summary>
public class TimeLineWatermarkImage : IJanusXmlLayoutsSupport, IJanusWatermarkImage
{
	#region IJanusXmlLayoutsSupport Members

	string IJanusXmlLayoutsSupport.Identifier
	{
		get { return null; }
	}

	bool IJanusXmlLayoutsSupport.IsCollection
	{
		get { return false; }
	}

	#endregion

	private TimeLine _parentControl;
	private Image _image;
	private Size _size;
	private ContentAlignment _imageAlign;
	private WashMode _washMode = WashMode.System;
	private int _alpha = 76;
	private Color _washColor = Color.Empty;
	private Color _maskColor = Color.Empty;
	private Bitmap _drawImage;


	internal TimeLine TimeLine
	{
		get { return this._parentControl; }
	}

	/// <summary>
	/// Each check compares a field against the value Reset assigns, so the two methods must change
	/// together.
	/// </summary>
	public bool ShouldSerialize()
	{
		if (_alpha != 76)
			return true;
		if (_image != null)
			return true;
		if (_imageAlign != ContentAlignment.BottomRight)
			return true;
		if (_maskColor != Color.Empty)
			return true;
		if (!_size.Equals(Size.Empty))
			return true;
		if (_washColor != Color.Empty)
			return true;
		if (_washMode != WashMode.System)
			return true;
		return false;
	}

	public void Reset()
	{
		this._alpha = 76;
		this._image = null;
		this._imageAlign = ContentAlignment.BottomRight;
		this._maskColor = Color.Empty;
		this._size = Size.Empty;
		this._washColor = Color.Empty;
		this._washMode = WashMode.System;
		this.UpdateWatermark();
	}

	/// <summary>
	/// Specifies the image to use as watermark
	/// </summary>
	[DefaultValue(null), Description("Represents the System.Drawing.Image object to use as watermark.")]
	public Image Image
	{
		get
		{
			return this._image;
		}
		set
		{
			if (_image != value)
			{
				_image = value;
				ChangeWashColor();
				UpdateWatermark();
			}
		}
	}

	/// <summary>
	/// Gets or sets a value indicating the size to be used when drawing the image.
	/// </summary>
	[Description("Indicates the size of the image. If empty, the size of the image will be used.")]
	public Size Size
	{
		get
		{
			return this._size;
		}
		// Size is applied only when drawing, so changing it does not rebuild the washed image.
		set
		{
			if (this._size != value)
			{
				this._size = value;
				this.UpdateWatermark();
			}
		}
	}

	public bool ShouldSerializeSize()
	{
		return !_size.Equals(Size.Empty);
	}

	public void ResetSize()
	{
		this.Size = Size.Empty;
	}

	/// <summary>
	/// Gets or sets a value indicating how the image is aligned on the control.
	/// </summary>
	[DefaultValue(ContentAlignment.BottomRight), Description("Indicates the alignment of the image on the control.")]
	public ContentAlignment ImageAlign
	{
		get
		{
			return this._imageAlign;
		}
		set
		{
			if (this._imageAlign != value)
			{
				this._imageAlign = value;
				this.UpdateWatermark();
			}
		}
	}

	/// <summary>
	/// Gets or sets a value indicating the wash mode used when painting the watermark.
	/// </summary>
	[DefaultValue(WashMode.System), Description("Determines which color to use to wash the image")]
	public WashMode WashMode
	{
		get { return this._washMode; }
		set
		{
			if (this._washMode != value)
			{
				this._washMode = value;
				this.ChangeWashColor();
				this.UpdateWatermark();
			}
		}
	}


	private void ForegroundColorChanged(object sender, EventArgs e)
	{
		ChangeWashColor();
	}

	#region Public and internal Properties

	/// <summary>
	/// Alpha determines the alpha transparency when drawing the watermark image.
	/// </summary>
	/// <remarks>
	/// The way you specify the transparency of the image is by means of two property settings: WashColor and Alpha. The Alpha value determines how transparent the image 
	/// is. An alpha of 0 means that the image is completely transparent. An alpha of 255 means that the image is completely opaque. An alpha of, say, 128 means that the 
	/// image is half transparent.
	/// </remarks>
	[DefaultValue(76), Description("Indicates the alpha component that is applied when drawing the image.")]
	public int Alpha
	{
		get { return _alpha; }
		set
		{
			// The range check comes before the equality check, so an out-of-range value always
			// throws.
			if (value < 0 || value > 255)
				throw new ArgumentOutOfRangeException();

			if (this._alpha != value)
			{
				this._alpha = value;
				this.UpdateWatermark();
			}
		}
	}

	/// <summary>
	/// Gets the color to apply to the bitmap when rendering it as watermark
	/// </summary>
	[Description("The color to apply to the image when WashMode is UseWashColor")]
	public Color WashColor
	{
		get { return _washColor; }
		set
		{
			if (_washColor != value)
			{
				_washColor = value;
				ChangeWashColor();
				UpdateWatermark();
			}
		}
	}

	public bool ShouldSerializeWashColor()
	{
		return !_washColor.Equals(Color.Empty);
	}

	public void ResetWashColor()
	{
		this.WashColor = Color.Empty;
	}

	[Description("The color to treat as transparent.")]
	public Color MaskColor
	{
		get { return this._maskColor; }
		set
		{
			if (_maskColor != value)
			{
				this._maskColor = value;
				this.ChangeWashColor();
				UpdateWatermark();
			}
		}
	}

	public bool ShouldSerializeMaskColor()
	{
		return !_maskColor.Equals(Color.Empty);
	}

	public void ResetMaskColor()
	{
		this.MaskColor = Color.Empty;
	}

	#endregion

	private void UpdateWatermark()
	{
		if (this.TimeLine != null)
		{
			// Passing true repaints child controls as well. With no parent control this does
			// nothing.
			this.TimeLine.Invalidate(true);
		}
	}

	#region Drawing methods

	internal void Draw(Graphics g, Rectangle rect)
	{
		if (_image == null || _alpha == 0)
			return;

		// An empty Size means the image's own size is used. A zero width or height draws nothing.
		Size tSize = _size;
		if (tSize == Size.Empty)
			tSize = _image.Size;
		if (tSize.Width == 0 || tSize.Height == 0)
			return;

		Image tImage = _image;
		// The masked and washed copy is used when one has been built.
		if (_drawImage != null)
			tImage = _drawImage;

		ImageAttributes attr = new ImageAttributes();

		// Only the alpha channel is scaled. For example, the default 76 gives 76 / 255, about
		// 0.30, so the image is drawn at about 30% opacity.
		float alpha = (float)_alpha / 255f;
		float[][] ptsArray =
						{
							new float[] {1, 0, 0, 0, 0},
							new float[] {0, 1, 0, 0, 0},
							new float[] {0, 0, 1, 0, 0},
							new float[] {0, 0, 0, alpha, 0},
							new float[] {0, 0, 0, 0, 1}
						};
		ColorMatrix clrMatrix = new ColorMatrix(ptsArray);
		attr.SetColorMatrix(clrMatrix, ColorMatrixFlag.Default);

		Rectangle tRect = this.GetImageRectangle(rect, tSize.Width, tSize.Height);

		// The whole source image is stretched into tRect.
		g.DrawImage(tImage, tRect, 0, 0, tImage.Width, tImage.Height, GraphicsUnit.Pixel, attr);

		// Dispose of the ImageAttributes object.
		attr.Dispose();
		attr = null;
	}

	private Rectangle GetImageRectangle(Rectangle rect, int imageWidth, int imageHeight)
	{
		// Vertical position
		switch (_imageAlign)
		{
			case ContentAlignment.MiddleLeft:
			case ContentAlignment.MiddleCenter:
			case ContentAlignment.MiddleRight:
			{
				// Top alignments leave rect.Y unchanged, and left alignments leave rect.X
				// unchanged.
				rect.Y = rect.Top + (rect.Height - imageHeight) / 2;
				break;
			}
			case ContentAlignment.BottomLeft:
			case ContentAlignment.BottomCenter:
			case ContentAlignment.BottomRight:
			{
				// Bottom and right alignments keep a 2-pixel margin. For example, with rect (0, 0,
				// 100, 80) and a 20x10 image at BottomRight, X = 78 and Y = 68.
				rect.Y = rect.Bottom - imageHeight - 2;
				break;
			}
		}

		// Horizontal position
		switch (_imageAlign)
		{
			case ContentAlignment.TopCenter:
			case ContentAlignment.MiddleCenter:
			case ContentAlignment.BottomCenter:
			{
				rect.X = rect.X + (rect.Width - imageWidth) / 2;
				break;
			}
			case ContentAlignment.TopRight:
			case ContentAlignment.MiddleRight:
			case ContentAlignment.BottomRight:
			{
				rect.X = rect.Right - imageWidth - 2;
				break;
			}
		}

		rect.Width = imageWidth;
		rect.Height = imageHeight;

		return rect;
	}

	#endregion

	#region Private methods (helpers)

	private void ChangeWashColor()
	{
		// The previous cached copy is disposed before a new one is built. When none of the
		// conditions below hold, no copy is kept and the original image is drawn.
		if (_drawImage != null)
		{
			_drawImage.Dispose();
			_drawImage = null;
		}

		if (_image != null)
		{
			if (_maskColor != Color.Empty || _washMode == WashMode.System || _washColor != Color.Empty)
			{
				_drawImage = new Bitmap(_image);

				if (_maskColor != Color.Empty)
				{
					_drawImage.MakeTransparent(_maskColor);
				}

				Color washColor = _washColor;

				if (_washMode == WashMode.System)
				{
					// In System mode the wash color comes from the visual style when themed parts
					// are enabled and a theme is active. Otherwise it is ControlDark.
					if (_parentControl.ThemedAreas != TimeLineThemedParts.None && ThemeHelper.IsThemeActive())
					{
						VisualStyleManager visualStyleManager = new VisualStyleManager(null, null, SystemColors.ControlText);
						washColor = visualStyleManager.MonthSelectorPastMonthTextColor;
						visualStyleManager.Dispose();
						visualStyleManager = null;
					}
					else
					{
						washColor = SystemColors.ControlDark;
					}
				}
				if (washColor != Color.Empty)
				{

					// An intensity of 127 is the gray level that maps exactly to the wash color.
					this.ReplaceColor(_drawImage, washColor, 127);
				}
			}
		}
	}

	private void ReplaceColor(Bitmap watermarkBitmap, Color replaceColor, int intensity)
	{
		Graphics tGr = Graphics.FromImage(watermarkBitmap);
		int tHeight = watermarkBitmap.Height;
		int tWidth = watermarkBitmap.Width;
		for (int y = 0; y < tHeight; y++)
		{
			for (int x = 0; x < tWidth; x++)
			{
				// Get Color
				Color tC = watermarkBitmap.GetPixel(x, y);
				// Fully transparent pixels, including those cleared by MakeTransparent, are left
				// unchanged.
				if (tC.A != 0)
				{
					// Grayscale
					int gray = (int)Math.Pow(tC.R * tC.G * tC.B, 1 / 3.0);
					Color resColor = tC;
					// If the image is whitish
					if (gray > intensity)
					{
						// 0 or 0..1
						float alphaWash = (float)(gray - intensity) / ((float)(255 - intensity));
						// For example, gray 191 gives (191 - 127) / 128 = 0.5, a halfway mix of
						// white and the wash color. Gray 255 gives pure white.
						resColor = GetMixedColor(tC.A, Color.White, replaceColor, alphaWash);
					}
					else
					{
						// For example, gray 0 gives pure black, and gray 127 gives pure wash
						// color.
						float alphaWash = ((float)gray) / ((float)intensity);
						// If the image is blackish
						resColor = GetMixedColor(tC.A, replaceColor, Color.Black, alphaWash);
					}
					watermarkBitmap.SetPixel(x, y, resColor);
				}
			}
		}
		tGr.Dispose();
	}

	private Color GetMixedColor(int alpha, Color color1, Color color2, float alpha1)
	{
		// New color is the mix of the first color plus the second color times the inverse alpha
		// (so that the total % is 100%, otherwise the color could be UnCorrectly renderized)
		int mixedR = (int)((float)color1.R * alpha1 + (float)color2.R * (1f - alpha1));
		int mixedG = (int)((float)color1.G * alpha1 + (float)color2.G * (1f - alpha1));
		int mixedB = (int)((float)color1.B * alpha1 + (float)color2.B * (1f - alpha1));
		return Color.FromArgb(alpha, mixedR, mixedG, mixedB);
	}

	#endregion
}}
