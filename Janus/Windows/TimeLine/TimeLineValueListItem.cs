/*
 * Holds one value-list entry: a value, its display text, and an image given directly or as an
 * index into an ImageList. An item belongs to at most one collection through ValueList, and it
 * reaches the TimeLine control through that collection, so image changes can repaint the control.
 * Layout saving writes only non-default properties, plus the runtime type of non-string values so
 * they convert back on load.
 */
using System;using System.Collections.Generic;using System.Text;using System.Drawing;using System.Windows.Forms;using System.Xml;using System.Xml.Serialization;using System.Collections;using System.ComponentModel;using Janus.Windows.Common.Layouts;namespace Janus.Windows.TimeLine{
/// <summary>
/// Represents an item in a ValueList
/// </summary>
[TypeConverter(typeof(ValueListItemConverter))]
public partial class TimeLineValueListItem : IJanusXmlLayoutsSupport
{
	#region Private Members

	/// <summary>
	/// Owning collection, set by the collection's Add methods and cleared by Remove; null while the
	/// item is detached.
	/// </summary>
	private TimeLineValueListItemCollection _valueList;
	private object _value;
	private string _text;
	private Image _image;
	/// <summary>
	/// -1 means no index; GetImage then returns null unless Image is set.
	/// </summary>
	private int _imageIndex;

	#endregion

	#region Public Constructors
	/// <summary>
	/// Initializes a new instance of the ValueListItem class
	/// </summary>
	public TimeLineValueListItem() : this(null, "", -1) {}

	/// <summary>
	/// Initializes a new instance of the ValueListItem class, specifying a value
	/// </summary>
	/// <param name="value">The value of the item</param>
	/// <param name="text">The text of the item</param>
	public TimeLineValueListItem(object value, string text) : this(value, text, -1)
	{ }
	#endregion
	
	#region Internal Properties

	internal TimeLineValueListItemCollection ValueList
	{
		get { return this._valueList; }
		set
		{
			if(value != this._valueList)
				this._valueList = value;
		}
	}

	internal TimeLine TimeLine
	{
		get
		{
			if (this._valueList == null)
				return null;
			return (this._valueList.TimeLine);
		}
	}

	#endregion

	#region Public Properties
	/// <summary>
	/// Gets or sets the value of the item
	/// </summary>
	public object Value
	{
		get
		{
			return this._value;
		}
		set
		{
			// A detached item may hold null, but once in a collection its value must stay
			// non-null, matching the collection's Add check.
			if (this._valueList != null && value == null)
				throw new ArgumentNullException();
			if (this._value == value)
				return;
			this._value = value;
		}
	}

	public string Text
	{
		get
		{
			return this._text;
		}
		set
		{
			if (value == this._text)
				return;
			this._text = value;
		}
	}

	public int ImageIndex
	{
		get
		{
			return this._imageIndex;
		}
		set
		{
			if (value == this._imageIndex)
				return;
			this._imageIndex = value;
			// Only the image properties repaint the control; the Text and Value setters do not.
			this.InvalidateItem();
		}
	}

	internal Image GetImage(ImageList imageList)
	{
		// An explicit Image takes precedence over ImageIndex.
		if (this._image != null)
			return this._image;
		if (imageList == null || this._imageIndex == -1)
			return null;
		Image tImage;
		try
		{
			tImage = imageList.Images[this._imageIndex];
		}
		catch
		{
			// An index outside the list, e.g. 5 with three images, gives null instead of an
			// exception.
			tImage = null;
		}
		return tImage;
	}

	public Image Image
	{
		get
		{
			return _image;
		}
		set
		{
			if (value == this._image)
				return;
			this._image = value;
			this.InvalidateItem();
		}
	}

	#endregion

	#region Internal Methods

	internal void InvalidateItem()
	{
		TimeLine ctrl = this.TimeLine;
		if (ctrl != null)
			ctrl.Invalidate();
	}

	#endregion

	#region IJanusXmlLayoutsSupport interface implementation
	// clients should not use these methods	

	string IJanusXmlLayoutsSupport.Identifier
	{
		// Empty when ValueHelper.IsNull reports the value as null, otherwise the value's ToString
		// text.
		get
		{
			if(ValueHelper.IsNull(_value))
				return "";
			return _value.ToString();
		}
	}

	bool IJanusXmlLayoutsSupport.IsCollection
	{
		get
		{
			return false;
		}
	}

	void IJanusXmlLayoutsSupport.Deserialize(JanusLayoutReader reader)
	{
		// The fallbacks mirror what Serialize leaves out: no Image, index -1, empty text.
		this._image = (Image)JanusLayoutReader.GetPropertyValue(reader, "Image", typeof(Image), null);
		this._imageIndex = (int)JanusLayoutReader.GetPropertyValue(reader, "ImageIndex", typeof(int), -1);
		this._text = (string)JanusLayoutReader.GetPropertyValue(reader, "Text", typeof(string), string.Empty);
		string valueString = (string)JanusLayoutReader.GetPropertyValue(reader, "Value", typeof(string), null);	
		string typeName = "";
		// Without a saved Value, the current _value is left as it is.
		if (valueString != null)
		{
			typeName = (string)JanusLayoutReader.GetPropertyValue(reader, "TypeNameValue", typeof(string), null);
			// Serialize writes no type name for strings, so the raw string is the value.
			if (typeName == null)
			{
				this._value = valueString;
				return;
			}
			try
			{
				// If conversion throws, for example for a type name that cannot be resolved, the
				// raw string is kept.
				this._value = PropertyValue.ConvertValue(valueString, Type.GetType(typeName));
			}
			catch
			{
				this._value = valueString;
			}
		}
	}

	void IJanusXmlLayoutsSupport.Serialize(JanusLayoutWriter writer)
	{
		if (this._image != null)
			writer.AddValue("Image", this._image);
		if (this._imageIndex != -1)
			writer.AddValue("ImageIndex", this._imageIndex);
		if (this._text != string.Empty)
			writer.AddValue("Text", this._text);
		if (this._value != null)
		{
			// e.g. an int 5 saves TypeNameValue System.Int32 and then Value 5.
			if (!(this._value is string))
				writer.AddValue("TypeNameValue", this._value.GetType().FullName);
			writer.AddValue("Value", this._value);
		}
	}

	#endregion
}}
