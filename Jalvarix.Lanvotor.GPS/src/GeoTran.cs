using System;

namespace Lanvotor
{
	/// <summary>
	/// Převod WGS-84 -> S-JTSK (Křovákovo zobrazení): WGS-84 zeměpisné -> geocentrické (h = 0),
	/// sedmiprvková Helmertova transformace na Besselův elipsoid (EPSG:1623 "S-JTSK to WGS 84 (1)",
	/// Position Vector, použitá obráceně; přesnost kolem 1 m), Besselovy zeměpisné souřadnice,
	/// Gaussovo konformní zobrazení na kouli a konformní kuželové zobrazení v obecné poloze
	/// (vzorce EPSG Guidance Note 7-2, metoda 9819).
	/// Konvence: JtskLongitude = Y (ve směru rovnoběžek, k západu), JtskLatitude = X (ve směru
	/// poledníků, k jihu), obě kladné v metrech jako v S-JTSK; GpsReader tak ukládá Y do sloupce X
	/// (vodorovná osa mapy) a X do sloupce Y.
	/// </summary>
	public class GeoTran
	{
		public double WgsLatitude { get; set; }
		public double WgsLongitude { get; set; }
		public double JtskLatitude { get; set; }
		public double JtskLongitude { get; set; }
		/// <summary>
		/// false pro NaN nebo bod mimo oblast platnosti S-JTSK (EPSG: 47,73..51,06 N, 12,09..22,56 E).
		/// </summary>
		public bool IsTranOK { get; private set; }

		private const double Deg = Math.PI / 180, Sec = Deg / 3600;

		public void TranWgs84ToJtsk()
		{
			IsTranOK = false;
			if (!(WgsLatitude >= 47.73 && WgsLatitude <= 51.06 && WgsLongitude >= 12.09 && WgsLongitude <= 22.56))
				return;
			// WGS-84 -> geocentrické
			double e2 = E2(298.257223563), lat = WgsLatitude * Deg, lon = WgsLongitude * Deg;
			double n = 6378137.0 / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat));
			double x = n * Math.Cos(lat) * Math.Cos(lon) - 570.8;
			double y = n * Math.Cos(lat) * Math.Sin(lon) - 85.7;
			double z = n * (1 - e2) * Math.Sin(lat) - 462.8;
			// obrácená Helmertova transformace: (X - T) / (1 + s) otočené transponovanou maticí
			double s = 1 + 3.56e-6, rx = 4.998 * Sec, ry = 1.587 * Sec, rz = 5.261 * Sec;
			double xb = (x + rz * y - ry * z) / s, yb = (-rz * x + y + rx * z) / s, zb = (ry * x - rx * y + z) / s;
			// geocentrické -> Besselovy zeměpisné
			double a = 6377397.155;
			e2 = E2(299.1528128);
			double p = Math.Sqrt(xb * xb + yb * yb);
			lon = Math.Atan2(yb, xb);
			lat = Math.Atan2(zb, p * (1 - e2));
			for (int i = 0; i < 10; i++)
			{
				n = a / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat));
				double h = p / Math.Cos(lat) - n;
				lat = Math.Atan2(zb, p * (1 - e2 * n / (n + h)));
			}
			// Křovák
			double e = Math.Sqrt(e2), latC = 49.5 * Deg, latP = 78.5 * Deg, alphaC = (30 * 3600 + 17 * 60 + 17.30311) * Sec;
			double A = a * Math.Sqrt(1 - e2) / (1 - e2 * Math.Sin(latC) * Math.Sin(latC));
			double B = Math.Sqrt(1 + e2 * Math.Pow(Math.Cos(latC), 4) / (1 - e2));
			double g0 = Math.Asin(Math.Sin(latC) / B);
			double t0 = Math.Tan(Math.PI / 4 + g0 / 2) * Math.Pow(Ratio(e, latC), e * B / 2) / Math.Pow(Math.Tan(Math.PI / 4 + latC / 2), B);
			double nc = Math.Sin(latP), r0 = 0.9999 * A / Math.Tan(latP);
			double u = 2 * (Math.Atan(t0 * Math.Pow(Math.Tan(lat / 2 + Math.PI / 4), B) / Math.Pow(Ratio(e, lat), e * B / 2)) - Math.PI / 4);
			double v = B * ((24 + 50.0 / 60) * Deg - lon);
			double t = Math.Asin(Math.Cos(alphaC) * Math.Sin(u) + Math.Sin(alphaC) * Math.Cos(u) * Math.Cos(v));
			double d = Math.Asin(Math.Cos(u) * Math.Sin(v) / Math.Cos(t));
			double r = r0 * Math.Pow(Math.Tan(Math.PI / 4 + latP / 2), nc) / Math.Pow(Math.Tan(t / 2 + Math.PI / 4), nc);
			JtskLatitude = r * Math.Cos(nc * d);
			JtskLongitude = r * Math.Sin(nc * d);
			IsTranOK = true;
		}
		private static double E2(double invFlattening)
		{
			double f = 1 / invFlattening;
			return f * (2 - f);
		}
		private static double Ratio(double e, double lat)
		{
			return (1 + e * Math.Sin(lat)) / (1 - e * Math.Sin(lat));
		}
	}
}
