/*
 * Holds one filter condition as an immutable value: the constructors set every field, and the
 * properties only read them.
 */
using System;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    /// <summary>
    /// One condition of an extended filter: the column, the rule, the value and the number of the
    /// condition within the filter.
    /// </summary>
    [Serializable]
    public class ExtendedFilterNode
    {
        /// <summary>
        /// With [Serializable], these private field names are part of the binary form, so renaming
        /// one breaks reading nodes serialized under the old names.
        /// </summary>
        private string columnId;
        private ExtendedFilterRule rule;
        private string value;
        private string number;
        private FilterFieldType type;

        /// <summary>
        /// Without a type argument, the condition gets FilterFieldType.Normal.
        /// </summary>
        public ExtendedFilterNode(string columnId, ExtendedFilterRule rule, string value, string number)
            : this(columnId, rule, value, number, FilterFieldType.Normal)
        {
        }

        public ExtendedFilterNode(string columnId, ExtendedFilterRule rule, string value, string number, FilterFieldType type)
        {
            this.columnId = columnId;
            this.rule = rule;
            this.value = value;
            this.number = number;
            this.type = type;
        }

        public string ColumnId { get { return columnId; } }
        public ExtendedFilterRule Rule { get { return rule; } }
        public string Value { get { return value; } }
        public string Number { get { return number; } }
        public FilterFieldType Type { get { return type; } }
    }
}
