using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Collects field edits as (display name, old, new) entries by comparing against values
    /// captured earlier.
    /// </summary>
    public class ChangesProcessing
    {
        public Dictionary<string, string> PreviousValues;
        public List<Changes> Changes;

        /// <summary>
        /// Construct Changes data according to 'PreviousValues'
        /// </summary>
        public void ConstructChanges(string field, string value)
        {
            // Non-secret overload; a stored "*****" value is still masked by the other overload.
            ConstructChanges(field, value, false);
        }

        /// <summary>
        /// Construct Changes data according to 'PreviousValues' based on the value being secret or not.
        /// </summary>
        public void ConstructChanges(string field, string value, bool secretValue)
        {
            // When the edit feature is not allowed, or PreviousValues is null, nothing is recorded
            // and Changes stays as it was.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.ClientStandAlone00Edit))
            {
                if (this.PreviousValues != null)
                {
                    if (this.Changes == null)
                    {
                        this.Changes = new List<Changes>();
                    }
                    if (this.PreviousValues.ContainsKey(field))
                    {
                        if (this.PreviousValues[field] != value)
                        {
                            string _display = field;
                            // A trailing colon is dropped from the displayed name, so "Host:"
                            // becomes "Host".
                            if (_display.EndsWith(":"))
                            {
                                _display = _display.Substring(0, _display.Length - 1);
                            }

                            // Both old and new values are masked when either the caller marks the
                            // field secret or the stored value is already "*****".
                            if (secretValue || this.PreviousValues[field] == "*****")
                            {
                                this.Changes.Add(new Changes(_display, "*****", "*****"));
                            }
                            else
                            {
                                this.Changes.Add(new Changes(_display, this.PreviousValues[field], value));
                            }
                        }
                    }
                    else
                    {
                        // A field with no earlier value is recorded with an empty old value,
                        // using the field name unchanged; a secret new value is masked.
                        this.Changes.Add(new Changes(field, "", secretValue ? "*****" : value));
                    }
                }
            }
        }

    }
}
