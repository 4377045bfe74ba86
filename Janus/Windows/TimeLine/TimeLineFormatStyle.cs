/*
 * Holds the appearance settings used to paint TimeLine items: back and gradient colors, gradient
 * direction, alpha modes, background image, font flags, blend amounts and scale. Most settings
 * keep an "unset" value (Color.Empty, TriState.Empty, AlphaMode.Empty, -1 or null), and several
 * getters and the Real* properties replace it with defaults from SetStyleVisual or from the owning
 * TimeLine. Merge layers another style over this one, taking only the fields that style actually
 * sets. GetBackgroundBrush, GetForegroundBrush and GetFormattableFont build GDI+ objects and keep
 * them in fields, which Dispose releases. Public setters call OnFormatChanged, which repaints the
 * owning TimeLine when change events are enabled.
 */
namespace Janus.Windows.TimeLine
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;
	
	using Janus.Windows.Common;
	using Janus.Windows.Common.Layouts;


	#region FormatStyle

	/// <summary>
	/// A class to define the appearance of a <see cref="TimeLine"/> item.
	/// </summary>
	/// <remarks>
	/// Use <i>FormatStyle</i> objects to draw the items within an TimeLine control.
	/// TimeLine uses from a style to a more precisely tuned style to draw items.
	/// </remarks>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class TimeLineFormatStyle : IJanusXmlLayoutsSupport, IJanusFormatStyle
	{
		#region Variables.

		/// <summary>
		/// Link back to the owner. The TimeLine property resolves it through _owner.a(), and
		/// IsPredefinedEmpty checks whether it is a TimeLine. While it is null, owner-based
		/// defaults fall back to fixed values and OnFormatChanged repaints nothing.
		/// </summary>
		internal Januso _owner;
		private Color _backColor;
		private Color _backColorGradient;
		private BackgroundGradientMode _backgroundGradientMode;
		private Image _backgroundImage;
		private BackgroundImageDrawMode _backgroundImageDrawMode;
        private Color _foreColor;
        private Font _font;
        /// <summary>
        /// These four flags use TriState.Empty to mean "keep whatever the base font has", while
        /// False or True force the style off or on in ApplyFontProperties.
        /// </summary>
        internal TriState _fontBold;
        private TriState _fontItalic;
        private TriState _fontUnderline;
        private TriState _fontStrikeout;
		/// <summary>
		/// Brushes cached by GetBackgroundBrush and GetForegroundBrush. They stay owned by this
		/// object and are released in Dispose.
		/// </summary>
		private Brush _backgroundBrush;
		private Brush _foreBrush;
		/// <summary>
		/// -1 means no explicit alpha. Otherwise the Alpha setter limits it to 0..255, and the
		/// brush builders treat -1 as 255.
		/// </summary>
		private int _alpha;
		/// <summary>
		/// 1.0 means unscaled. Scale limits it to 0..2, and it multiplies font sizes in ScaleFont
		/// and ApplyFontProperties.
		/// </summary>
		private float _scale;
		/// <summary>
		/// OnFormatChanged repaints only while this is true.
		/// </summary>
		private bool _raiseChangedEvents;
		/// <summary>
		/// Picks the default fore color in DefaultForeColor and the default back colors in
		/// SetStyleVisual. Merge, Clone and IsPredefinedEmpty treat Janusac.a as a plain style with
		/// no predefined defaults.
		/// </summary>
		private Janusac _predefinedStyle;
		private AlphaMode _alphaMode;
		private AlphaMode _foreColorAlphaMode;
		/// <summary>
		/// -1 means unset. RealBlend and RealBlendGradient then substitute the owner's
		/// DefaultBlend, or 0 when there is no owner.
		/// </summary>
		private float _blend;
		private float _blendGradient;
		/// <summary>
		/// Fallback values filled by SetStyleVisual. The BackgroundGradientMode, BackColor and
		/// BackColorGradient getters return them whenever the matching explicit field is Empty.
		/// </summary>
		private BackgroundGradientMode _defaultBackGradientMode;
		private Color _defaultBackColor;
		private Color _defaultBackColorGradient;
		#endregion

		internal string UniqueIdentifier;
		/// <summary>
		/// Records the visual style last passed to SetStyleVisual. That method branches on it to
		/// choose between gradient and flat defaults.
		/// </summary>
		internal VisualStyle visualStyleToUse;

		#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeLineFormatStyle"/> class.
        /// </summary>
		public TimeLineFormatStyle() : this(Janusac.a)
		{
		
		}

		#endregion

		#region Public Properties

        /// <summary>
        /// Gets or sets the background image.
        /// </summary>
        /// <value>An value of type <see cref="Image">Image</see></value>
        /// <remarks>
        /// Setting the <see cref="BackgroundImage"/> property affects the rendering 
        /// of the item operation.
        /// </remarks>
        /// <seealso cref="BackColorAlphaMode"/>
        /// <seealso cref="BackgroundGradientMode"/>
        /// <seealso cref="BackgroundImageDrawMode "/>
        [DefaultValue(null)]
        public Image BackgroundImage
        {
            get
            {
                return _backgroundImage;
            }
            set
            {
                // Unlike the other setters, this one notifies even when the same image is assigned
                // again.
                _backgroundImage = value;
                OnFormatChanged();
            }
        }

        /// <summary>
        /// Gets or sets the alpha transparency level of the blend color.
        /// </summary>
        /// <remarks>
        /// You should set <see cref="Alpha"/> property value to a value from 0 (totally transparent) to 255 (fully opaque) in
        /// order to obtain a blended color to be effectively used.
        /// </remarks>
        /// <seealso cref="BackColorAlphaMode"/>
        /// <seealso cref="BackgroundGradientMode"/>
        /// <seealso cref="BackgroundImageDrawMode "/>
        /// <seealso cref="ForeColorAlphaMode"/>
        [DefaultValue(-1)]
        public int Alpha
        {
            get
            {
                return _alpha;
            }
            set
            {
                // The range includes -1 so the unset value can be restored. For example, 255 and
                // -1 are accepted, while 256 and -2 throw.
                if ((value < -1) || (value > 255))
                    throw new ArgumentOutOfRangeException();

                // Skipping equal values avoids a needless repaint of the owner.
                if (value != _alpha)
                {
                    _alpha = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="BackColor"/> alpha mode.
        /// </summary>
        /// <value>An value of type <see cref="AlphaMode">AlphaMode</see></value>
        /// <seealso cref="BackColor"/>
        [DefaultValue(AlphaMode.Empty)]
        public AlphaMode BackColorAlphaMode
        {
            // Empty here makes GetBackgroundBrush and GetForegroundBrush treat the mode as Opaque.
            get { return _alphaMode; }
            set
            {
                if (value != _alphaMode)
                {
                    _alphaMode = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ForeColor"/> alpha mode.
        /// </summary>
        /// <value>An value of type <see cref="AlphaMode">AlphaMode</see></value>
        [DefaultValue(AlphaMode.Empty)]
        public AlphaMode ForeColorAlphaMode
        {
            get
            {
                return _foreColorAlphaMode;
            }
            set
            {
                if (value != _foreColorAlphaMode)
                {
                    _foreColorAlphaMode = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="BackgroundImage"/> draw mode.
        /// </summary>
        /// <value>An value of type <see cref="BackgroundImageDrawMode">BackgroundImageDrawMode</see></value>
        [DefaultValue(BackgroundImageDrawMode.Empty)]
        public BackgroundImageDrawMode BackgroundImageDrawMode
        {
            get { return _backgroundImageDrawMode; }
            set
            {
                if (value != _backgroundImageDrawMode)
                {
                    _backgroundImageDrawMode = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="TimeLine"/> instance into which this <see cref="TimeLineFormatStyle"/> object is used.
        /// </summary>
        [Browsable(false)]
        internal TimeLine TimeLine
        {
            get
            {
                // A detached style has no TimeLine. Every caller of this property checks for null
                // before reading owner defaults.
                if (_owner == null)
                    return null;

                return _owner.a();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets the format style.
        /// </summary>
        public void Reset()
        {
            // Fields are written directly, so no change notification fires per field. The final
            // SetStyleVisual call recomputes the defaults for the unchanged _predefinedStyle and
            // raises a single OnFormatChanged.
            _backColor = Color.Empty;
            _font = null;
            _fontBold = TriState.Empty;
            _fontItalic = TriState.Empty;
            _fontStrikeout = TriState.Empty;
            _fontUnderline = TriState.Empty;
            // The reset fore color depends on _predefinedStyle. For Janusac.g it becomes
            // SystemColors.ControlText, not Empty.
            _foreColor = DefaultForeColor;
            _scale = 1.0f;
            _blend = -1;
            _blendGradient = -1;
            _backColorGradient = Color.Empty;
            _backgroundGradientMode = BackgroundGradientMode.Empty;
            _alphaMode = AlphaMode.Empty;
            _alpha = -1;
            _foreColorAlphaMode = AlphaMode.Empty;
            _backgroundImage = null;
            _backgroundImageDrawMode = BackgroundImageDrawMode.Empty;
            // Initialize.
            SetStyleVisual(VisualStyle.Default);
        }

        /// <summary>
        /// Indicates whether this instance is different from the default value. 
        /// </summary>
        /// <returns>true if this instance is different from the default value, false otherwise.</returns>
        public bool ShouldSerialize()
        {
            // Returns true as soon as any field differs from its unset value. Unlike IsEmpty, this
            // also counts an explicit _font and a _scale other than 1.
            if (_backColor != Color.Empty)
                return true;

            if (_font != null)
                return true;

            if (_fontBold != TriState.Empty)
                return true;

            if (_fontItalic != TriState.Empty)
                return true;

            if (_fontStrikeout != TriState.Empty)
                return true;

            if (_fontUnderline != TriState.Empty)
                return true;

            if (_foreColor != DefaultForeColor)
                return true;

            if (_scale != 1.0f)
                return true;

            if (_blend != -1f)
                return true;

            if (_blendGradient != -1)
                return true;

            if (_backColorGradient != Color.Empty)
                return true;

            if (_backgroundGradientMode != BackgroundGradientMode.Empty)
                return true;

            if (_alphaMode != AlphaMode.Empty)
                return true;

            if (_alpha != -1)
                return true;

            if (_foreColorAlphaMode != AlphaMode.Empty)
                return true;

            if (_backgroundImage != null)
                return true;

            if (_backgroundImageDrawMode != BackgroundImageDrawMode.Empty)
                return true;

            return false;
        }

        internal bool IsPredefinedEmpty
        {
            get
            {
                // A style with a predefined value other than Janusac.a, when its owner is a
                // TimeLine, always counts as non-empty, because it still carries defaults from
                // SetStyleVisual. Every other case defers to IsEmpty.
                if ((_predefinedStyle != Janusac.a) && (_owner is TimeLine))
                    return false;

                return IsEmpty;
            }
        }

        internal bool IsFontEmpty
        {
            get
            {
                // Only the four TriState flags are checked; an explicit _font does not make this
                // false.
                if (_fontBold != TriState.Empty)
                    return false;

                if (_fontItalic != TriState.Empty)
                    return false;

                if (_fontUnderline != TriState.Empty)
                    return false;

                if (_fontStrikeout != TriState.Empty)
                    return false;

                return true;
            }
        }

        internal bool IsEmpty
        {
            get
            {
                // Checks the same fields as ShouldSerialize except _font and _scale, so a style
                // that only carries a font or a scale still counts as empty here.
                if (_backColor != Color.Empty)
                    return false;

                if (_fontBold != TriState.Empty)
                    return false;

                if (_fontItalic != TriState.Empty)
                    return false;

                if (_fontStrikeout != TriState.Empty)
                    return false;

                if (_fontUnderline != TriState.Empty)
                    return false;

                if (_foreColor != DefaultForeColor)
                    return false;

                if (_blend != -1f)
                    return false;

                if (_blendGradient != -1f)
                    return false;

                if (_backColorGradient != Color.Empty)
                    return false;

                if (_backgroundGradientMode != BackgroundGradientMode.Empty)
                    return false;

                if (_backgroundImage != null)
                    return false;

                if (_backgroundImageDrawMode != BackgroundImageDrawMode.Empty)
                    return false;

                if (_foreColorAlphaMode != AlphaMode.Empty)
                    return false;

                if (_alphaMode != AlphaMode.Empty)
                    return false;

                if (_alpha != -1)
                    return false;

                return true;
            }
        }

        internal TimeLineFormatStyle Clone()
        {
            // The parameterless constructor starts the copy from Janusac.a. The copy takes the
            // back colors, font settings, fore color, scale, blends and gradient mode; other
            // fields keep the constructor's values.
            TimeLineFormatStyle fs = new TimeLineFormatStyle();
            fs._predefinedStyle = Janusac.a;
            // Reading through the getter copies the resolved color. An unset BackColor therefore
            // arrives in the copy as the explicit default from SetStyleVisual.
            fs._backColor = BackColor;
            // When a font exists, its clone is copied and the tri-state flags are cleared.
            // Otherwise the flags are carried over so they can still be applied to a base font
            // later.
            if (_font != null)
            {
                fs._font = (Font)_font.Clone();
                fs._fontBold = TriState.Empty;
                fs._fontItalic = TriState.Empty;
                fs._fontStrikeout = TriState.Empty;
                fs._fontUnderline = TriState.Empty;
            }
            else
            {
                fs._fontBold = _fontBold;
                fs._fontItalic = _fontItalic;
                fs._fontStrikeout = _fontStrikeout;
                fs._fontUnderline = _fontUnderline;
            }
            fs._foreColor = _foreColor;
            fs._scale = _scale;
            fs._blend = _blend;
            fs._blendGradient = _blendGradient;
            fs._backColorGradient = BackColorGradient;
            fs._backgroundGradientMode = BackgroundGradientMode;
            return fs;
        }

        internal static TimeLineFormatStyle Clone(TimeLineFormatStyle formatStyle)
        {
            // Starts from the constructor that copies a style with alpha -1 and both alpha modes
            // Empty.
            TimeLineFormatStyle fs = new TimeLineFormatStyle(formatStyle, -1, AlphaMode.Empty, AlphaMode.Empty);
            // Stores the resolved blends, so an unset -1 in the source becomes the owner's
            // DefaultBlend, or 0, in the copy.
            fs._blend = formatStyle.RealBlend;
            fs._blendGradient = formatStyle.RealBlendGradient;
            return fs;
        }

		internal float Scale
		{
			get { return _scale; }
			set 
			{
                // Both ends are inclusive. For example, 2.0 is accepted and 2.1 throws.
                if ((value < 0f) || (value > 2f))
                    throw new ArgumentOutOfRangeException();

                // The previous scale is needed because ScaleFont rescales the existing font
                // relative to it, not from its original size.
                float oldScale = _scale;
                _scale = value;
                if (_font != null)
                    ScaleFont(_font, oldScale);
			}
		}

        internal TimeLineFormatStyle Merge(TimeLineFormatStyle mergeFormatStyle)
        {
            // A null style, or an empty plain style, adds nothing. In that case this same instance
            // is returned rather than a copy, so callers may receive the original object.
            if ((mergeFormatStyle == null) || ((mergeFormatStyle._predefinedStyle == Janusac.a) && mergeFormatStyle.IsEmpty))
                return this;

            // The result is a new style based on this one. Each following check overrides a field
            // only when mergeFormatStyle has it set, so unset fields never erase values.
            TimeLineFormatStyle fs = new TimeLineFormatStyle(this, -1, AlphaMode.Empty, AlphaMode.Empty);
            // Scale 1.0 counts as unset here, so a merge cannot return a scaled base style to 1.0.
            if (mergeFormatStyle._scale != 1.0f)
                fs._scale = mergeFormatStyle._scale;

            if (!mergeFormatStyle.BackColor.IsEmpty)
                fs._backColor = mergeFormatStyle.BackColor;

            if (!mergeFormatStyle.ForeColor.IsEmpty)
                fs._foreColor = mergeFormatStyle._foreColor;

            if (mergeFormatStyle._blend != -1f)
                fs._blend = mergeFormatStyle._blend;

            if (mergeFormatStyle._blendGradient != -1f)
                fs._blendGradient = mergeFormatStyle._blendGradient;

            if (mergeFormatStyle.BackColorGradient != Color.Empty)
                fs._backColorGradient = mergeFormatStyle.BackColorGradient;

            if (mergeFormatStyle.BackgroundGradientMode != BackgroundGradientMode.Empty)
                fs._backgroundGradientMode = mergeFormatStyle.BackgroundGradientMode;

            if (mergeFormatStyle._alpha != -1)
                fs._alpha = mergeFormatStyle._alpha;

            if (mergeFormatStyle._alphaMode != AlphaMode.Empty)
                fs._alphaMode = mergeFormatStyle._alphaMode;

            if (mergeFormatStyle._foreColorAlphaMode != AlphaMode.Empty)
                fs._foreColorAlphaMode = mergeFormatStyle._foreColorAlphaMode;

            if (mergeFormatStyle._backgroundImage != null)
                fs._backgroundImage = mergeFormatStyle._backgroundImage;

            if (mergeFormatStyle._backgroundImageDrawMode != BackgroundImageDrawMode.Empty)
                fs._backgroundImageDrawMode = mergeFormatStyle._backgroundImageDrawMode;

            // An explicit font in the merged style replaces the base font whole, and in that case
            // its tri-state flags are not looked at.
            if (mergeFormatStyle._font != null)
                fs._font = mergeFormatStyle._font;
            else
            {
                if (mergeFormatStyle._fontBold != TriState.Empty)
                    fs._fontBold = mergeFormatStyle._fontBold;
                if (mergeFormatStyle._fontItalic != TriState.Empty)
                    fs._fontItalic = mergeFormatStyle._fontItalic;
                if (mergeFormatStyle._fontStrikeout != TriState.Empty)
                    fs._fontStrikeout = mergeFormatStyle._fontStrikeout;
                if (mergeFormatStyle._fontUnderline != TriState.Empty)
                    fs._fontUnderline = mergeFormatStyle._fontUnderline;

                // When the base copy already has a concrete font, the merged flags are applied to
                // it at once by building a new Font.
                if (fs._font != null)
                    fs.ApplyFontProperties();
            }

            return fs;
        }

        /// <summary>
        /// The background color of this TimeLineFormatStyle.
        /// </summary>
        [DescriptionAttribute("The background color of this TimeLineFormatStyle.")]
        public Color BackColor
		{
			get
			{
                // An unset color falls back to the default from SetStyleVisual, so callers see the
                // predefined color without it being stored.
                if (_backColor.IsEmpty)
                    return _defaultBackColor;

                return _backColor;
			}
			set 
			{
                if (value != _backColor)
                {
                    _backColor = value;
                    OnFormatChanged();
                }
			}
		}

        /// <summary>
        /// Specifies the background color used in a linear gradient pathern.
        /// </summary>
        [DescriptionAttribute("Specifies the background color used in a linear gradient pathern.")]
        public Color BackColorGradient
        {
            get
            {
                if (_backColorGradient.IsEmpty)
                    return _defaultBackColorGradient;

                return _backColorGradient;
            }
            set
            {
                if (value != _backColorGradient)
                {
                    _backColorGradient = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Resets the BackColorGradient property to its default value and appearance.
        /// </summary>
        public void ResetBackColorGradient()
        {
            // Assigning Empty clears the explicit value, so the getter returns the SetStyleVisual
            // default again.
            BackColorGradient = Color.Empty;
        }

        /// <summary>
        /// Indicates whether the BackColorGradient property of this item should be persisted.
        /// </summary>
        /// <returns>true if the BackColorGradient property of this item should be persisted, false otherwise.</returns>
        public bool ShouldSerializeBackColorGradient()
        {
            // The raw field is tested rather than the getter, so a default from SetStyleVisual is
            // never reported as needing to be persisted.
            return !_backColorGradient.IsEmpty;
        }

        /// <summary>
        /// Specifies if a linear gradient will be applied and its direction.
        /// </summary>
        [DescriptionAttribute("Specifies if a linear gradient will be applied and its direction.")]
        public BackgroundGradientMode BackgroundGradientMode
        {
            get
            {
                // Empty defers to the visual-style default. For example, under Office2003 with
                // Janusac.c the getter returns Vertical.
                if (_backgroundGradientMode == BackgroundGradientMode.Empty)
                    return _defaultBackGradientMode;

                return _backgroundGradientMode;
            }
            set
            {
                if (_backgroundGradientMode != value)
                {
                    _backgroundGradientMode = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Resets the BackgroundGradientMode property to its default value and appearance.
        /// </summary>
        public void ResetBackgroundGradientMode()
        {
            BackgroundGradientMode = BackgroundGradientMode.Empty;
        }

        /// <summary>
        /// Resets the BackColor property to its default value and appearance.
        /// </summary>
        public void ResetBackColor()
        {
            BackColor = Color.Empty;
        }

        /// <summary>
        /// Indicates whether the BackColor property of this item should be persisted.
        /// </summary>
        /// <returns>true if the BackColor property of this item should be persisted, false otherwise.</returns>
        public bool ShouldSerializeBackColor()
        {
            return !_backColor.IsEmpty;
        }

        /// <summary>
        /// Specifies the foreground color of the TimeLineFormatStyle.
        /// </summary>
        [DescriptionAttribute("Specifies the foreground color of the TimeLineFormatStyle.")]
        public Color ForeColor
        {
            get
            {
                // Unlike BackColor, there is no fallback here. An unset fore color is returned as
                // Color.Empty until GetForegroundBrush fills it in.
                return _foreColor;
            }
            set
            {
                if (value != _foreColor)
                {
                    _foreColor = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Resets the ForeColor property to its default value and appearance.
        /// </summary>
        public void ResetForeColor()
        {
            ForeColor = DefaultForeColor;
        }

        /// <summary>
        /// Indicates whether the ForeColor property of this item should be persisted.
        /// </summary>
        /// <returns>true if the ForeColor property of this item should be persisted, false otherwise.</returns>
        public bool ShouldSerializeForeColor()
        {
            // The comparison is against the style-dependent default, not Color.Empty. For
            // Janusac.h, SystemColors.GrayText is therefore not persisted.
            return !_foreColor.Equals(DefaultForeColor);
        }

        /// <summary>
        /// Gets or sets the font used to display text in the control.
        /// </summary>
        /// <value>
        /// The default is the Control <see cref="Control.Font"/> property value.
        /// </value>
        [DefaultValue((string)null)]
        internal Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                // Only a different Font instance counts as a change, so an equal but separate font
                // still triggers a repaint.
                if (!ReferenceEquals(value, _font))
                {
                    _font = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Applies the scaleFactor to the font, which is scaled by oldScale.
        /// </summary>
        private void ScaleFont(Font font, float oldScale)
        {
            // At an unchanged scale the font is kept as is. Otherwise a resized copy replaces
            // _font and the old instance is disposed, so earlier references to it must not be used
            // afterwards.
            if (Scale == oldScale)
                _font = font;
            else
            {
                // The size is scaled relative to the old scale. For example, a 10-unit font going
                // from scale 1.0 to 1.5 becomes 10 * 1.5 / 1.0 = 15, keeping family, style and
                // unit.
                _font = new Font(font.FontFamily, font.Size * Scale / oldScale, font.Style, font.Unit);
                font.Dispose();
            }
        }

        internal Font GetFormattableFont(Font font)
        {
            // Once a font has been built it is returned on every later call, whatever base font is
            // passed in.
            if (_font != null)
                return _font;

            if ((_fontBold == TriState.Empty) &&
                (_fontItalic == TriState.Empty) &&
                (_fontStrikeout == TriState.Empty) &&
                (_fontUnderline == TriState.Empty))
            {
                // With no flags set and no scaling, the caller's own font is returned without
                // copying or caching it.
                if (_scale == 1)
                    return font;

                // Scaling alone still requires a private clone, so that ApplyFontProperties can
                // resize it without touching the caller's font.
                _font = (Font)font.Clone();
                ApplyFontProperties();
                return _font;
            }

            // The clone is cached in _font. The caller's font is never disposed by this object;
            // only the clone is.
            _font = (Font)font.Clone();
            ApplyFontProperties();
            return _font;
        }

        internal void ApplyFontProperties()
        {
            if (_font != null)
            {
                // Name and size are read before disposal because the new Font is rebuilt from
                // them.
                string fontName = _font.Name;
                float fontSize = _font.SizeInPoints;
                bool bold;
                // Each flag follows the same rule: Empty keeps the current font's setting, False
                // clears it, and True sets it.
                if (_fontBold == TriState.Empty)
                    bold = _font.Bold;
                else if (_fontBold == TriState.False)
                    bold = false;
                else
                    bold = true;

                bool italic;
                if (_fontItalic == TriState.Empty)
                    italic = _font.Italic;
                else if (_fontItalic == TriState.False)
                    italic = false;
                else
                    italic = true;

                bool strikeout;
                if (_fontStrikeout == TriState.Empty)
                    strikeout = _font.Strikeout;
                else if (_fontStrikeout == TriState.False)
                    strikeout = false;
                else
                    strikeout = true;

                bool underline;
                if (_fontUnderline == TriState.Empty)
                    underline = _font.Underline;
                else if (_fontUnderline == TriState.False)
                    underline = false;
                else
                    underline = true;

                FontStyle fs = FontStyle.Regular;
                if (bold)
                    fs |= FontStyle.Bold;
                if (italic)
                    fs |= FontStyle.Italic;
                if (strikeout)
                    fs |= FontStyle.Strikeout;
                if (underline)
                    fs |= FontStyle.Underline;

                // Scaling multiplies the size in points. For example, a 10 pt font with FontBold
                // True and scale 1.5 becomes 15 pt Bold.
                if (_scale != 1.0f)
                    fontSize *= _scale;

                // The old font is released before being replaced, so any reference obtained
                // earlier from GetFormattableFont becomes unusable.
                _font.Dispose();
                _font = null;

                // This Font constructor measures the size in points, which matches the
                // SizeInPoints value read above.
                _font = new Font(fontName, fontSize, fs);
            }
        }

        /// <summary>
        /// Indicates whether the Font object used is bold.
        /// </summary>
        [DescriptionAttribute("Indicates whether the Font object used is bold.")]
        [DefaultValue(TriState.Empty)]
        public TriState FontBold
        {
            get
            {
                return _fontBold;
            }
            set
            {
                if (value != _fontBold)
                {
                    _fontBold = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Indicates whether the Font object used is italic.
        /// </summary>
        [DescriptionAttribute("Indicates whether the Font object used is italic.")]
        [DefaultValue(TriState.Empty)]
        public TriState FontItalic
        {
            get
            {
                return _fontItalic;
            }
            set
            {
                if (value != _fontItalic)
                {
                    _fontItalic = value;
                    OnFormatChanged();
                }
            }
        }

        private Brush GetBackgroundBrush(Color color1, Color color2, Rectangle bounds, BackgroundGradientMode backgroundGradientMode, int alpha, AlphaMode alphaMode)
        {
            // An unset mode behaves as Opaque, which keeps each color's own alpha.
            if (alphaMode == AlphaMode.Empty)
                alphaMode = AlphaMode.Opaque;

            AlphaMode use = alphaMode;
            // Transparent means nothing is painted, so null is returned. UseAlpha overrides the
            // alpha of both colors; for example, alpha 128 turns both gradient stops half
            // transparent.
            switch (use)
            {
                case AlphaMode.Transparent:
                    return null;

                case AlphaMode.UseAlpha:
                    if (alpha == -1)
                        alpha = 255;

                    color1 = Color.FromArgb(alpha, color1);
                    color2 = Color.FromArgb(alpha, color2);
                    break;
            }

            BackgroundGradientMode use1 = backgroundGradientMode;
            // GDI+ gradient angles are measured clockwise from the x axis. 0 runs left to right,
            // 90 top to bottom, 45 along the main diagonal and 225 along it in reverse.
            switch (use1)
            {
                case BackgroundGradientMode.Horizontal:
                    return new LinearGradientBrush(bounds, color1, color2, 0f);

                case BackgroundGradientMode.Vertical:
                    return new LinearGradientBrush(bounds, color1, color2, 90);

                case BackgroundGradientMode.Diagonal:
                    return new LinearGradientBrush(bounds, color1, color2, 45);

                case BackgroundGradientMode.DiagonalBackwards:
                    return new LinearGradientBrush(bounds, color1, color2, 225);

                // Solid, Empty and any other mode produce a flat brush of the first color, and the
                // second color is ignored.
                default:
                    return new SolidBrush(color1);
            }
        }

		private Brush GetForegroundBrush(Color color,int alpha, AlphaMode alphaMode)
		{
			// An unset color paints nothing, so the caller receives null rather than a brush.
			if (color == Color.Empty) 
				return null;

			if (alphaMode == AlphaMode.Empty)
				alphaMode = AlphaMode.Opaque;

			AlphaMode use = alphaMode;
			switch (use)
			{
				case AlphaMode.Transparent:
					return null;

				case AlphaMode.UseAlpha:
					// An unset alpha under UseAlpha means fully opaque, 255.
					if(alpha == -1)
						alpha = 255;
					return new SolidBrush(Color.FromArgb(alpha, color));
			}

			return new SolidBrush(color);
		}

        /// <summary>
        /// Specifies whether the Font object used is underlined.
        /// </summary>
        [DescriptionAttribute("Specifies whether the Font object used is underlined.")]
        [DefaultValue(TriState.Empty)]
        public TriState FontUnderline
        {
            get
            {
                return _fontUnderline;
            }
            set
            {
                if (value != _fontUnderline)
                {
                    _fontUnderline = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Specifies whether the Font object used has a horizontal line through the font.
        /// </summary>
        [DescriptionAttribute("Specifies whether the Font object used has a horizontal line through the font.")]
        [DefaultValue(TriState.Empty)]
        public TriState FontStrikeout
        {
            get
            {
                return _fontStrikeout;
            }
            set
            {
                if (value != _fontStrikeout)
                {
                    _fontStrikeout = value;
                    OnFormatChanged();
                }
            }
        }

		private void OnFormatChanged()
		{
			// Both conditions must hold. With events off, or with no owner, property changes only
			// update fields and nothing repaints.
			if (_raiseChangedEvents && TimeLine != null)
                TimeLine.Invalidate();
		}

		internal void Dispose()
		{
			// Each resource is set to null after disposal, so a second Dispose does nothing and
			// later calls rebuild brushes and fonts as needed.
			if (_backgroundBrush != null)
			{
				_backgroundBrush.Dispose();
				_backgroundBrush = null;
			}
			if (_foreBrush != null)
			{
				_foreBrush.Dispose();
				_foreBrush = null;
			}
			if (_font != null)
			{
				_font.Dispose();
				_font = null;
			}			
		}

		internal bool UseGradient
        {
			get
			{
                // Read through the getter, so a gradient mode that comes only from the
                // SetStyleVisual defaults also counts.
                return (BackgroundGradientMode != BackgroundGradientMode.Empty) && (BackgroundGradientMode != BackgroundGradientMode.Solid);
			}
		}

		internal Brush GetBackgroundBrush(Rectangle bounds)
		{
			// Flat brushes do not depend on bounds, so one is built once and reused. Gradient
			// brushes depend on bounds, so they are rebuilt on every call and the previous one is
			// disposed first.
			if (_backgroundBrush == null || UseGradient)
            {
				if (_backgroundBrush != null)
				{
					_backgroundBrush.Dispose();
					_backgroundBrush = null;
				}
				if (UseGradient)
				{
					// Extends the gradient rectangle by one pixel on the left. For example, bounds
					// (10, 0, 50, 20) become (9, 0, 51, 20).
					bounds.X -= 1;
					bounds.Width += 1;
					// LinearGradientBrush cannot be built on an empty rectangle. When width or
					// height is still zero, no brush is made and null is returned.
					if (bounds.Width > 0 && bounds.Height > 0)
					{
                        // Each gradient stop is first blended toward BlendColor by its own blend
                        // amount, then passed with the back-color alpha settings to the brush
                        // builder.
                        _backgroundBrush = GetBackgroundBrush(GetBlendedColor(BlendColor,BackColor,RealBlend), GetBlendedColor(BlendColor,BackColorGradient,RealBlendGradient), bounds, BackgroundGradientMode, _alpha, _alphaMode);
					}
				}
                else if ((RealBlend != 0) && (!BackColor.IsEmpty))
                    _backgroundBrush = GetForegroundBrush(GetBlendedColor(BlendColor, BackColor, RealBlend), _alpha, _alphaMode);
                else
                    _backgroundBrush = GetForegroundBrush(BackColor, _alpha, _alphaMode);
            }
			return _backgroundBrush;
		}

        private Color GetBlendedColor(Color color1, Color color2, float percentage)
        {
            // When either color is unset, the other is returned unblended, so an unset BlendColor
            // leaves BackColor unchanged.
            if (color1 == Color.Empty)
                return color2;

            if (color2 == Color.Empty)
                return color1;

            // This is a linear mix per channel, truncated to int, and the alpha of both colors is
            // dropped. For example, white blended at 0.25 over (0, 0, 128) gives (63, 63, 159).
            int a = (int) ((color1.R * percentage) + (color2.R * (1 - percentage)));
            int b = (int) ((color1.G * percentage) + (color2.G * (1 - percentage)));
            int c = (int) ((color1.B * percentage) + (color2.B * (1 - percentage)));
            return Color.FromArgb(a, b, c);
        }

		internal int RealAlpha
		{
			get
			{
				// An unset back-color alpha mode returns 255, so only an explicit mode on this
				// style changes the result.
				AlphaMode alphaMode = _alphaMode;
				if (alphaMode == AlphaMode.Empty)
				{
					if (TimeLine != null)
					{
						alphaMode = TimeLine.DefaultBackColorAlphaMode;
						if (alphaMode == AlphaMode.Empty)
							alphaMode = TimeLine.DefaultAlphaMode;
					}
					return 255;
				}
                AlphaMode use = alphaMode;
				switch (use)
				{
					// Transparent maps to 0. UseAlpha takes _alpha, falling back to the owner's
					// DefaultAlpha or to 255 when _alpha is -1. Opaque and any other mode give
					// 255.
					case AlphaMode.Transparent:
						return 0;

					case AlphaMode.UseAlpha:
						if (_alpha == -1)
						{
							if (TimeLine != null)
								return TimeLine.DefaultAlpha;
							return 255;
						}
						return _alpha;
                }
				return 255;
			}
		}

		internal Brush GetForegroundBrush(Color defaultColor)
		{
			// The default is written into the field itself, so after the first call the fore color
			// stays set and ShouldSerializeForeColor may report it.
			if (_foreColor == Color.Empty)
				_foreColor = defaultColor;

			// The brush is built on the first call and returned unchanged afterwards. Later calls
			// with other default colors get the same brush.
			if (_foreBrush == null)
				_foreBrush = GetForegroundBrush(_foreColor, _alpha, _foreColorAlphaMode);
			return _foreBrush;
		}

		internal Color GetForeColor(Color defaultColor)
		{
			Color color = _foreColor;
			if (color == Color.Empty)
				color = defaultColor;
			// Opacity comes from RealAlpha, which follows the back-color alpha mode, not
			// ForeColorAlphaMode.
			color = Color.FromArgb(RealAlpha, color);

			return color;
		}

        internal Janusac PredefinedStyle
        {
            get
            {
                return _predefinedStyle;
            }
        }

        private Color DefaultForeColor
        {
            get
            {
                // Janusac.b, Janusac.e, Janusac.i and any value not listed return Color.Empty.
                // Only Janusac.f, Janusac.g and Janusac.h return system colors.
                switch ( this._predefinedStyle)
                {
                    default:
                    case Janusac.b:
                        return Color.Empty;

                    case Janusac.f:
                        return SystemColors.HighlightText;

                    case Janusac.g:
                        return SystemColors.ControlText;

                    case Janusac.e:
                    case Janusac.i:
                        return Color.Empty;

                    case Janusac.h:
                        return SystemColors.GrayText;
                }
            }
        }

        /// <summary>
        /// Indicates the percentage of the BlendColor to blend with the BackColor.
        /// </summary>
        [DescriptionAttribute("Indicates the percentage of the BlendColor to blend with the BackColor.")]
        [DefaultValue(-1.0f)]
        public float Blend
        {
            get
            {
                return _blend;
            }
            set
            {
                // Values from 0 to 1 are accepted, plus -1 as the unset value. For example, -0.5
                // and 1.5 throw.
                if ((value < 0) || (value > 1))
                    if (value != -1)
                        throw new ArgumentOutOfRangeException();

                if (value != _blend)
                {
                    _blend = value;
                    OnFormatChanged();
                }
            }
        }

        /// <summary>
        /// Indicates the percentage of the BlendColor to blend with the BackColorGradient.
        /// </summary>
        [DescriptionAttribute("Indicates the percentage of the BlendColor to blend with the BackColorGradient.")]
        [DefaultValue(-1f)]
        public float BlendGradient
        {
            get
            {
                return _blendGradient;
            }
            set
            {
                if ((value < 0) || (value > 1))
                    if (value != -1)
                        throw new ArgumentOutOfRangeException();

                if (value != _blendGradient)
                {
                    _blendGradient = value;
                    OnFormatChanged();
                }
            }
        }

        internal float RealBlend
        {
            get
            {
                // An unset blend takes the owner's DefaultBlend. When there is no owner, it
                // becomes 0, which leaves BackColor unblended.
                if (_blend == -1)
                {
                    if (TimeLine != null)
                        return TimeLine.DefaultBlend;

                    return 0;
                }

                return _blend;
            }
        }

        internal float RealBlendGradient
        {
            get
            {
                if (_blendGradient == -1)
                {
                    // There is no separate gradient default; an unset gradient blend also uses the
                    // owner's DefaultBlend.
                    if (TimeLine != null)
                        return TimeLine.DefaultBlend;

                    return 0;
                }

                return _blendGradient;
            }
        }

        internal Color BlendColor
        {
            get
            {
                // A detached style blends toward SystemColors.Window.
                if (TimeLine != null)
                    return TimeLine.BlendColor;

                return SystemColors.Window;
            }
        }

		internal void SetStyleVisual(VisualStyle vistualStyle)
		{
			// The gradient defaults are cleared first, so any case below that does not set them
			// leaves back colors flat.
			_defaultBackColorGradient = Color.Empty;
			_defaultBackGradientMode = BackgroundGradientMode.Empty;
			visualStyleToUse = vistualStyle;
			// Only Office2003 gives Janusac.b, Janusac.c, Janusac.e and Janusac.k a two-color
			// gradient. Janusac.b runs Horizontal, and the other three run Vertical.
			if (visualStyleToUse == VisualStyle.Office2003)
			{
				switch (_predefinedStyle)
				{
					case Janusac.b:
						_defaultBackColor = Janusp.a(SystemColors.Control, SystemColors.Window, 0.27f);
						_defaultBackColorGradient = SystemColors.Control;
						_defaultBackGradientMode = BackgroundGradientMode.Horizontal;
						break;

					case Janusac.c:
					case Janusac.e:
					case Janusac.k:
						_defaultBackColor = Janusp.a(SystemColors.Control, SystemColors.Window, 0.27f);
						_defaultBackColorGradient = SystemColors.Control;
						_defaultBackGradientMode = BackgroundGradientMode.Vertical;
						break;

					case Janusac.j:
						_defaultBackColor = SystemColors.Window;
						break;

					// Janusac.f and Janusac.g get the same colors and Solid mode under both visual
					// style branches.
					case Janusac.f:
						_defaultBackColor = Janusp.a(SystemColors.Highlight, SystemColors.Window, 0.5f);
						_defaultBackGradientMode = BackgroundGradientMode.Solid;
						break;

					case Janusac.g:
						_defaultBackColor = SystemColors.Control;
						_defaultBackGradientMode = BackgroundGradientMode.Solid;
						break;

					case Janusac.d:
						_defaultBackColor = SystemColors.Window;
						break;

					case Janusac.l:
						_defaultBackColor = Color.Blue;
						break;

					default:
						_defaultBackColor = Color.Empty;
						break;
				}
			}
			else
			{
				// Without Office2003, Janusac.b, Janusac.c, Janusac.e and Janusac.k share a flat
				// SystemColors.Control.
				switch (_predefinedStyle)
				{
					case Janusac.j:
						_defaultBackColor = SystemColors.Window;
						break;

					case Janusac.b:
					case Janusac.c:
					case Janusac.e:
					case Janusac.k:
						_defaultBackColor = SystemColors.Control;
						break;

					case Janusac.f:
						_defaultBackColor = Janusp.a(SystemColors.Highlight, SystemColors.Window, 0.5f);
						_defaultBackGradientMode = BackgroundGradientMode.Solid;
						break;

					case Janusac.g:
						_defaultBackColor = SystemColors.Control;
						_defaultBackGradientMode = BackgroundGradientMode.Solid;
						break;

					case Janusac.d:
						_defaultBackColor = SystemColors.Window;
						break;

					case Janusac.l:
						_defaultBackColor = Color.Blue;
						break;

					default:
						_defaultBackColor = Color.Empty;
						break;
				}
			}
			// Repaints the owner once, subject to _raiseChangedEvents, so the new defaults become
			// visible.
			OnFormatChanged();
		}
		#endregion
		#region IJanusFormatStyle Members

        Janus.Windows.Common.JanusAppearance IJanusFormatStyle.Appearance
        {
            get
            {
                // Appearance is not supported by this style. The getter returns the default value
                // and the setter throws; the same pattern holds for the font, alignment and image
                // members below.
                return default(JanusAppearance);
            }
            set
            { 
                throw new NotSupportedException();
            }
        }

        Janus.Windows.Common.JanusAlphaMode IJanusFormatStyle.BackColorAlphaMode
        {
            get
            {
                // Values pass through Internal.Janusg.a in both directions. The setter goes
                // through the public property, so the usual change check and notification apply.
                return Internal.Janusg.a(BackColorAlphaMode);
            }
            set
            {
                BackColorAlphaMode = Internal.Janusg.a(value);
            }
        }

        Janus.Windows.Common.JanusGradientMode IJanusFormatStyle.BackgroundGradientMode
        {
            get
            {
                return Internal.Janusg.a(BackgroundGradientMode);
            }
            set
            {
                BackgroundGradientMode = Internal.Janusg.a(value);
            }
        }

        Janus.Windows.Common.JanusTriState IJanusFormatStyle.FontBold
        {
            get
            {
                return Internal.Janusg.a(_fontBold);
            }
            set
            {
                FontBold = Internal.Janusg.a(value);
            }
        }

        Janus.Windows.Common.JanusTriState IJanusFormatStyle.FontItalic
        {
            get
            {
                return Internal.Janusg.a(_fontItalic);
            }
            set
            {
                FontItalic = Internal.Janusg.a(value);
            }
        }

        Janus.Windows.Common.JanusTriState IJanusFormatStyle.FontUnderline
        {
            get
            {
                return Internal.Janusg.a(_fontUnderline);
            }
            set
            {
                FontUnderline = Internal.Janusg.a(value);
            }
        }

        Janus.Windows.Common.JanusTriState IJanusFormatStyle.FontStrikeout
        {
            get
            {
                return Internal.Janusg.a(_fontStrikeout);
            }
            set
            {
                FontStrikeout = Internal.Janusg.a(value);
            }
        }

        System.Drawing.Font IJanusFormatStyle.Font
        {
            get
            {
                // The common interface never sees the font. The internal Font property and
                // GetFormattableFont are the only ways to reach it.
                return null;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        
        float IJanusFormatStyle.FontSize
        {
            get
            {
                return 0.0f;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        string IJanusFormatStyle.FontName
        {
            get
            {
                return "";
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        Janus.Windows.Common.JanusBackgroundImageDrawMode IJanusFormatStyle.BackgroundImageDrawMode
        {
            get
            {
                return Internal.Janusg.a(_backgroundImageDrawMode);
            }
            set
            {
                BackgroundImageDrawMode = Internal.Janusg.a(value);
            }
        }

        Janus.Windows.Common.JanusAlphaMode IJanusFormatStyle.ForeColorAlphaMode
        {
            get
            {
                return Internal.Janusg.a(_foreColorAlphaMode);
            }
            set
            {
                ForeColorAlphaMode = Internal.Janusg.a(value);
            }
        }

        Janus.Windows.Common.JanusImageHorizontalAlignment IJanusFormatStyle.ImageHorizontalAlign
        {
            get
            {
                return default(JanusImageHorizontalAlignment);
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        Janus.Windows.Common.JanusImageVerticalAlignment IJanusFormatStyle.ImageVerticalAlign
        {
            get
            {
                return default(JanusImageVerticalAlignment);
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        Janus.Windows.Common.JanusTextAlignment IJanusFormatStyle.LineAlignment
        {
            get
            {
                return default(JanusTextAlignment);
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        Janus.Windows.Common.JanusTextAlignment IJanusFormatStyle.TexAlignment
        {
            get
            {
                return default(JanusTextAlignment);
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        Janus.Windows.Common.IJanusControl IJanusFormatStyle.Owner
        {
            get
            {
                // Returns null when the style is detached.
                return this.TimeLine;
            }
        }

        object IJanusFormatStyle.PredefinedStyle
        {
            get
            {
                return _predefinedStyle;
            }
        }

        bool IJanusFormatStyle.Supports(FormatStyleSupportedFeature feature)
        {
            // Only BackColor and BackgroundGradientMode are reported as supported features; every
            // other feature returns false.
            switch (feature)
            {
                case FormatStyleSupportedFeature.BackgroundGradientMode:
                case FormatStyleSupportedFeature.BackColor:
                    return true;

                default:
                    return false;
            }
        }

        #endregion

        #region IJanusXmlLayoutsSupport Members

        string IJanusXmlLayoutsSupport.Identifier
        {
            // No identifier is provided, and IsCollection is false, so this object is not treated
            // as a collection of layout entries.
            get { return null; }
        }

        bool IJanusXmlLayoutsSupport.IsCollection
        {
            get 
            {
                return false;
            }
        }

        #endregion
    }
	#endregion
}
