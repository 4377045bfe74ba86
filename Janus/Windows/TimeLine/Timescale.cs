using System;using System.Drawing;using System.ComponentModel;using System.Xml.Serialization;using System.ComponentModel.Design.Serialization;using Janus.Windows.Common;using Janus.Windows.Common.Layouts;namespace Janus.Windows.TimeLine{
/// <summary>
/// Represents a single tier of the time scale on the timeline.
/// </summary>
[TypeConverter("System.ComponentModel.ExpandableObjectConverter")]
public class Timescale : IJanusXmlLayoutsSupport
{
	#region Private Members

	private TimeLine _parentControl;
	private Font _parentFont;
	private TimeLineInterval _defaultTimeInterval;
	private int _count = 1;
	private string _customFormat = string.Empty;
	private TimeLineFormatStyle _formatStyle;
	private Font _font = null;
	private TimeLineInterval _interval;
	private bool _selected = false;
    private Rectangle _bounds = Rectangle.Empty;
	private int _height;
    private bool _hasChanged = true;

	#endregion
	
	#region Public Properties

	/// <summary>
	/// Specifies the frequency of unit labels on the timescale.	
	/// </summary>
	[DefaultValue(1), Description("Specifies the frequency of unit labels on the timescale.")]
	public int Count
	{
		get
		{
			return _count;
		}
		set
		{
			// The parent checks the tiers as they currently stand, so the new count is stored
			// first and put back if the check fails. The tier is then unchanged when the exception
			// leaves the setter.
			if (_count != value)
			{
				int prevCount = _count;
				this._count = value;
				if (VerifyAllUpperTierIntervalsAreBiggerThanLowerTiersIntervals())
				{
					this.MarkThisTimeScaleTierAsChanged();
				}
				else
				{
					this._count = prevCount;
					throw new ArgumentException(StringExceptionLupa);
				}
			}
		}
	}


	/// <summary>
	/// Gets or sets the time format string to display the date in a specified format.
	/// </summary>
	[DefaultValue(""), Description("Indicates the custom date-time format string for this timescale")]
	public string CustomFormat
	{
		get { return _customFormat; }
		set
		{
			if (_customFormat != value)
			{
				this._customFormat = value;
				this.MarkThisTimeScaleTierAsChanged();
			}
		}
	}

	/// <summary>
	/// The TimeLineFormatStyle used to define how the the cells of this scale Tier should be drawn.
	/// </summary>
	[Description("Represents the TimeLineFormatStyle used to draw this Timescale in the TimeLine control.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public TimeLineFormatStyle FormatStyle
	{
		get
		{
			// The style is created on first read and bound to whatever parent control the tier has
			// at that moment.
			if (this._formatStyle == null)
				this._formatStyle = new TimeLineFormatStyle(this._parentControl, FormatStyleTarget.Timescale);
			return (this._formatStyle);
		}
	}

	/// <summary>
	/// Gets or sets the font of the text displayed by the timescale.
	/// </summary>
	[Description("Represents the font of the text displayed by the timescale.")]
	public Font Font
	{
		get
		{
			// A tier without its own font shows the parent font, and ShouldSerializeFont keeps
			// that inherited font out of the designer code.
			if (_font != null)
				return this._font;
			return this._parentFont;
		}
		set
		{
			if (this._font != value)
			{
				this._font = value;
				this.MarkThisTimeScaleTierAsChanged();
			}
		}
	}

	public bool ShouldSerializeFont()
	{
		return !(_font == null);
	}

	public void ResetFont()
	{
		// This goes through the setter so the layout is marked changed. The getter then falls back
		// to the parent font.
		this.Font = null;
	}

	public bool ShouldSerializeInterval()
	{
		return !(_interval == this._defaultTimeInterval);
	}

	public void ResetInterval()
	{
		this._interval = this._defaultTimeInterval;
		this.MarkThisTimeScaleTierAsChanged();
	}

	/// <summary>
	/// Specifies the time interval in which the timescale is divided.
	/// </summary>
    [Localizable(true),  Description("Specifies the time interval in which the timescale is divided.")]
	public TimeLineInterval Interval
	{
		get { return _interval; }
	}

	internal bool Selected
	{
		get { return _selected; }
		set { _selected = value; }
	}

	internal Rectangle Bounds
	{
		get { return this._bounds; }
		set { this._bounds = value; }
	}

	internal int Height
	{
		get { return this._height; }
		set { this._height = value; }
	}

	internal bool HasChanged
	{
		get { return this._hasChanged; }
		set { this._hasChanged = true; }
	}

	#endregion

	#region Private methods (Helpers)

	/// <summary>
	/// When the tier belongs to a control, a change to it also marks the control's whole layout as
	/// changed.
	/// </summary>
	private void MarkThisTimeScaleTierAsChanged()
	{
        this._hasChanged = true;
		if (this._parentControl != null)
            this._parentControl.MarkLayoutAsChanged();
	}

	/// <summary>
	/// Verify that the interval of all the Upper tiers comparing to the lower tiers is always bigger.
	/// </summary>
	/// <returns></returns>
	private bool VerifyAllUpperTierIntervalsAreBiggerThanLowerTiersIntervals()
	{
		// A tier without a control has no other tiers to compare with, so any count is accepted.
		if (this._parentControl == null)
			return true;
		return _parentControl.VerifyUpVsDownIntervalInTimescaleTiers(this._parentControl.TimescaleTiers);
	}

	private const string StringExceptionLupa = "An upper tier has less time per tick than one of the tiers below it.";

	private TimeLineInterval _ivlBackup;
	private int _countBackup;

	/// <summary>
	/// Saves count and interval for RestoreDefaultTimeScaleSerializeValues. Restoring without a
	/// prior save sets them to the backup fields' defaults, and restoring never marks the tier
	/// changed.
	/// </summary>
	internal void CloneSerializeDataOfDefaultTimeScale()
	{
		_countBackup = this._count;
		_ivlBackup = this._interval;
	}

	internal void RestoreDefaultTimeScaleSerializeValues()
	{
		_count = this._countBackup;
		_interval = _ivlBackup;
	}

	#endregion

	#region IJanusXmlLayoutsSupport implementation

	string IJanusXmlLayoutsSupport.Identifier
	{
		get { return null; }
	}

	bool IJanusXmlLayoutsSupport.IsCollection
	{
		get { return false; }
	}

	#endregion
	#region Internal Methods

	/// <summary>
	/// True when any value differs from a fresh tier: count 1, empty format, no own font and the
	/// default interval. The format style is read through the field, so a style that was never used
	/// isn't created just to be checked.
	/// </summary>
	internal bool ShouldSerialize()
	{
		if (this._count != 1)
			return true;
		if (this._customFormat.Length > 0)
			return true;
		if (this._font != null)
			return true;
		if (this._interval != this._defaultTimeInterval)
			return true;
		if (this._formatStyle != null)
			if (this._formatStyle.ShouldSerialize())
				return true;
		return false;
	}

	#endregion

}}
