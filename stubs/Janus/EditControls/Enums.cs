// Stands in for the Janus Systems control library (Janus.Windows.EditControls): the enums the
// program names. ComboStyle is read by UIComboBox and FrameStyle by UIGroupBox; the rest is stored.
namespace Janus.Windows.EditControls
{
	public enum FrameStyle { Default, None, NoBorders, Top, NoControls, Bottom, Left }
	public enum ComboStyle { DropDown, DropDownList }
	public enum ImageHorizontalAlignment { Default, Center, Left }
	public enum ImageVerticalAlignment { Default, Center, Bottom, Top }
	public enum TextAlignment { Default, Near, Center, Far, Bottom }
}
