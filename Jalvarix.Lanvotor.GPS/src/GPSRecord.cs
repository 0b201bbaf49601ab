using System;

namespace Jalvarix.Lanvotor.GPS
{
  using Imap;
  using global::Lanvotor;

  /// <summary>
  /// One record of GPS
  /// </summary>
  public class GPSRecord
  {
    public const string gpsKISLOK = "KISLOK";
    public const string gpsSeparator = "*";
    public const string gpsIsGPS = "02";
    private bool isEmpty = true;
    private string mobileIMEI = "";
    private string from = "";
    private bool isGPS = false;
    private bool isJTSK = false;
    private double latitude = 0.0;
    private double longitude = 0.0;
    private DateTime dateGPS = new DateTime(0);
    private DateTime dateMailReceived = new DateTime(0);
    private GeoTran geoTran = new GeoTran();

    public bool IsEmpty
    {
      get { return isEmpty; }
    }
    public bool IsGPS//record is gps record
    {
      get { return isGPS; }
    }
    public bool IsJTSK // coordinates are in JTSK type
    {
      get { return isJTSK; }
    }
    /// <summary>
    /// Mobile phone id
    /// </summary>
    public string MobileIMEI
    {
      get { return mobileIMEI; }
    }
    public string From
    {
      get { return from; }
      set { from = value; }
    }

    /// <summary>
    /// latitude N in degrees
    /// </summary>
    public double Latitude
    {
      get { return latitude; }
    }
    /// <summary>
    /// longitude E in degrees
    /// </summary>
    public double Longitude
    {
      get { return longitude; }
    }
    /// <summary>
    /// Date the GPS was taken from GPS satelite
    /// </summary>
    public DateTime DateGPS
    {
      get { return dateGPS; }
    }
    /// <summary>
    /// Date the GPS message was received
    /// </summary>
    public DateTime DateMailReceived
    {
      get { return dateMailReceived; }
      set { dateMailReceived = value; }
    }
    /// <summary>
    /// Creates GPS Record from the text of the mail
    /// </summary>
    /// <param name="mailGPS">Mail</param>
    /// <param name="jtsk">Send back coordinates in JTSK type</param>
    public GPSRecord(string mailGPS, bool jtsk)
    {
      // An empty subject leaves a record with IsEmpty true and IsGPS false.
      if (mailGPS == string.Empty)
        return;
      isEmpty = false;
      isJTSK = jtsk;
      ParseGPS(mailGPS);
    }
    /// <summary>
    /// Parse the GPS info
    /// </summary>
    /// <param name="mailGPS">Info from mail</param>
    private void ParseGPS(string mailGPS)
    {
      // from the subject take the GPS message
      int indexOf = mailGPS.IndexOf(gpsKISLOK);
      // The subject must start with the tag itself; a tag found later in the text, or no tag at
      // all, leaves the record not GPS, so Parse skips it.
      if (indexOf != 0)
        return;// not KISLOK GPS messag
      mailGPS = mailGPS.Substring(indexOf + gpsKISLOK.Length);
      indexOf = mailGPS.IndexOf(gpsSeparator);
      if (indexOf != 0)
        return;// not KISLOK GPS messag
      mailGPS = mailGPS.Substring(gpsSeparator.Length);
      // from the subject take the IMEI
      indexOf = mailGPS.IndexOf(gpsSeparator);

      // An IMEI is exactly 15 characters; a separator at any other position throws before the ID
      // is read.
      int mobileLength = 15;
      if (indexOf != mobileLength)
        ParseError(mailGPS);
      mobileIMEI = mailGPS.Substring(0, mobileLength);
      mailGPS = mailGPS.Substring(indexOf + gpsSeparator.Length);
      // Only type "02" carries a position; any other type returns with IsGPS false and the IMEI
      // already filled in.
      indexOf = mailGPS.IndexOf(gpsIsGPS + gpsSeparator);
      if (indexOf != 0)
        return;// not GPS message
      mailGPS = mailGPS.Substring(gpsIsGPS.Length + gpsSeparator.Length);
      // read the GPS position
      indexOf = mailGPS.IndexOf(gpsSeparator);
      // A message with no separator after the position gives -1 here, and Substring then throws.
      string gpsPos = mailGPS.Substring(0, indexOf);
      string gpsDate = mailGPS.Substring(indexOf + gpsSeparator.Length);
      // The fix time is parsed with the current thread culture, so the accepted date format
      // depends on the machine running this.
      dateGPS = DateTime.Parse(gpsDate);
      // A decimal comma becomes a point so that the en-GB culture below parses it, e.g.
      // "N49,21511" reads as 49.21511.
      if (gpsPos.Contains(","))
        gpsPos = gpsPos.Replace(",", ".");
      ParseGPSPos(gpsPos);
      // Set last, so any throw above leaves IsGPS false.
      isGPS = true;
    }
    /// <summary>
    /// Parses the GPS coordinate
    /// </summary>
    /// <param name="gpsPos">text of GPS coordinate</param>
    private void ParseGPSPos(string gpsPos)
    {
      // Example "N49.21511 E15.59495"
      int indexOf = gpsPos.IndexOf(" ");
      // Latitude and longitude must be split by a single space, latitude first.
      if (indexOf < 0)
        ParseError(gpsPos);
      double numDouble;
      System.Globalization.NumberStyles numberStyles =
          System.Globalization.NumberStyles.Number;
      System.Globalization.CultureInfo cultureInfo =
          System.Globalization.CultureInfo.CreateSpecificCulture("en-GB");

      string latituteStr = gpsPos.Substring(0, indexOf);
      if (latituteStr.StartsWith("N"))
      {
        bool numberParseOK = double.TryParse(
            latituteStr.Substring(1),
            numberStyles,
            cultureInfo,
            out numDouble);
        if (!numberParseOK)
          ParseError(gpsPos);
        latitude = numDouble;
      }
      else if (latituteStr.StartsWith("S"))
      {
        bool numberParseOK = double.TryParse(
            latituteStr.Substring(1),
            numberStyles,
            cultureInfo,
            out numDouble);
        if (!numberParseOK)
          ParseError(gpsPos);
        // South and west are stored as negative degrees, so "S12.5 W3.25" gives -12.5 and -3.25.
        latitude = -numDouble;
      }
      else
        ParseError(gpsPos);

      // longitude
      string longitudeStr = gpsPos.Substring(indexOf + 1);
      if (longitudeStr.StartsWith("E"))
      {
        bool numberParseOK = double.TryParse(
        longitudeStr.Substring(1),
            numberStyles,
            cultureInfo,
            out numDouble);
        if (!numberParseOK)
          ParseError(gpsPos);
        longitude = numDouble;
      }
      else if (longitudeStr.StartsWith("W"))
      {
        bool numberParseOK = double.TryParse(
        longitudeStr.Substring(1),
            numberStyles,
            cultureInfo,
            out numDouble);
        if (!numberParseOK)
          ParseError(gpsPos);
        longitude = -numDouble;
      }
      else
        ParseError(gpsPos);
      // coordinates should be in JTSK
      if (isJTSK)
      {
        // in case of error the coordinates will be 0.0, 0.0
        geoTran.JtskLatitude = 0.0;
        geoTran.JtskLongitude = 0.0;
        // transform wgs to jtsk
        geoTran.WgsLatitude = latitude;
        geoTran.WgsLongitude = longitude;
        geoTran.TranWgs84ToJtsk();
        if (!geoTran.IsTranOK)
          throw new Exception(
              "Chyba při převodu na JTSK souřednice v souřadnicích '" + gpsPos + "'");
        // After this, Latitude and Longitude hold grid values, not degrees; IsJTSK tells the
        // caller which kind the record holds.
        latitude = geoTran.JtskLatitude;
        longitude = geoTran.JtskLongitude;
      }
    }
    private void ParseError(string text)
    {
      throw new Exception(
          "Chyba při parsování textu GPS mailu v textu '" + text + "'");
    }
  }
}
