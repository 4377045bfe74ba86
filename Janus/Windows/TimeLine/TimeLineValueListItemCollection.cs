/*
 * Keeps an ordered list of value-list items, owning each through the item's ValueList reference,
 * and reaches the TimeLine control through the owning field to signal layout changes.
 * PopulateValueList rebuilds the list from any enumerable by reading value, text and image members
 * by name; items are then found by index, value, text or text prefix, or sorted by text. Public
 * Add, AddRange and Remove notify the control, but the rebuild does not.
 */
using System;using System.CodeDom.Compiler;using System.CodeDom;using System.IO;using System.Globalization;using System.Collections.Generic;using System.Text;using System.Drawing;using System.Collections;using System.ComponentModel;using System.Runtime.InteropServices;using Janus.Windows.Common;using Janus.Windows.Common.Layouts;namespace Janus.Windows.TimeLine{
/// <summary>
/// Represents the collection of items of a ValueList
/// </summary>
public class TimeLineValueListItemCollection : ICollection, ITypedList, IJanusXmlLayoutsSupport
{
	#region Private Members

	private ArrayList _arrayList;

	/// <summary>
	/// Owning field; null means there is no control to notify.
	/// </summary>
	internal TimeLineField _field;

	#endregion

	#region Internal Properties

	internal TimeLine TimeLine
	{
		get
		{
			if (this._field == null)
				return null;
			return (this._field.TimeLine);
		}
	}
	#endregion

	#region Public methods

	public void PopulateValueList(System.Collections.IEnumerable list)
	{
		PopulateValueList(list, string.Empty, string.Empty, string.Empty, Color.Empty, Size.Empty);
	}

	public void PopulateValueList(System.Collections.IEnumerable list, string textMember)
	{
		PopulateValueList(list, string.Empty, textMember, string.Empty, Color.Empty, Size.Empty);
	}

	public void PopulateValueList(System.Collections.IEnumerable list, string valueMember, string textMember)
	{
		PopulateValueList(list, valueMember, textMember, string.Empty, Color.Empty, Size.Empty);
	}

	public void PopulateValueList(System.Collections.IEnumerable list, string valueMember, string textMember, string imageMember, Color imageMaskColor, Size imageSize)
	{
		// Clears the backing list directly, so Remove is not run for the old items and the control
		// is not notified.
		this._arrayList.Clear();
		PropertyDescriptor valueProp = null, textProp = null, imageProp = null;
		bool  firstItem = false;
		foreach (object item in list)
		{
			if (!firstItem)
			{
				// Members are matched case-insensitively; an empty or unknown name leaves its
				// descriptor null, so ToString text, the item itself as value, or no image is used
				// instead.
				PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(item);
				if (valueMember.Length > 0)
					valueProp = pdc.Find(valueMember, true);
				if (textMember.Length > 0)
					textProp = pdc.Find(textMember, true);
				if (imageMember.Length > 0)
					imageProp = pdc.Find(imageMember, true);
			}
			string itemText = "";
			// Convert.ToString turns a null member value into an empty string.
			if (textProp != null)
				itemText = Convert.ToString(textProp.GetValue(item));
			else
				itemText = item.ToString();
			Image tImage;
			if (imageProp != null)
			{
				object o = imageProp.GetValue(item);
				if (!ValueHelper.IsNull(o))
				{
					// Byte arrays are decoded through a stream and copied into a new Bitmap,
					// because an image from Image.FromStream needs its stream kept open;
					// undecodable bytes give no image.
					if (imageProp.PropertyType == typeof(byte[]))
					{
						byte[] raw = (byte[]) o;
						using (MemoryStream s = new MemoryStream(raw, 0, raw.Length, true, true))
						{
							s.Position = 0;
							try
							{
								using (Image fromStream = System.Drawing.Image.FromStream(s))
									tImage = new Bitmap(fromStream);
							}
							catch
							{
								tImage = null;
							}
							s.Close();
						}
					}
					else
					{
						try
						{
							// A member value that is not an Image gives no image rather than an
							// exception.
							tImage = (Image)o;
						}
						catch
						{
							tImage = null;
						}
					}
				}
				else
					tImage = null;
			}
			else
				tImage = null;

			if (tImage != null)
			{
				// Resizing or masking works on a copy; e.g. imageSize 16x16 scales the image to
				// 16x16 before the mask color is made transparent.
				if (!imageSize.IsEmpty || !imageMaskColor.IsEmpty)
				{
					Bitmap tBMP;
					if (!imageSize.IsEmpty)
					{
						tBMP = new Bitmap(tImage, imageSize);
					}
					else
					{
						tBMP = new Bitmap(tImage);
					}
					if (!imageMaskColor.IsEmpty)
					{
						tBMP.MakeTransparent(imageMaskColor);
					}
					// Only the bitmap decoded from bytes is disposed; an Image read from the
					// source object stays with that object.
					if (imageProp.PropertyType == typeof(byte[]))
						tImage.Dispose();
					tImage = tBMP;
				}
			}

			if (valueProp != null)
			{
				object itemValue = null;
				itemValue = valueProp.GetValue(item);
				// Items whose value member is null are skipped, so no null value enters the list,
				// as the public Add also requires.
				if (itemValue != null)
					Add(itemValue, itemText, tImage);
			}
			else
				Add(item, itemText, tImage);
		}
	}

	/// <summary>
	/// Rejects a null item, an item already owned by a collection and an item with a null Value,
	/// then takes ownership and notifies the control.
	/// </summary>
	public void Add(TimeLineValueListItem item)
	{
		if (item == null)
			throw new ArgumentNullException("item", "Can not add a null item");
		if (item.ValueList != null)
			throw new InvalidOperationException("The item you are trying to add, already belongs to a ValueList");
		if (item.Value == null)
			throw new InvalidOperationException("An item with null value can not be added to the collection.");
		this._arrayList.Add(item);
		item.ValueList = this;
		this.InvalidateControl();
	}

	/// <summary>
	/// Unlike Add, checks none of those rules, and notifies the control once after all items are
	/// added.
	/// </summary>
	public void AddRange(TimeLineValueListItem[] items)
	{
		foreach (TimeLineValueListItem obj in items)
		{
			this._arrayList.Add(obj);
			obj.ValueList = this;
		}
		this.InvalidateControl();
	}



	/// <summary>
	/// Neither private Add overload notifies the control.
	/// </summary>
	private void Add(object item, string text, int imageIndex)
	{
		TimeLineValueListItem tItem = new TimeLineValueListItem(item, text, imageIndex);
		this._arrayList.Add(tItem);
		tItem.ValueList = this;
	}

	private void Add(object item, string text, Image image)
	{
		TimeLineValueListItem tItem = new TimeLineValueListItem(item, text);
		tItem.Image = image;
		this._arrayList.Add(tItem);
		tItem.ValueList = this;
	}

	public TimeLineValueListItem this[int index]
	{
		get
		{
			return (TimeLineValueListItem)this._arrayList[index];
		}
	}

	/// <summary>
	/// Linear search with ValueHelper.Compare; with duplicate values the first in list order wins,
	/// and null is returned when none matches.
	/// </summary>
	public TimeLineValueListItem this[object value]
	{
		get
		{
			foreach (TimeLineValueListItem item in this._arrayList)
			{
				if (ValueHelper.Compare(value, item.Value, null) == 0)
					return item;
			}
			return null;
		}
	}

	public TimeLineValueListItem this[string text]
	{
		get
		{
			foreach (TimeLineValueListItem item in this._arrayList)
			{
				// Case-insensitive comparison; the first match wins, null when none matches.
				if (string.Compare(item.Text, text, true) == 0)
					return item;
			}
			return null;
		}
	}


	public int IndexOf(TimeLineValueListItem item)
	{
		if (item == null)
			return -1;
		return this._arrayList.IndexOf(item);
	}

	public void Sort()
	{
		ReplaceValuesCompareClass comparer = new ReplaceValuesCompareClass();
		// Sorts by Text only and does not notify the control.
		this._arrayList.Sort(comparer);
	}

	public void Remove(TimeLineValueListItem item)
	{
		// ArrayList.Remove does nothing when the item is absent; the item's ValueList is cleared
		// either way.
		this._arrayList.Remove(item);
		item.ValueList = null;
		this.InvalidateControl();
	}

	public void Clear()
	{
		// v--, v++ leaves v at 0, so each pass removes the current first item until Count is 0;
		// three items are removed at index 0 three times, each removal notifying the control.
		for (int v = 0; v < _arrayList.Count; v--, v++)
		{
			TimeLineValueListItem item = this[v];
			this.Remove(item);
		}
	}

	/// <summary>
	/// Search for an item which starts with the given string.
	/// </summary>
	/// <param name="SearchString"></param>
	/// <returns></returns>
	internal TimeLineValueListItem IndexOfString(string SearchString)
	{
		string itemText;
		foreach (TimeLineValueListItem item in this._arrayList)
		{
			itemText = item.Text;
			// The length check keeps the substring comparison in range; e.g. "ab" finds "Abcd",
			// and an empty search string matches the first item.
			if (itemText.Length >= SearchString.Length)
			{
				if (string.Compare(itemText, 0, SearchString, 0, SearchString.Length, true) == 0)
					return item;
			}
		}
		return null;
	}
	#endregion


	#region IJanusXmlLayoutsSupport interface implementation
	// clients should not use these methods	

	string IJanusXmlLayoutsSupport.Identifier
	{
		get { return null; }
	}

	bool IJanusXmlLayoutsSupport.IsCollection
	{
		get { return true; }
	}

	/// <summary>
	/// ReplaceValues is written only when false; the items follow as Item0, Item1 and so on in list
	/// order, each saved through its own layout methods.
	/// </summary>
	void IJanusXmlLayoutsSupport.Serialize(JanusLayoutWriter writer)
	{
		// replace values
		if (!this._replaceValues)
			writer.AddValue("ReplaceValues", this._replaceValues);
		// add items
		int counter = 0;
		foreach (TimeLineValueListItem item in this)
		{
			writer.AddValue("Item" + counter.ToString(), item);
			counter++;
		}
	}

	#endregion

	string ITypedList.GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
	{
		// Null accessors ask for the top-level list name; any nested accessor gets an empty name.
		if (listAccessors == null)
			return "ValueList";
		return "";
	}

	private void InvalidateControl()
	{
		// Signals the control through MigraDocLayoutIsUpDate rather than Invalidate; nothing
		// happens while no field or control is attached.
		if (this._field != null)
		{
			TimeLine ctrl = this._field.TimeLine;
			if (ctrl != null)
				ctrl.MigraDocLayoutIsUpDate();
		}
	}

	#region ICollection Members

	public void CopyTo(Array array, int index)
	{
		_arrayList.CopyTo(array, index);
	}

	public int Count
	{
		get { return _arrayList.Count; }
	}

	public bool IsSynchronized
	{
		get { return _arrayList.IsSynchronized; }
	}

	public bool IsReadOnly
	{
		get { return _arrayList.IsReadOnly; }
	}

	public object SyncRoot
	{
		get { return _arrayList.SyncRoot; }
	}

	#endregion

	#region IEnumerable Members

	public System.Collections.IEnumerator GetEnumerator()
	{
		return _arrayList.GetEnumerator();
	}

	#endregion

	#region Public Members

	/// <summary>
	/// Defaults to false; setting it does not notify the control.
	/// </summary>
	private bool _replaceValues;

	public bool ReplaceValues
	{
		get { return _replaceValues; }
		set { _replaceValues = value; }
	}

	#endregion
}}
