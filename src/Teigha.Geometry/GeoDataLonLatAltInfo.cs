/*
 * Plain value type holding a longitude, latitude and altitude as doubles, each readable and
 * writable through a property backed by an internal field.
 */
namespace Teigha.Geometry
{
	public struct GeoDataLonLatAltInfo
	{
		/// <summary>
		/// Arguments come in longitude, latitude, altitude order, which is the reverse of the field
		/// declaration order below.
		/// </summary>
		public GeoDataLonLatAltInfo(double dbLong, double dbLat, double dbAlt)
		{
			this.lon = dbLong;
			this.lat = dbLat;
			this.alt = dbAlt;
		}
		public double Altitude
		{
			get => this.alt;
			set => this.alt = value;
		}
		public double Latitude
		{
			get => this.lat;
			set => this.lat = value;
		}
		public double Longitude
		{
			get => this.lon;
			set => this.lon = value;
		}
		internal double alt;
		internal double lat;
		internal double lon;
	}
}
