using System;using System.ComponentModel;using System.ComponentModel.Design.Serialization;namespace Janus.Windows.TimeLine{
/// <summary>
/// Type converter for value list items which supports conversion to an InstanceDescriptor
/// </summary>
public class ValueListItemConverter : TypeConverter
{
	public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
	{
		// InstanceDescriptor is always reported as convertible; every other destination type gets
		// the base converter's answer.
		if (destinationType == typeof(InstanceDescriptor))
			return true;
		return base.CanConvertTo(context, destinationType);
	}
}}
