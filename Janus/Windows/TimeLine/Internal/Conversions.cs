using Janus.Windows.Common;

namespace Janus.Windows.TimeLine.Internal
{
	/// <summary>
	/// Maps each TimeLine enum to its Janus counterpart by member name, not by numeric value, so
	/// the two enums may be numbered differently. A member added to either enum must be added to
	/// both directions, or it silently falls to that switch's default.
	/// </summary>
	internal class Conversions
	{
		/// <summary>
		/// Converte un <see cref="AggregateFunction"/> in un <see cref="JanusAggregateFunction"/>
		/// </summary>
		/// <param name="function">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusAggregateFunction Convert2Janus(AggregateFunction function)
		{
			switch(function)
			{
				// The names differ here: Average maps to Avg and StdDeviation maps to StdDev. The
				// reverse method must pair them the same way.
				case AggregateFunction.Average:
					return JanusAggregateFunction.Avg;

				case AggregateFunction.Count:
					return JanusAggregateFunction.Count;

				case AggregateFunction.Max:
					return JanusAggregateFunction.Max;

				case AggregateFunction.Min:
					return JanusAggregateFunction.Min;

				case AggregateFunction.None:
					return JanusAggregateFunction.None;

				case AggregateFunction.StdDeviation:
					return JanusAggregateFunction.StdDev;

				case AggregateFunction.Sum:
                    return JanusAggregateFunction.Sum;

                case AggregateFunction.ValueCount:
                    return JanusAggregateFunction.ValueCount;

				// Unknown values become None, so an unmapped function drops aggregation instead of
				// throwing.
				default:
					return JanusAggregateFunction.None;
			}
		}
        /// <summary>
        /// Converte un <see cref="JanusAggregateFunction"/> in un <see cref="AggregateFunction"/> 
        /// </summary>
        /// <param name="function">Valore da convertire</param>
        /// <returns>Valore convertito</returns>
        internal static AggregateFunction Convert2TimeLine(JanusAggregateFunction function)
        {
            switch (function)
            {
                case JanusAggregateFunction.Avg:
                    return AggregateFunction.Average;

                case JanusAggregateFunction.Count:
                    return AggregateFunction.Count;

                case JanusAggregateFunction.Max:
                    return AggregateFunction.Max;

                case JanusAggregateFunction.Min:
                    return AggregateFunction.Min;

                case JanusAggregateFunction.None:
                    return AggregateFunction.None;

                case JanusAggregateFunction.StdDev:
                    return AggregateFunction.StdDeviation;

                case JanusAggregateFunction.Sum:
                    return AggregateFunction.Sum;

                case JanusAggregateFunction.ValueCount:
                    return AggregateFunction.ValueCount;
                    

                // Unknown Janus values become None, matching the forward direction.
                default:
                    return AggregateFunction.None;
            }
        }

		/// <summary>
		/// Converte un <see cref="FieldCompareTarget"/> in un <see cref="JanusCompareTarget"/>
		/// </summary>
		/// <param name="function">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusCompareTarget Convert2Janus(FieldCompareTarget function)
		{
			// Only Text and Value exist in this mapping. Anything else compares by Value.
			switch(function)
			{
				case FieldCompareTarget.Text:
					return JanusCompareTarget.Text;

				case FieldCompareTarget.Value:
					return JanusCompareTarget.Value;

				default:
					return JanusCompareTarget.Value;
			}
		}
        /// <summary>
        /// Converte un <see cref="JanusCompareTarget"/> in un <see cref="FieldCompareTarget"/>
        /// </summary>
        /// <param name="function">Valore da convertire</param>
        /// <returns>Valore convertito</returns>
        internal static FieldCompareTarget Convert2TimeLine(JanusCompareTarget function)
        {
            // Anything other than Text or Value maps to Value, as in the forward method.
            switch (function)
            {
                case JanusCompareTarget.Text:
                    return FieldCompareTarget.Text;

                case JanusCompareTarget.Value:
                    return FieldCompareTarget.Value;

                default:
                    return FieldCompareTarget.Value;
            }
        }

		/// <summary>
		/// Converte un <see cref="FormatMode"/> in un <see cref="JanusFormatMode"/>
		/// </summary>
		/// <param name="function">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusFormatMode Convert2Janus(FormatMode function)
		{
			// These names differ: UseDefault maps to DisplayFormat, UseIFormattable to
			// IFormattableInterface and UseStringFormat to UserFormat. Keep this in step with
			// Convert2TimeLine(JanusFormatMode).
			switch(function)
			{
				case FormatMode.UseDefault:
					return JanusFormatMode.DisplayFormat;

				case FormatMode.UseIFormattable:
					return JanusFormatMode.IFormattableInterface;

				case FormatMode.UseStringFormat:
					return JanusFormatMode.UserFormat;

				// Unknown modes fall back to DisplayFormat, which converts back to UseDefault.
				default:
					return JanusFormatMode.DisplayFormat;
			}
		}

		/// <summary>
		/// Converte un <see cref="GroupInterval"/> in un <see cref="JanusGroupInterval"/>
		/// </summary>
		/// <param name="function">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusGroupInterval Convert2Janus(GroupInterval function)
		{
			// This is a one-to-one mapping by name. Unknown intervals become Default.
			switch(function)
			{
				case GroupInterval.Alphabetical:
					return JanusGroupInterval.Alphabetical;

				case GroupInterval.Date:
					return JanusGroupInterval.Date;

				case GroupInterval.Default:
					return JanusGroupInterval.Default;

                case GroupInterval.Hour:
                    return JanusGroupInterval.Hour;

                case GroupInterval.Minute:
                    return JanusGroupInterval.Minute;

				case GroupInterval.Month:
					return JanusGroupInterval.Month;

				case GroupInterval.Quarter:
					return JanusGroupInterval.Quarter;

                case GroupInterval.Second:
                    return JanusGroupInterval.Second;

				case GroupInterval.Text:
					return JanusGroupInterval.Text;

				case GroupInterval.Value:
					return JanusGroupInterval.Value;

				case GroupInterval.Year:
					return JanusGroupInterval.Year;

				default:
					return JanusGroupInterval.Default;
			}
		}

        /// <summary>
        /// Converte un <see cref="JanusGroupInterval"/> in un <see cref="GroupInterval"/>
        /// </summary>
        /// <param name="function">Valore da convertire</param>
        /// <returns>Valore convertito</returns>
        internal static GroupInterval Convert2Janus(JanusGroupInterval function)
        {
            // This overload is named Convert2Janus but returns GroupInterval. Callers pick it by
            // the JanusGroupInterval argument type.
            switch (function)
            {
                case JanusGroupInterval.Alphabetical:
                    return GroupInterval.Alphabetical;

                case JanusGroupInterval.Date:
                    return GroupInterval.Date;

                case JanusGroupInterval.Default:
                    return GroupInterval.Default;

                case JanusGroupInterval.Hour:
                    return GroupInterval.Hour;

                case JanusGroupInterval.Minute:
                    return GroupInterval.Minute;

                case JanusGroupInterval.Month:
                    return GroupInterval.Month;

                case JanusGroupInterval.Quarter:
                    return GroupInterval.Quarter;

                case JanusGroupInterval.Second:
                    return GroupInterval.Second;

                case JanusGroupInterval.Text:
                    return GroupInterval.Text;

                case JanusGroupInterval.Value:
                    return GroupInterval.Value;

                case JanusGroupInterval.Year:
                    return GroupInterval.Year;

                default:
                    return GroupInterval.Default;
            }
        }

		/// <summary>
		/// Converte un <see cref="JanusFormatMode"/> in un <see cref="FormatMode"/>
		/// </summary>
		/// <param name="function">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static FormatMode Convert2TimeLine(JanusFormatMode function)
		{
			// Unknown Janus modes become UseDefault, the same result DisplayFormat gives.
			switch(function)
			{
				case JanusFormatMode.DisplayFormat:
					return FormatMode.UseDefault;

				case JanusFormatMode.IFormattableInterface:
					return FormatMode.UseIFormattable;

				case JanusFormatMode.UserFormat:
					return FormatMode.UseStringFormat;

				default:
					return FormatMode.UseDefault;
			}
		}

		/// <summary>
		/// Converte un <see cref="SortOrder"/> in un <see cref="JanusSortOrder"/>
		/// </summary>
		/// <param name="function">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusSortOrder Convert2Janus(SortOrder function)
		{
			// Every value other than Descending becomes Ascending, so no unsorted state survives
			// this conversion.
			if(function == SortOrder.Descending)
				return JanusSortOrder.Descending;

			return JanusSortOrder.Ascending;
		}

		/// <summary>
		/// Converte un <see cref="JanusSortOrder"/> in un <see cref="SortOrder"/>
		/// </summary>
		/// <param name="function">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static SortOrder Convert2TimeLine(JanusSortOrder function)
		{
			// As in the forward method, only Descending is kept and everything else is Ascending.
			if(function == JanusSortOrder.Descending)
				return SortOrder.Descending;

			return SortOrder.Ascending;
		}

		/// <summary>
		/// Converte un <see cref="ConditionOperator"/> in un <see cref="JanusConditionOperator"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusConditionOperator Convert2Janus(ConditionOperator op)
		{
			// Equal has no case of its own. It reaches the default together with any unknown
			// operator, and both become Equal.
			switch(op)
			{
				case ConditionOperator.BeginsWith:
					return JanusConditionOperator.BeginsWith;

				case ConditionOperator.Between:
					return JanusConditionOperator.Between;

				case ConditionOperator.Contains:
					return JanusConditionOperator.Contains;

				case ConditionOperator.EndsWith:
					return JanusConditionOperator.EndsWith;

				case ConditionOperator.GreaterThan:
					return JanusConditionOperator.GreaterThan;

				case ConditionOperator.GreaterThanOrEqualTo:
					return JanusConditionOperator.GreaterThanOrEqualTo;

				case ConditionOperator.LessThan:
					return JanusConditionOperator.LessThan;

				case ConditionOperator.LessThanOrEqualTo:
					return JanusConditionOperator.LessThanOrEqualTo;

				case ConditionOperator.NotBetween:
					return JanusConditionOperator.NotBetween;

				case ConditionOperator.NotContains:
					return JanusConditionOperator.NotContains;

				case ConditionOperator.NotEqual:
					return JanusConditionOperator.NotEqual;

				case ConditionOperator.IsEmpty:
					return JanusConditionOperator.IsEmpty;

				case ConditionOperator.IsNull:
					return JanusConditionOperator.IsNull;

				case ConditionOperator.NotIsEmpty:
					return JanusConditionOperator.NotIsEmpty;

				case ConditionOperator.NotIsNull:
					return JanusConditionOperator.NotIsNull;
					
				default:
					return JanusConditionOperator.Equal;
			}
		}

		/// <summary>
		/// Converte un <see cref="JanusConditionOperator"/> in un <see cref="ConditionOperator"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static ConditionOperator Convert2TimeLine(JanusConditionOperator op)
		{
			// Equal and unknown operators both reach the default and become Equal, the same as in
			// the forward direction.
			switch(op)
			{
				case JanusConditionOperator.BeginsWith:
					return ConditionOperator.BeginsWith;

				case JanusConditionOperator.Between:
					return ConditionOperator.Between;

				case JanusConditionOperator.Contains:
					return ConditionOperator.Contains;

				case JanusConditionOperator.EndsWith:
					return ConditionOperator.EndsWith;

				case JanusConditionOperator.GreaterThan:
					return ConditionOperator.GreaterThan;

				case JanusConditionOperator.GreaterThanOrEqualTo:
					return ConditionOperator.GreaterThanOrEqualTo;

				case JanusConditionOperator.LessThan:
					return ConditionOperator.LessThan;

				case JanusConditionOperator.LessThanOrEqualTo:
					return ConditionOperator.LessThanOrEqualTo;

				case JanusConditionOperator.NotBetween:
					return ConditionOperator.NotBetween;

				case JanusConditionOperator.NotContains:
					return ConditionOperator.NotContains;

				case JanusConditionOperator.NotEqual:
					return ConditionOperator.NotEqual;

				case JanusConditionOperator.IsEmpty:
					return ConditionOperator.IsEmpty;

				case JanusConditionOperator.IsNull:
					return ConditionOperator.IsNull;

				case JanusConditionOperator.NotIsEmpty:
					return ConditionOperator.NotIsEmpty;

				case JanusConditionOperator.NotIsNull:
					return ConditionOperator.NotIsNull;
				default:
					return ConditionOperator.Equal;
			}
		}

		/// <summary>
		/// Converte un <see cref="LogicalOperator"/> in un <see cref="JanusLogicalOperator"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusLogicalOperator Convert2Janus(LogicalOperator op)
		{
			// None and unknown operators both reach the default and become None.
			switch(op)
			{
				case LogicalOperator.And:
					return JanusLogicalOperator.And;

				case LogicalOperator.Or:
					return JanusLogicalOperator.Or;

				case LogicalOperator.Xor:
					return JanusLogicalOperator.Xor;

				default:
					return JanusLogicalOperator.None;
			}
		}

		/// <summary>
		/// Converte un <see cref="JanusLogicalOperator"/> in un <see cref="LogicalOperator"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static LogicalOperator Convert2TimeLine(JanusLogicalOperator op)
		{
			// None and unknown values become LogicalOperator.None.
			switch(op)
			{
				case JanusLogicalOperator.And:
					return LogicalOperator.And;

				case JanusLogicalOperator.Or:
					return LogicalOperator.Or;

				case JanusLogicalOperator.Xor:
					return LogicalOperator.Xor;

				default:
					return LogicalOperator.None;
			}
		}

		/// <summary>
		/// Converte un <see cref="BackgroundGradientMode"/> in un <see cref="JanusGradientMode"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusGradientMode Convert2Janus(BackgroundGradientMode op)
		{
			// Unmapped values become JanusGradientMode.None. The reverse method turns None into
			// BackgroundGradientMode.Empty, so an unmapped value round-trips to Empty.
			switch(op)
			{
				case BackgroundGradientMode.Diagonal:
					return JanusGradientMode.Diagonal;

				case BackgroundGradientMode.DiagonalBackwards:
					return JanusGradientMode.DiagonalBackwards;

				case BackgroundGradientMode.Horizontal:
					return JanusGradientMode.Horizontal;

				case BackgroundGradientMode.Solid:
					return JanusGradientMode.Solid;

				case BackgroundGradientMode.Vertical:
					return JanusGradientMode.Vertical;

				default:
					return JanusGradientMode.None;
			}			
		}

		/// <summary>
		/// Converte un <see cref="JanusGradientMode"/> in un <see cref="BackgroundGradientMode"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static BackgroundGradientMode Convert2TimeLine(JanusGradientMode op)
		{
			// None and any unknown mode become Empty.
			switch(op)
			{
				case JanusGradientMode.Diagonal:
					return BackgroundGradientMode.Diagonal;

				case JanusGradientMode.DiagonalBackwards:
					return BackgroundGradientMode.DiagonalBackwards;

				case JanusGradientMode.Horizontal:
					return BackgroundGradientMode.Horizontal;

				case JanusGradientMode.Solid:
					return BackgroundGradientMode.Solid;

				case JanusGradientMode.Vertical:
					return BackgroundGradientMode.Vertical;

				default:
					return BackgroundGradientMode.Empty;
			}			
		}

		/// <summary>
		/// Converte un <see cref="AlphaMode"/> in un <see cref="JanusAlphaMode"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusAlphaMode Convert2Janus(AlphaMode op)
		{
			// Unmapped values become JanusAlphaMode.None, which converts back to AlphaMode.Empty.
			switch(op)
			{
				case AlphaMode.Opaque:
					return JanusAlphaMode.Opaque;

				case AlphaMode.Transparent:
					return JanusAlphaMode.Transparent;

				case AlphaMode.UseAlpha:
					return JanusAlphaMode.UseAlpha;

				default:
					return JanusAlphaMode.None;
			}			
		}

		/// <summary>
		/// Converte un <see cref="JanusAlphaMode"/> in un <see cref="AlphaMode"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static AlphaMode Convert2TimeLine(JanusAlphaMode op)
		{
			// Anything other than Opaque, Transparent or UseAlpha becomes Empty.
			switch(op)
			{
				case JanusAlphaMode.Opaque:
					return AlphaMode.Opaque;

				case JanusAlphaMode.Transparent:
					return AlphaMode.Transparent;

				case JanusAlphaMode.UseAlpha:
					return AlphaMode.UseAlpha;

				default:
					return AlphaMode.Empty;
			}			
		}

		/// <summary>
		/// Converte un <see cref="BackgroundImageDrawMode"/> in un <see cref="JanusBackgroundImageDrawMode"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusBackgroundImageDrawMode Convert2Janus(BackgroundImageDrawMode op)
		{
			// Unlike the other converters, the fallback here is
			// default(JanusBackgroundImageDrawMode). That is whichever member has the numeric
			// value zero, or plain zero if none does.
			switch(op)
			{
				case BackgroundImageDrawMode.Center:
					return JanusBackgroundImageDrawMode.Center;

				case BackgroundImageDrawMode.None:
					return JanusBackgroundImageDrawMode.None;

				case BackgroundImageDrawMode.Stretch:
					return JanusBackgroundImageDrawMode.Stretch;

				case BackgroundImageDrawMode.Tile:
					return JanusBackgroundImageDrawMode.Tile;

				default:
					return default(JanusBackgroundImageDrawMode);
			}			
		}

		/// <summary>
		/// Converte un <see cref="JanusBackgroundImageDrawMode"/> in un <see cref="BackgroundImageDrawMode"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static BackgroundImageDrawMode Convert2TimeLine(JanusBackgroundImageDrawMode op)
		{
			// Unknown values become Empty. None has its own case and stays None.
			switch(op)
			{
				case JanusBackgroundImageDrawMode.Center:
					return BackgroundImageDrawMode.Center;

				case JanusBackgroundImageDrawMode.None:
					return BackgroundImageDrawMode.None;

				case JanusBackgroundImageDrawMode.Stretch:
					return BackgroundImageDrawMode.Stretch;

				case JanusBackgroundImageDrawMode.Tile:
					return BackgroundImageDrawMode.Tile;

				default:
					return BackgroundImageDrawMode.Empty;
			}			
		}
 
		/// <summary>
		/// Converte un <see cref="TriState"/> in un <see cref="JanusTriState"/>
		/// </summary>
		/// <param name="op">Valore da convertire</param>
		/// <returns>Valore convertito</returns>
		internal static JanusTriState Convert2Janus(TriState op)
		{
			// Only True and False are mapped. Every other state becomes Default.
			switch(op)
			{
				case TriState.False:
					return JanusTriState.False;

				case TriState.True:
					return JanusTriState.True;

				default:
					return JanusTriState.Default;
			}			
		}

        /// <summary>
        /// Converte un <see cref="JanusTriState"/> in un <see cref="TriState"/>
        /// </summary>
        /// <param name="op">Valore da convertire</param>
        /// <returns>Valore convertito</returns>
        internal static TriState Convert2TimeLine(JanusTriState op)
        {
            // Default and unknown states become TriState.Empty, so Empty round-trips through
            // Default back to Empty.
            switch (op)
            {
                case JanusTriState.False:
                    return TriState.False;

                case JanusTriState.True:
                    return TriState.True;

                default:
                    return TriState.Empty;
            } 
        }
     }
}
