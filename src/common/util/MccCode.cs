using System;
using System.Linq;

namespace common.util
{
	/// <summary>
	/// The country code (MCC) sent at login, taken from the Country table by the platform's country
	/// name; an unknown country gets the table's default country, as GameDB.FindCountry does.
	/// </summary>
	public static class MccCode
	{
		const short DEFAULT_MCC = 910;

		public static short GetMcc(string _country)
		{
			GDS_ClientDefine.GDS_Country country = singleton<GameDB>.instance.DB_Country.DataList.Values
				.FirstOrDefault(data => string.Equals(data.CountryName, _country, StringComparison.OrdinalIgnoreCase));
			return (null != country) ? (short)country.ID : DEFAULT_MCC;
		}
	}
}
