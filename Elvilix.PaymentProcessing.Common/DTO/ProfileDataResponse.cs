/*
 * Pairs a DataSet result with a DateTime stamp; no logic.
 */
using System;
using System.Data;

namespace Elvilix.PaymentProcessing.Common.DTO
{
    public class ProfileDataResponse
    {
        public DataSet Result { get; set; }

        public DateTime Stamp { get; set; }
    }
}
