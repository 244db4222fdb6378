/*
 * Holds region, subregion, district, city and street ids, each starting at DefaultValue (-1) until
 * it is assigned.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient {
	public class KladrData {
		public const int DefaultValue = -1;

		public KladrData() {
			this.RegionId = KladrData.DefaultValue;
			this.SubRegionId = KladrData.DefaultValue;
			this.DistrictId = KladrData.DefaultValue;
			this.CityId = KladrData.DefaultValue;
			this.StreetId = KladrData.DefaultValue;
		}
		public int CityId {
			get;
			set;
		}
		public int DistrictId {
			get;
			set;
		}
		public int RegionId {
			get;
			set;
		}
		public int StreetId {
			get;
			set;
		}
		public int SubRegionId {
			get;
			set;
		}
	}
}
