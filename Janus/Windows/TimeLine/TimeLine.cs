/*
 * Declares the TimeLine control's state and core members: layout serialization, the explicit
 * interface members that expose the control to the shared Janus layout and field-owner framework,
 * the drop-down calendar and its events, keyboard handling, and the FirstDate and LastDate
 * properties. Keystrokes arrive through IsInputKey, ProcessDialogKey and OnKeyDown. Row navigation
 * goes to OnKeysDown, which moves _SelectedRow through _Rows and keeps the vertical scroll in
 * step. Date navigation shifts _SelectedDate and _DateRange and scrolls by assigning FirstDate.
 * Serialize writes either the property groups and Layouts or just Fields and Items, depending on
 * _MultipleLayout, and Deserialize splits on _ApplyLayoutOnDeserialize before calling RefreshItems
 * on both paths.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data; 
using System.Drawing;
using System.Collections;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine.Design;
using Janus.Windows.TimeLine.Internal;
using Timer=System.Windows.Forms.Timer;

namespace Janus.Windows.TimeLine
{
    /// <summary>
    /// TimeLine is a Windows Forms control that allows you to display tasks assigned for a finite period of time, 
    /// in a timescale.
    /// </summary>
    [
    ToolboxItem(true),
    Designer(typeof(TimeLineDesigner)),
    DefaultProperty("DataSource"),
    ListBindable(true),
    LicenseProvider(typeof(TimeLineLicenseProvider))
    ]
    public partial class TimeLine : ScrollableBase, Januso, Janusy, Janusi, Janusg, ISupportInitialize, IJanusXmlLayoutsSupport, IJanusControl, IJanusFieldOwner, ITextBoxOwner
    {
        #region Constant Members

        private const string DescriptionMember = "___DescriptionMember";
        private const string StartTimeMember = "___StartTimeMember";
        private const string EndTimeMember = "___EndTimeMember";
        /// <summary>
        /// Error text for a tier setup in which an upper tier spans less time per tick than a tier
        /// below it, so each tier must cover at least as much time per tick as the ones beneath it.
        /// </summary>
        private const string tierDurMsg = "An upper tier has less time per tick than one of the tiers below it.";

        #endregion

        #region Instance Members

        private Timer _refreshTimer;
        private IContainer _components;
        private Calendar _DropDownCalendar;
        private TimeLineLicenseProvider.fa _Type;
        /// <summary>
        /// Passed to every EditControl that ProcessDialogKey creates, and changed through
        /// ITextBoxOwner.UseDefaultMenu, which also updates the live editor's text box menu.
        /// </summary>
        private bool _UseDefaultMenu = false;
        /// <summary>
        /// Created on first use by the EmptyContextMenu property and reused after that.
        /// </summary>
        private ContextMenu _EmptyContextMenu;
        /// <summary>
        /// Cleared by CalendarCloseUp_Handler; while it is true, ProcessDialogKey offers keys to
        /// the drop-down calendar before doing its own handling.
        /// </summary>
        private bool _DropDownOpened = false;

        /// <summary>
        /// Left edge of the visible time range. The FirstDate setter writes it after clamping the
        /// value and, for some bottom-tier intervals, cutting it to midnight.
        /// </summary>
        private DateTime _FirstDate;
        private int _IntervalWidth = 100;
        private bool _MultipleSelect = false;
        private bool _RefreshItemsOnSort = false;
        private AllowItemDrag _AllowItemDragDrop = AllowItemDrag.Everywhere;
        private bool _UseSeparatorsInShortcutMenu = false;
        private object _DataSource;
        private ImageList _ImageList = null;
        /// <summary>
        /// Its PersistenceMode flags decide which property groups AddProperties leaves out; when it
        /// is null, every group is written.
        /// </summary>
        private TimeLineLayout _CurrentLayout;
        private TimeLineLayout _InitialLayout;
        private TimeLineLayoutCollection _Layouts;
        /// <summary>
        /// Chooses the Serialize branch: true writes the property groups and Layouts, false writes
        /// only Fields and Items.
        /// </summary>
        private bool _MultipleLayout = false;
        /// <summary>
        /// When true, Deserialize passes the whole reader to ApplyLayout; when false, it reloads
        /// fields and items directly.
        /// </summary>
        private bool _ApplyLayoutOnDeserialize = false;
        private bool _AllowResizing = false;
        /// <summary>
        /// When true, Deserialize replaces _Fields with a fresh collection filled from the Fields
        /// entry.
        /// </summary>
        private bool _UpdateFields = false;
        private ItemSizeMode _SizeMode = ItemSizeMode.Remove;
        private bool _AllowCellEditing = true;
        private BindingMemberInfo _BindingMember;
        private CurrencyManager _DataManager = null;
        private TimeLineGroupCollection _Groups;
        private bool _AutoSortGroups = false;
        private int _MaxGroupLevels = -1;
        private GroupMode _GroupMode = GroupMode.Collapsable;
        private bool _ExpandGroups = false;
        private CurrencyManager _ItemsBindingManager;
        private bool _AcceptNullDates = false;
        private bool _FormatStringApplied = false;
        private bool _FilterApplied = false;
        private IBindingList _DataList = null;
        private Internal.Janusc _ItemInfoProvider = null;
        private Janusa _CurrentRow;
        internal bool _ReadyToRender = false;
        private string _DescriptionMember = null;
        private string _StartTimeMember = null;
        private ItemToolTip _ItemToolTip;
        private TimeLineGroupRow[] _ReadOnlyRows;
        /// <summary>
        /// Flat row list. NextVisibleRow and PrevVisibleRow walk it outward from the selected row's
        /// a() position.
        /// </summary>
        private ArrayList _Rows = new ArrayList();
        private Janusb _RowsBuilder;
        private bool _InitialZoomIn = false;
        private DataTable _SchemaDataTable = null;
        private TimeLineGroupHeaderTotalCollection _GroupHeaderTotals;
        private TimeLineStoredFilterCollection _StoredFilterConditions;
        private IFilterCondition _FilterCondition;
        private string _SortString = "";
        private string _GroupByString = "";
        private string _TotalString = "";
        private BindingMemberInfo _ItemStartTimeBindingMember;
        private BindingMemberInfo _ItemEndTimeBindingMember;
        private BindingMemberInfo _ItemDescriptionBindingMember;
        private BindingMemberInfo _ItemDataSource;
        private TimeLineItemCollection _Items;
        /// <summary>
        /// Item collection that Serialize writes in single-layout mode and that Deserialize
        /// replaces with a new unbound collection.
        /// </summary>
        private TimeLineItemCollection _OriginalItems;
        private TimeLineSelectedItemCollection _SelectedItems;
        private int _SortLevel = 0;
        private TimeLineField _UnBoundLinkField;
        private TimeLineFieldCollection _Fields;
        private AlphaMode _LeftSystemColorAlpha = AlphaMode.Transparent;
        private AlphaMode _WorkingHoursColorAlpha = AlphaMode.Transparent;
        private AlphaMode _RightSystemColorAlpha = AlphaMode.Transparent;
        private int _WorkingHoursRowTextAlpha = 150;
        private float _WorkingHoursRowWidth = .2F;
        private Color _ActiveFilterColor = Color.Red;
        private int _ActiveFilterAlpha = 150;
        private float _ActiveFilterWidth = .27F;
        private Janush _VerticalScroll;
        private DateTime _MinDate;
        private DateTime _MaxDate;
        private ArrayList _CurrentFirstTierTicks;
        private ArrayList _CurrentSecondTierTicks;
        private bool _Restricted;
        private bool _FilterChanged;
        private int _CurrentFirstTierWidth;
        private int _CurrentSecondTierWidth;
        private double _FirstTierTickCount;
        private double _SecondTierTickCount;
        /// <summary>
        /// Date at the right edge of the view. Both date-key handlers scroll forward by one
        /// interval when a range end reaches or passes it.
        /// </summary>
        private DateTime _LastVisibleDate;
        private bool _ContainsMultipleRows;
        private bool _ContainsGroups;
        private bool _ItemsChanged;
        private bool _TiersChanged;
        private TimescaleTiers _CurrentTiersSetting;
        private bool _PreFilter;
        private int _ScrollIndex;
        private bool _RequireBoundUpdate;
        private int _UpdateCount;
        private int _InitCount;
        internal Janusw _TopScrollBar;
        private Janusa _FocusedRow;
        private Janusc _BottomScrollBar;
        private ToolTip _ToolTip;
        private TimeLineItem _PreparedItem;
        private TimeFormat _TimeFormat;
        private WorkingHoursSchema _WorkingHoursSchema;
        private ArrayList _SortKeys;
        private ItemDragType _ItemDragTarget;
        private double _ZoomFactor;
        private TimeLineItem _HotItem;
        private bool _IsAnimatingScale;
        private bool _CancelAnimation;
        private bool _ShowItemDragSource = false;
        private bool _AutoScrollIntoView = false;
        private long _LastKeyTime;
        private TimeLineItem _WorkingItem;
        private TimeLineItem _EditItem;
        private EditControl _EditControl;
        private Point _SavedMouseLocation;
        /// <summary>
        /// Row that keyboard navigation acts on. OnKeyDown sends keys to OnKeysDown only while this
        /// or _DragItem is set and the focus zone is Janusk.d.
        /// </summary>
        private Janusa _SelectedRow;
        /// <summary>
        /// Row navigation clears it on every move. Its StartTime, ws and RowIndex feed SetSelection
        /// and SetSelectionBackward for horizontal keys.
        /// </summary>
        private TimeLineItem _DragItem;
        private bool _SelectingItem;

        // Properties Related Fields
        private DateRange _DateRange = null;
        /// <summary>
        /// Anchor of the keyboard date range. DateTime.MinValue means no date is selected, and in
        /// that case both date-key handlers do nothing.
        /// </summary>
        private DateTime _SelectedDate;
        private GroupMode _GroupMode2;
        private BackgroundImageDrawMode _BackgroundImageDrawMode;
        private TimeSpan _StartTime;
        private TimeSpan _EndTime;
        private DayOfWeek _FirstWeekDay;
        private TimeLineFormatStyle _ActiveFormatStyle;
        private HideSelection _ActiveItemHideSelection;
        private TimeLineFormatStyle _InactiveFormatStyle;
        private TimeLineFormatStyle _BackgroundStyle;
        private TimeLineFormatStyle _AlternateBackgroundStyle;
        private TimeLineFormatStyle _DateSeparatorStyle;
        private Timescale _BottomTier;
        private Timescale _MiddleTier;
        private Timescale _TopTier;
        private TimescaleTiers _Tiers;
        private TimeLineFormatStyle _RowFormatStyle;
        private TimeLineFormatStyle _RowGroupFormatStyle;
        private TimeLineFormatStyle _UpperGroupFormatStyle;
        private TimeLineFormatStyle _ExpandedUpperGroupFormatStyle;
        private TimeLineFormatStyle _ExpandedRowGroupFormatStyle;
        private int _RowHeight;
        private Appearance _ItemsAppearance;
        private ItemsLineStyle _ItemsLineStyle;
        private Janusa _HotRow;
        private Rectangle _ItemsAreaRectangle;
        private TimeLineFormatConditionCollection _FormatConditions;
        private Image _UpperGroupBackgroundImage;
        private Image _LowerGroupBackgroundImage;
        private Image _ExpandedLowerGroupBackgroundImage;
        private Image _FilterActiveBackgroundImage;
        private ImageSource _BackgroundImageMode = ImageSource.Link;
        private ImageList _LargeImageList;
        private ImageList _ImagesList;
        private bool rightToLeft = false;
        private System.Globalization.CalendarWeekRule _CalendarWeekRule = System.Globalization.CalendarWeekRule.FirstDay;
        private DayOfWeek _FirstDayOfWeek = DayOfWeek.Monday;
        private GridLines _GridLines;
        private GridLineStyle _GridLineStyle;
        private Color _GridColor;
        private string _ToolTipFormat;
        private int _MaximumTooltipWidth;
        private TimeLineWatermarkImage _WatermarkImage = null;
        /// <summary>
        /// Starts at Janusk.d, the zone in which OnKeyDown hands keys to row navigation.
        /// </summary>
        private Janusk _FocusZone = Janusk.d;
        /// <summary>
        /// Together with Tab, this either calls UnDrop on an open calendar or ends the current edit
        /// in ProcessDialogKey.
        /// </summary>
        private bool _ForwardingKeystrokes = false;
        private int _TotalRows;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the drop-down <see cref="Calendar"/> control associated with this CalendarCombo control.
        /// </summary>
        [
        Category("Timescale"),
        EditorAttribute(typeof(DropDownEditor), typeof (System.Drawing.Design.UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Description("The drop-down Calendar control associated with this CalendarCombo control.")
        ]
        public Calendar DropDownCalendar
        {
            // There is no setter, so the calendar can only be assigned from inside the class;
            // CreateDropDownCalendar is the builder shown here.
            get { return this._DropDownCalendar; }
        }

        /// <summary>
        /// Its return type differs from Object.GetType, so calls made through a TimeLine-typed
        /// reference bind to this method, while calls made through object still return the runtime
        /// Type.
        /// </summary>
        internal TimeLineLicenseProvider.fb GetType()
        {
            return this._Type.a();
        }

        #endregion

        #region IJanusXmlLayoutsSupport\Layout (related)


        string IJanusXmlLayoutsSupport.Identifier
        {
            // The control serializes as a single unnamed object: there is no identifier and
            // IsCollection is false.
            get { return null; }
        }

        bool IJanusXmlLayoutsSupport.IsCollection
        {
            get { return false; }
        }

        void IJanusXmlLayoutsSupport.Serialize(JanusLayoutWriter writer)
        {
            // In multiple-layout mode, AddProperties writes the property groups, followed by
            // Layouts when any exist. Otherwise only Fields and _OriginalItems are written, under
            // the two keys that Deserialize's non-layout branch reads back.
            if (_MultipleLayout)
            {
                this.AddProperties(writer);
                // An empty Layouts collection writes no Layouts key at all, so a reader has to
                // cope with that key being absent.
                if (_Layouts.Count > 0)
                    writer.AddValue("Layouts", _Layouts);
            }
            else
            {
                writer.AddValue("Fields", _Fields);
                writer.AddValue("Items", _OriginalItems);
            }

        }

        /// <summary>
        /// A group is written only when its PersistenceMode bit is clear. Example: a
        /// PersistenceMode of Appearance | Fields writes the other eight groups and leaves out
        /// appearance and fields.
        /// </summary>
        internal void AddProperties(JanusLayoutWriter writer)
        {
            if (_CurrentLayout != null)
            {
                // Update runs before any flag is tested, so the checks below read PersistenceMode
                // as it stands after the update.
                _CurrentLayout.Update();
                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.Appearance) == 0)
                    SaveAppearance(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.Behavior) == 0)
                    SaveBehavior(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.Dates) == 0)
                    SaveDates(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.Fields) == 0)
                    SaveFields(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.FilterCondition) == 0)
                    SaveFilterConditions(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.FormatConditions) == 0)
                    SaveFormatConditions(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.Groups) == 0)
                    SaveGroups(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.GroupHeaderTotals) == 0)
                    SaveGroupHeaderTotals(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.ItemsAndTimescales) == 0)
                    SaveItemsAndTimescales(writer);

                if ((_CurrentLayout.PersistenceMode & TimeLineLayoutPersistenceMode.StoredFilters) == 0)
                    SaveStoredFilters(writer);
            }
            else
            {
                // With no current layout nothing is excluded, and all ten groups are written in
                // the same order as the flag checks above.
                SaveAppearance(writer);
                SaveBehavior(writer);
                SaveDates(writer);
                SaveFields(writer);
                SaveFilterConditions(writer);
                SaveFormatConditions(writer);
                SaveGroups(writer);
                SaveGroupHeaderTotals(writer);
                SaveItemsAndTimescales(writer);
                SaveStoredFilters(writer);
            }
        }

        void IJanusXmlLayoutsSupport.Deserialize(JanusLayoutReader l)
        {
            if (_ApplyLayoutOnDeserialize)
            {
                // The layout path reads nothing directly from the reader; index 0 and the whole
                // reader go to ApplyLayout.
                this.ApplyLayout(l, 0);
            }
            else
            {
                PropertyValue pv;

                if (_UpdateFields)
                {
                    // A missing Fields entry still leaves a new empty collection in place, so the
                    // old fields are dropped either way.
                    pv = l["Fields"];
                    _Fields = new TimeLineFieldCollection(this);
                    if (pv != null)
                        pv.DeserializeObject(_Fields);
                }

                // Rows are cleared and the data binding is set to null with an empty member before
                // the items load, so the control switches to the unbound items read below.
                this.ClearRows();
                this.SetDataBinding(null, new BindingMemberInfo(""), false);

                pv = l["Items"];
                _OriginalItems = new TimeLineItemCollection(this, false);
                // The reader must contain an Items entry, because pv is used here without a null
                // check.
                pv.DeserializeObject(_OriginalItems);

            }
            // Runs after both branches, so every deserialization ends with the items refreshed.
            this.RefreshItems();
        }

        TextBox ITextBoxOwner.TextBoxControl
        {
            // Null when no inline editor exists.
            get { return ((this._EditControl != null) ? (this._EditControl.TextBox) : null); }
        }

        bool ITextBoxOwner.UseDefaultMenu
        {
            get { return this._UseDefaultMenu; }
            set
            {
                // Assigning the current value again returns without touching the editor's menu.
                if (value != this._UseDefaultMenu)
                {
                    this._UseDefaultMenu = value;
                    if (this._EditControl != null)
                    {
                        if ((!this._UseDefaultMenu) && (((TextBox)this._EditControl.TextBox).ContextMenu == this.EmptyContextMenu))
                            ((TextBox)this._EditControl.TextBox).ContextMenu = null;
                        else
                            ((TextBox)this._EditControl.TextBox).ContextMenu = this.EmptyContextMenu;
                    }
                }
            }
        }

        internal ContextMenu EmptyContextMenu
        {
            get
            {
                // The menu is created once on first access and the same instance is returned after
                // that.
                if (this._EmptyContextMenu == null)
                    this._EmptyContextMenu = new ContextMenu();
                return this._EmptyContextMenu;
            }
        }
        #endregion

        #region Explicit Interface Implementation

        Control IJanusControl.Control
        {
            get { return this; }
        }

        object IJanusControl.DataSource
        {
            get { return this.DataSource; }
        }

        string IJanusControl.DataMember
        {
            get { return this.DataMember; }
        }

        object IJanusControl.CreateObject(Type type)
        {
            // Maps each framework interface type to a new TimeLine-specific object. Both
            // IJanusControl and IJanusFieldOwner yield a new TimeLine, because the control is its
            // own field owner; any other type throws NotSupportedException.
            if (type == typeof(IJanusControl))
                return new TimeLine();
            if (type == typeof(IJanusField))
                return new TimeLineField();
            if (type == typeof(IJanusFieldOwner))
                return new TimeLine();
            if (type == typeof(IJanusFilterCondition))
                return new TimeLineFilterCondition();
            if (type == typeof(IJanusFormatCondition))
                return new TimeLineFormatCondition();
            if (type == typeof(IJanusFormatStyle))
                return new TimeLineFormatStyle();
            if (type == typeof(IJanusGroup))
                return new TimeLineGroup();
            if (type == typeof(IJanusGroupHeaderTotal))
                return new TimeLineGroupHeaderTotal();
            throw new NotSupportedException();
        }

        bool IJanusControl.CanHaveRootFieldOwner
        {
            get { return true; }
        }

        IJanusFieldOwner IJanusControl.RootFieldOwner
        {
            // The control is its own root field owner; the setter always throws
            // NotSupportedException.
            get { return this; }
            set { throw new NotSupportedException(); }
        }

        int IJanusControl.FieldOwnersCount
        {
            // There is exactly one field owner, so GetFieldOwner ignores its index and returns the
            // control for any value.
            get { return 1; }
        }

        IJanusFieldOwner IJanusControl.GetFieldOwner(int index)
        {
            return this;
        }

        IJanusLayout IJanusControl.GetLayout()
        {
            return this.GetLayout();
        }

        string IJanusControl.GetVersionString()
        {
            return this.GetTimeLineVersion();
        }

        ImageList IJanusControl.ImageList
        {
            get { return SmallImageList; }
        }

        ImageList IJanusControl.LargeImageList
        {
            get { return null; }
        }

        System.Collections.IList IJanusControl.Layouts
        {
            get { return _Layouts; }
        }

        void IJanusControl.LoadJanusLayout(IJanusLayout layout)
        {
            // Any other layout type is rejected with InvalidOperationException before the cast can
            // fail.
            if (!(layout is TimeLineLayout))
                throw new InvalidOperationException();
            this.LoadLayout((TimeLineLayout)layout);
        }

        void IJanusControl.LoadLayout(System.IO.Stream stream)
        {
            LoadLayoutFile(stream);
        }

        void IJanusControl.SaveLayout(System.IO.Stream stream)
        {
            SaveLayoutFile(stream);
        }

        void IJanusControl.SaveItems(Stream stream)
        {
            SaveItems(stream);
        }

        void IJanusControl.LoadItems(Stream stream)
        {
            LoadItems(stream);
        }

        void IJanusControl.LoadItems(Stream stream, bool RefreshLayoutItems)
        {
            LoadItems(stream, RefreshLayoutItems);
        }

        IJanusWatermarkImage IJanusControl.WatermarkImage
        {
            get { return this.WatermarkImage; }
        }


        bool IJanusControl.Supports(ControlSupportedFeature feature)
        {
            // The ten listed features report true. MultipleFieldOwners and any unlisted feature
            // report false, which matches the single field owner above.
            switch (feature)
            {
                case ControlSupportedFeature.CompleteLayouts:
                case ControlSupportedFeature.FormatConditions:
                case ControlSupportedFeature.GridLines:
                case ControlSupportedFeature.GroupHeaderTotals:
                case ControlSupportedFeature.Groups:
                case ControlSupportedFeature.InlineTextEditingControl:
                case ControlSupportedFeature.LargeImageList:
                case ControlSupportedFeature.StoredFilters:
                case ControlSupportedFeature.WatermarkImage:
                case ControlSupportedFeature.BackgroundImage:
                    return true;
                case ControlSupportedFeature.MultipleFieldOwners:
                default:
                    return false;
            }
        }

        IJanusLayout IJanusControl.CreateLayoutFromStream(Stream stream)
        {
            // The three layout factories hand the stream, XML reader or XML string to the matching
            // TimeLineLayout static method.
            return TimeLineLayout.FromStream(stream);
        }

        IJanusLayout IJanusControl.CreateLayoutFromXMLReader(XmlReader reader)
        {
            return TimeLineLayout.FromXMLReader(reader);
        }

        IJanusLayout IJanusControl.CreateLayoutFromXMLString(string xml)
        {
            return TimeLineLayout.FromXMLString(xml);
        }

        Type IJanusControl.PredefinedFormatStyles
        {
            get { return typeof(TimeLineFormatStylePredefined); }
        }


        bool IJanusFieldOwner.Supports(FieldOwnerSupportedFeature feature)
        {
            // The six listed features report true; AddColumnsInLabels and any unlisted feature
            // report false.
            switch (feature)
            {
                case FieldOwnerSupportedFeature.FormatConditions:
                case FieldOwnerSupportedFeature.GroupHeaderTotals:
                case FieldOwnerSupportedFeature.Groups:
                case FieldOwnerSupportedFeature.SortKeys:
                case FieldOwnerSupportedFeature.StoredFilterConditions:
                case FieldOwnerSupportedFeature.FilterCondition:
                    return true;
                case FieldOwnerSupportedFeature.AddColumnsInLabels:
                default:
                    return false;
            }


        }

        IJanusControl IJanusFieldOwner.Owner
        {
            get { return this; }
        }

        System.Collections.IList IJanusFieldOwner.Fields
        {
            get { return this._Fields; }
        }

        IJanusFilterCondition IJanusFieldOwner.FilterCondition
        {
            get { return (IJanusFilterCondition)this._FilterCondition; }
            // The value is assigned through the FilterCondition property rather than the field, so
            // whatever that property's setter does also runs here.
            set { FilterCondition = (IFilterCondition)value; }
        }

        System.Collections.IList IJanusFieldOwner.FormatConditions
        {
            get { return this._FormatConditions; }
        }

        System.Collections.IList IJanusFieldOwner.GroupHeaderTotals
        {
            get { return this._GroupHeaderTotals; }
        }

        System.Collections.IList IJanusFieldOwner.Groups
        {
            get { return this._Groups; }
        }

        System.Collections.IList IJanusFieldOwner.SortKeys
        {
            get { return null; }
        }

        System.Collections.IList IJanusFieldOwner.StoredFilterConditions
        {
            get { return this._StoredFilterConditions; }
        }

        bool IJanusFieldOwner.HasChildren
        {
            // A TimeLine has no child field owners, so HasChildren is false and Children is null.
            get { return false; }
        }

        System.Collections.IList IJanusFieldOwner.Children
        {
            get { return null; }
        }
        #endregion

        #region Internal Interfaces

        TimeLine Janusy.Owner
        {
            get { return this; }
        }

        void Janusy.Invalidate()
        {
            // Calls the base class Invalidate, which marks the whole control for repaint.
            base.Invalidate();
        }

        private Calendar CreateDropDownCalendar()
        {
            // Demands unmanaged-code permission. If the demand succeeds, the calendar comes from
            // CreateNativeCalendar; if it throws SecurityException, a plain Calendar bound to this
            // control is returned instead.
            SecurityPermission permission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
            try
            {
                permission.Demand();
                return CreateNativeCalendar();
            }
            catch (System.Security.SecurityException)
            {
                return new Calendar(this);
            }
        }

        TimeLine Janusg.Owner
        {
            get { return this; }
        }

        private Calendar CreateNativeCalendar()
        {
            return new Janusad(this);
        }

        TimeLine Januso.Owner
        {
            get { return this; }
        }

        void Janusi.CloseUp(bool accepted)
        {
            // Forwards the accepted flag to CalendarCloseUp_Handler, which clears _DropDownOpened
            // and raises CalendarCloseUp.
            CalendarCloseUp_Handler(accepted);
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the drop-down <see cref="Calendar"/> control is shown.
        /// </summary>
        /// <value>The event handler.</value>
        [Description("Event fired when the drop-down Calendar is shown.")]
        public event EventHandler DropDown
        {
            // Handlers are kept in the component's EventHandlerList under _EventDropDown, so no
            // delegate field is needed per event.
            add { Events.AddHandler(_EventDropDown, value); }
            remove { Events.RemoveHandler(_EventDropDown, value); }
        }

        /// <summary>
        /// Raises the <see cref="DropDown"/> event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCalendarDropDown(EventArgs e)
        {
            // The delegate is looked up when the event is raised; a null result means no
            // subscribers, and nothing is called.
            EventHandler h = Events[_EventDropDown] as EventHandler;
            if (h != null)
                h(this, e);
        }

        /// <summary>
        /// Occurs when the drop-down <see cref="Calendar"/> control is no longer visible, 
        /// for example the user has chosen a date or the user clicks outside the <see cref="Calendar"/> control.
        /// </summary>
        /// <value>The event handler.</value>
        [Description("Event fired when the drop-down calendar is dismissed and disappears.")]
        public event EventHandler CalendarCloseUp
        {
            add { Events.AddHandler(_EventCloseUp, value); }
            remove { Events.RemoveHandler(_EventCloseUp, value); }
        }

        /// <summary>
        /// Raises the <see cref="CalendarCloseUp"/> event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCalendarCloseUp(EventArgs e)
        {
            // Same lookup pattern as OnCalendarDropDown, using the _EventCloseUp key.
            EventHandler h = Events[_EventCloseUp] as EventHandler;
            if (h != null)
                h(this, e);
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Row-level key handling. Enter, Add and Subtract change the selected row's b().a(...)
        /// state. Left and Right first try that change and otherwise move the selection to a
        /// neighbouring row. Up and Down always move the selection. Each state change calls
        /// MapRows, then AdjustVerticalScroll, then Invalidate, so row mapping is redone before the
        /// scroll and the repaint use it.
        /// </summary>
        private void OnKeysDown(Keys key)
        {
            Janusa nxtVisibleRow = null;
            switch (key)
            {
                case Keys.Enter:
                    // Only rows whose e() equals Janusf.b react. Enter passes the negation of
                    // b().g() to b().a, so each press flips that value.
                    if (this._SelectedRow != null && this._SelectedRow.e() == Janusf.b)
                    {
                        this._SelectedRow.b().a(!this._SelectedRow.b().g());
                        this.MapRows();
                        this.AdjustVerticalScroll();
                        this.Invalidate();
                    }
                    break;
                case Keys.Subtract:
                    // Subtract acts only when c() is true and Add only when c() is false, so
                    // pressing the same key again has no further effect.
                    if (this._SelectedRow.e() == Janusf.b && this._SelectedRow.c())
                    {
                        this._SelectedRow.b().a(false);
                        this.MapRows();
                        this.AdjustVerticalScroll();
                        this.Invalidate();
                    }
                    break;
                case Keys.Add:
                    if (this._SelectedRow.e() == Janusf.b && !this._SelectedRow.c())
                    {
                        this._SelectedRow.b().a(true);
                        this.MapRows();
                        this.AdjustVerticalScroll();
                        this.Invalidate();
                    }
                    break;
                case Keys.Left:
                    if (this._SelectedRow != null && this._SelectedRow.e() == Janusf.b)
                    {
                        // Left first calls b().a(false) on a row whose c() is true and stops
                        // there; only when c() is already false does it move to the previous row.
                        if (this._SelectedRow.c())
                        {
                            this._SelectedRow.b().a(false);
                            this.MapRows();
                            this.AdjustVerticalScroll();
                            this.Invalidate();
                            return;
                        }
                        // The previous row whose e() is Janusf.b becomes selected. When no such
                        // row exists above, nothing changes.
                        nxtVisibleRow = this.PrevVisibleRow();
                        if (nxtVisibleRow == null)
                            break;
                        this.ScrollSelectedRowIntoView(nxtVisibleRow);
                        this._SelectedRow = nxtVisibleRow;
                        _DragItem = null;
                        // f() is called with the new row's a() only when that value is below m().
                        // Example: with m() = 10, moving to a() = 9 calls f(9), while moving to
                        // a() = 12 leaves the scroll alone.
                        if (nxtVisibleRow.a() < this.VerticalScroll.m())
                            this.VerticalScroll.f(nxtVisibleRow.a());
                        return;
                    }
                    // With no row selected, or with a row whose e() is not Janusf.b, Left passes
                    // the drag item's StartTime, ws and RowIndex to SetSelectionBackward.
                    if (_DragItem != null)
                    {
                        nxtVisibleRow = this.PrevVisibleRow();
                        this.SetSelectionBackward(nxtVisibleRow, _DragItem.StartTime, _DragItem.ws, _DragItem.RowIndex);
                    }
                    break;
                case Keys.Right:
                    if (this._SelectedRow != null && this._SelectedRow.e() == Janusf.b)
                    {
                        if (!this._SelectedRow.c())
                        {
                            this._SelectedRow.b().a(true);
                            this.MapRows();
                            this.AdjustVerticalScroll();
                            this.Invalidate();
                            return;
                        }
                        // When b().k().f() is null, Right calls SetSelection on the current row
                        // from _FirstDate with -1 for the last two arguments, instead of moving
                        // down.
                        if (this._SelectedRow.b().k().f() == null)
                        {
                            this.SetSelection(this._SelectedRow, this._FirstDate, -1, -1);
                            break;
                        }
                        nxtVisibleRow = this.NextVisibleRow();
                        if (nxtVisibleRow == null)
                            break;
                        this.ScrollSelectedRowIntoView(nxtVisibleRow);
                        this._SelectedRow = nxtVisibleRow;
                        _DragItem = null;
                        if (nxtVisibleRow.a() + 1 <= this.VerticalScroll.m() + this.VerticalScroll.o())
                            break;
                        this.VerticalScroll.f(nxtVisibleRow.a() + 1 - this.VerticalScroll.o());
                        return;
                    }
                    if (_DragItem != null)
                    {
                        nxtVisibleRow = this.PrevVisibleRow();
                        this.SetSelection(nxtVisibleRow, _DragItem.StartTime, _DragItem.ws, _DragItem.RowIndex);
                    }
                    break;
                case Keys.Down:
                    // Down selects the next row whose e() is Janusf.b and scrolls only when that
                    // row falls past m() + o(). Example: with m() = 10 and o() = 5, a new row with
                    // a() = 15 fails the check 16 <= 15, so f(11) is called.
                    nxtVisibleRow = this.NextVisibleRow();
                    if (nxtVisibleRow == null)
                        break;
                    this.ScrollSelectedRowIntoView(nxtVisibleRow);
                    this._SelectedRow = nxtVisibleRow;
                    _DragItem = null;
                    if (nxtVisibleRow.a() + 1 <= this.VerticalScroll.m() + this.VerticalScroll.o())
                        break;
                    this.VerticalScroll.f(nxtVisibleRow.a() + 1 - this.VerticalScroll.o());
                    return;
                case Keys.Up:
                    // Up mirrors Down: f() receives the new row's a() only when that value is
                    // below m().
                    nxtVisibleRow = this.PrevVisibleRow();
                    if (nxtVisibleRow == null)
                        break;
                    this.ScrollSelectedRowIntoView(nxtVisibleRow);
                    this._SelectedRow = nxtVisibleRow;
                    _DragItem = null;
                    if (nxtVisibleRow.a() >= this.VerticalScroll.m())
                        break;
                    this.VerticalScroll.f(nxtVisibleRow.a());
                    return;
            }
        }

        private Janusa NextVisibleRow()
        {
            // Scans _Rows forward from the slot after _SelectedRow.a() and returns the first row
            // whose e() equals Janusf.b. It returns null when no row is selected or when no later
            // row qualifies.
            Janusa janusa = null;
            if (this._SelectedRow != null)
            {
                for (int index = this._SelectedRow.a() + 1; index < this._Rows.Count; ++index)
                {
                    janusa = (Janusa)this._Rows[index];
                    if (janusa.e() == Janusf.b)
                        return janusa;
                }
            }
            return null;
        }

        private Janusa PrevVisibleRow()
        {
            // Mirror of NextVisibleRow: scans backward down to index 0 and returns null at the top
            // or when no row is selected.
            Janusa janusa = null;
            if (this._SelectedRow != null)
            {
                for (int index = this._SelectedRow.a() - 1; index >= 0; --index)
                {
                    janusa = (Janusa)this._Rows[index];
                    if (janusa.e() == Janusf.b)
                        return janusa;
                }
            }
            return null;
        }

        /// <summary>
        /// Standard Windows SDK override.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first, so a subscriber that sets Handled stops all of the
            // handling below.
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            // Outside focus zone Janusk.d, or with neither a selected row nor a drag item, the
            // arrow keys move the selected date instead of the row.
            if (this.FocusZone == Janusk.d && (this._SelectedRow != null || this._DragItem != null))
            {
                this.OnKeysDown(e.KeyData);
            }
            else
            {
                // When no date is selected (MinValue), there is no date navigation.
                if (!(this._SelectedDate != System.DateTime.MinValue))
                    return;
                TimeSpan timeSpan = TimeSpan.Zero;
                switch (e.KeyData)
                {
                    case Keys.Left:
                    case Keys.Down:
                        // Left and Down step back by GetLogicalTierInterval(true) seconds; Up and
                        // Right step forward by GetLogicalTierInterval(false) seconds. Any other
                        // key leaves the span at zero and exits.
                        timeSpan = new TimeSpan(0, 0, -this.GetLogicalTierInterval(true));
                        break;
                    case Keys.Up:
                    case Keys.Right:
                        timeSpan = new TimeSpan(0, 0, this.GetLogicalTierInterval(false));
                        break;
                }
                if (timeSpan == TimeSpan.Zero)
                    return;
                DateTime date = this._SelectedDate.Add(timeSpan);
                // The local named start actually holds the range end: the new date plus
                // GetEndDateDeltaInSeconds for that date. Example: if both helper calls return
                // 3600, Right from 10:00 gives a date of 11:00 and an end of 12:00.
                DateTime start = date.AddSeconds((double)this.GetEndDateDeltaInSeconds(date, false));
                this._SelectedDate = date;
                // A date before _FirstDate becomes the new FirstDate. An end at or past
                // _LastVisibleDate moves FirstDate forward by one interval. The FirstDate setter
                // clamps the value and redraws.
                if (date < this._FirstDate)
                    this.FirstDate = date;
                else if (start >= this._LastVisibleDate)
                    this.FirstDate = this._FirstDate.AddSeconds((double)this.GetLogicalTierInterval(false));
                this._DateRange.Start = date;
                this._DateRange.End = start;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Standard Windows SDK override.
        /// </summary>
        /// <param name="keyData"></param>
        protected override bool IsInputKey(Keys keyData)
        {
            // Reporting the four arrows as input keys stops the form from using them to move
            // focus, so they reach OnKeyDown.
            if (keyData == Keys.Down || keyData == Keys.Up || keyData == Keys.Left || keyData == Keys.Right)
                return true;
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Standard Windows SDK override.
        /// </summary>
        /// <param name="keyData"></param>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // While the drop-down is open, Tab with forwarding on calls la.a(false) when la exists
            // and la.h is set, then calls UnDrop(false). Every other key goes to the calendar's
            // a(keyData), and a true result ends processing here.
            if (_DropDownOpened)
            {
                if (_ForwardingKeystrokes && keyData == Keys.Tab)
                {
                    if (_DropDownOpened)
                    {
                        if (_DropDownCalendar.la != null && _DropDownCalendar.la.h)
                        {
                            this._DropDownCalendar.la.a(false);
                        }
                        this._DropDownCalendar.UnDrop(false);
                    }
                }
                else if (this._DropDownCalendar.a(keyData))
                    return true;
            }
            if (keyData == Keys.F2 || keyData == Keys.Enter)
            {
                // F2 or Enter act only when exactly one entry of type ItemType.TimeLineItem is
                // selected. That item becomes _EditItem, and any existing editor is removed before
                // a new one may be placed.
                if (_SelectedItems.Count == 1 && _SelectedItems[0].ItemType == ItemType.TimeLineItem)
                {
                    this._EditItem = this._SelectedItems[0].Item;
                    this.RemoveEditControl();
                    if (AllowEdit && IsReadOnly(_EditItem))
                    {
                        this._EditControl = new EditControl(this, this._EditItem, _UseDefaultMenu);
                        this.Controls.Add(_EditControl);
                        // The editor's bounds come from Janusp.a on the item's w and are then
                        // clipped to the items area. Example: with X = 40, Width = 200 and
                        // ItemsAreaLeft = 100, the width becomes 140 and X becomes 100, and the
                        // editor's d flag is set to false.
                        Rectangle bounds = Janusp.a(_EditItem.w);
                        int columnsAreaLeft = ItemsAreaLeft;
                        if (bounds.X < columnsAreaLeft)
                        {
                            int width = columnsAreaLeft - bounds.X;
                            this._EditControl.d = false;
                            bounds.Width = bounds.Width - width;
                            bounds.X = columnsAreaLeft;
                        }
                        // Overflow past the client's right edge is cut off the width, and the
                        // editor's e flag is set to false.
                        if (bounds.Right > this.ClientRectangle.Right)
                        {
                            int width = bounds.Right - ClientRectangle.Right;
                            this._EditControl.e = false;
                            bounds.Width = bounds.Width - width;
                        }
                        this._EditControl.Bounds = bounds;
                    }
                }
            }
            else if (keyData == Keys.Tab && _ForwardingKeystrokes)
            {
                // Tab while forwarding keystrokes, with no drop-down handling it, ends the edit
                // and consumes the key.
                this.EndEdit();
                return true;
            }

            // Ctrl+arrows change the selected date range by one logical tier interval. Ctrl+Left
            // and Ctrl+Down step back; Ctrl+Up and Ctrl+Right step forward.
            TimeSpan span = TimeSpan.Zero;
            switch (keyData)
            {
                case Keys.Control | Keys.Left:
                case Keys.Control | Keys.Down:
                    span = new TimeSpan(0, 0, -GetLogicalTierInterval(true));
                    break;
                case Keys.Control | Keys.Up:
                case Keys.Control | Keys.Right:
                    span = new TimeSpan(0, 0, GetLogicalTierInterval(false));
                    break;
            }
            if (span != TimeSpan.Zero && _SelectedDate != DateTime.MinValue)
            {
                DateTime start = _DateRange.Start;
                DateTime end = _DateRange.End;
                // Stepping forward: when the range starts at _SelectedDate, only the end moves.
                // Example: a range of 10:00 to 11:00 with an interval of 3600 becomes 10:00 to
                // 12:00. Otherwise the start shifts by the span and the end becomes _SelectedDate
                // plus the span.
                if (span > TimeSpan.Zero)
                {
                    if (start != _SelectedDate)
                    {
                        start = start.Add(span);
                        end = _SelectedDate.Add(span);
                    }
                    else
                        end = end.Add(span);
                }
                else
                {
                    start = _DateRange.Start;
                    end = _DateRange.End.Add(span);
                    if (end <= _SelectedDate)
                    {
                        start = start.Add(span);
                        end = _SelectedDate.Add(-span);
                    }
                }
                // Same scrolling rule as OnKeyDown. Only the bottom tier's bounds are invalidated,
                // and true is returned so the key is consumed.
                if (start < _FirstDate)
                    this.FirstDate = start;
                else if (end >= _LastVisibleDate)
                    this.FirstDate = this._FirstDate.AddSeconds((double)this.GetLogicalTierInterval(false));

                _DateRange.Start = start;
                _DateRange.End = end;
                this.Invalidate(BottomTier.Bounds);
                return true;
            }
            else
                return base.ProcessDialogKey(keyData);
        }

        private void CalendarCloseUp_Handler(bool Accepted)
        {
            // The flag is cleared before anything else, so ProcessDialogKey stops routing keys to
            // the calendar.
            this._DropDownOpened = false;
            if (!Accepted)
            {
                // When Accepted is false, FirstDate is rebuilt from the calendar's CurrentDate
                // year, month and day together with the current first date's hour, minute and
                // second. Example: a first date at 14:30:15 and a calendar day D give D at
                // 14:30:15. CalendarCloseUp is raised in both cases.
                int hour = this._FirstDate.Hour;
                int minute = this._FirstDate.Minute;
                int second = this.FirstDate.Second;
                this.FirstDate = new DateTime(_DropDownCalendar.CurrentDate.Year,
                    _DropDownCalendar.CurrentDate.Month, _DropDownCalendar.CurrentDate.Day, hour, minute, second);
            }
            this.OnCalendarCloseUp(EventArgs.Empty);
        }

        /// <summary>
        /// Standard Windows SDK override.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The tooltip and bottom scroll bar are handled whether or not disposing is true, and
            // their fields are set to null so a second call skips them. _components is disposed
            // only when disposing is true, and base.Dispose runs last.
            if (this._ToolTip != null)
            {
                this._ToolTip.Dispose();
                this._ToolTip = null;
            }
            if (this._BottomScrollBar != null)
            {
                this._BottomScrollBar.q();
                this._BottomScrollBar = null;
            }
            if (disposing && this._components != null)
                this._components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the last date of the rightmost visible timescale interval.
        /// </summary>
        [Browsable(false)]
        public DateTime LastDate
        {
            // Computed on every read as the date at the client rectangle's right edge, so it
            // follows resizing, scrolling and zooming without any stored state.
            get { return GetDate(ClientRectangle.Right); }
        }

        /// <summary>
        /// Gets or sets the first visible date in the bottom tier. 
        /// </summary>
        [Category("Dates")]
        [Description("Represents the first visible date in the control")]
        public DateTime FirstDate
        {
            get { return this._FirstDate; }
            set
            {
                // The value is clamped to the _MinDate to _MaxDate range before the comparison, so
                // out-of-range values settle on the nearest bound.
                if (value < _MinDate)
                    value = _MinDate;
                if (value > _MaxDate)
                    value = _MaxDate;
                if (this._FirstDate != value)
                {
                    // For a bottom-tier interval of 0, Month or Week, the time of day is dropped.
                    // Example: with Week, 14:30 on a given day becomes midnight of that day.
                    // FirstDateChanged is then raised, followed by Redraw.
                    if (this.BottomTier.Interval == 0 || this.BottomTier.Interval == TimeLineInterval.Month || this.BottomTier.Interval == TimeLineInterval.Week)
                        value = value.Date;
                    this._FirstDate = value;
                    this.OnFirstDateChanged(EventArgs.Empty);
                    this.Redraw();
                }
            }
        }

        /// <summary>
        /// Returns the width of the interval as calculated by the TimeLine format engine
        /// </summary>
        [Browsable(false)]
        public int IntervalWidth
        {
            // Read-only: it reports the stored interval width, which starts at 100.
            get { return this._IntervalWidth; }
        }

        #endregion
    }
}
