using System.ComponentModel;using System.Drawing;using Janus.Windows.Common.Layouts;namespace Janus.Windows.TimeLine{
/// <summary>
/// Represents the different visual style aspects customizable on the TimeLine control.
/// </summary>
[TypeConverter("System.ComponentModel.ExpandableObjectConverter")]
[Localizable(true)]
public class TimeLineVisualStyleAreas : IJanusXmlLayoutsSupport
{
	#region IJanusXmlLayoutsSupport Members

	/// <summary>
	/// A single non-collection object, so it needs no distinguishing identifier.
	/// </summary>
	string IJanusXmlLayoutsSupport.Identifier
	{
		get { return ""; }
	}

	bool IJanusXmlLayoutsSupport.IsCollection
	{
		get { return false; }
	}

	#endregion

	/// <summary>
	/// True when any style differs from Default. A new style property must also be checked here, or
	/// its setting is not persisted.
	/// </summary>
	internal bool ShouldSerialize()
	{
		if (_controlBorderStyle != VisualStyle.Default)
			return true;
		if (_bottomTierScaleStyle != VisualStyle.Default)
			return true;
		if (_dropDownCalendarStyle != VisualStyle.Default)
			return true;
		if (_groupRowsStyle != VisualStyle.Default)
			return true;
		if (_rowHeaderStyle != VisualStyle.Default)
			return true;
		if (_upperMiddleTierScaleStyle != VisualStyle.Default)
			return true;
		return false;
	}

	/// <summary>
	/// Owner that receives change notifications; while null, style changes are only stored.
	/// </summary>
	private ScrollableBase _scrollableBase;
	/// <summary>
	/// Each field starts at Default to match its DefaultValue attribute, so the designer omits
	/// unchanged styles.
	/// </summary>
	private VisualStyle _groupRowsStyle = VisualStyle.Default;
	private VisualStyle _rowHeaderStyle = VisualStyle.Default;
	private VisualStyle _upperMiddleTierScaleStyle = VisualStyle.Default;
	private VisualStyle _bottomTierScaleStyle = VisualStyle.Default;
	private VisualStyle _dropDownCalendarStyle = VisualStyle.Default;
	private VisualStyle _controlBorderStyle = VisualStyle.Default;

	/// <summary>
	/// Use this property to override the current theme for the TimeLine's group rows appearance.
	/// </summary>
	[DefaultValue(VisualStyle.Default), Description("Specifies the style for the group rows in the TimeLine control.")]
	public VisualStyle GroupRowsStyle
	{
		get { return _groupRowsStyle; }
		set
		{
			// Returning early on an equal value avoids a redundant notification and repaint.
			if (_groupRowsStyle == value)
				return;
			this._groupRowsStyle = value;
			this.Raise(ThemedArea.GroupRows);
		}
	}

	/// <summary>
	/// Use this property to override the current theme for the TimeLine's row headers appearance.
	/// </summary>
	[DefaultValue(VisualStyle.Default), Description("Specifies the style for the row headers in the TimeLine control.")]
	public VisualStyle RowHeaderStyle
	{
		get { return _rowHeaderStyle; }
		set
		{
			if (_rowHeaderStyle == value)
				return;
			this._rowHeaderStyle = value;
			this.Raise(ThemedArea.RowHeader);
		}
	}

	/// <summary>
	/// Use this property to override the current theme for the TimeLine's upper and middle scales appearance.
	/// </summary>
	[DefaultValue(VisualStyle.Default), Description("Specifies the style for the upper and middle tiers scale in the TimeLine control.")]
	public VisualStyle UpperTierScaleStyle
	{
		// One field backs both the upper and middle tiers, though only UpperTierScale is raised.
		get { return _upperMiddleTierScaleStyle; }
		set
		{
			if (_upperMiddleTierScaleStyle == value)
				return;
			this._upperMiddleTierScaleStyle = value;
			this.Raise(ThemedArea.UpperTierScale);

		}
	}

	/// <summary>
	/// Use this property to override the current theme for the TimeLine's bottom scales appearance.
	/// </summary>
	[DefaultValue(VisualStyle.Default), Description("Specifies the style for the bottom tier scale in the TimeLine control.")]
	public VisualStyle BottomTierScaleStyle
	{
		get { return _bottomTierScaleStyle; }
		set
		{
			if (_bottomTierScaleStyle == value)
				return;
			this._bottomTierScaleStyle = value;
			// The bottom tier is reported to the owner as LowerTierScale.
			this.Raise(ThemedArea.LowerTierScale);
		}
	}

	/// <summary>
	/// Use this property to override the current theme for the TimeLine's drop down calendar appearance.
	/// </summary>
	[Description("Specifies the style for the drop down calendar of the TimeLine control.")]
	[DefaultValue(VisualStyle.Default)]
	public VisualStyle DropDownCalendarStyle
	{
		get { return _dropDownCalendarStyle; }
		set
		{
			if (_dropDownCalendarStyle == value)
				return;
			this._dropDownCalendarStyle = value;
			this.Raise(ThemedArea.DropDownCalendar);
		}
	}

	/// <summary>
	/// Use this property to override the current theme for the TimeLine control's border appearance.
	/// </summary>
	[DefaultValue(VisualStyle.Default), Description("Specifies the style for the border of the TimeLine control.")]
	public VisualStyle ControlBorderStyle
	{
		get { return _controlBorderStyle; }
		set
		{
			if (_controlBorderStyle == value)
				return;
			this._controlBorderStyle = value;
			this.Raise(ThemedArea.Border);
		}
	}

	/// <summary>
	/// Forwards the changed area to the owner so it can refresh only that part.
	/// </summary>
	internal void Raise(ThemedArea area)
	{
		if (_scrollableBase != null)
			_scrollableBase.Raise(area);
	}
}}
