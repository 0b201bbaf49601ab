using System;
using Jalvarix.Lanvotor.GPS;
using System.Collections.Generic;

namespace Jalvarix.Lanvotor.GPS
{
  /// <summary>
  /// Information about mobile phone from which the SMS has been sent
  /// </summary>
  public class GPSMobile
  {
    private string mobileIMEI = "";
    private int nAnZdroje = 0;
    private int nAnZdrojeSkup = 0;
    private int nAnZdrojeSkupPol = 0;
    public string MobileIMEI
    {
      get { return mobileIMEI; }
      set { mobileIMEI = value; }
    }
    public int NAnZdroje
    {
      get { return nAnZdroje; }
      set { nAnZdroje = value; }
    }
    public int NAnZdrojeSkup
    {
      get { return nAnZdrojeSkup; }
      set { nAnZdrojeSkup = value; }
    }
    public int NAnZdrojeSkupPol
    {
      get { return nAnZdrojeSkupPol; }
      set { nAnZdrojeSkupPol = value; }
    }
    public GPSMobile(string mobileIMEI)
    {
      this.mobileIMEI = mobileIMEI;
    }
  }
}
namespace Jalvarix.Lanvotor.GPS
{
  using System.Configuration;
  using System.Xml;

  /// <summary>
  /// Configuration for Mailed GPS
  /// </summary>
  public class GPSConfig
  {
    private string mailImapServer = "imap.mailhost.example";
    private int mailImapPort = 143;
    private bool mailImapSSL = false;
    private string mailBoxName = "tracker@mailhost.example";
    private string mailBoxPassword = "YOUR_PASSWORD";
    private string mailBoxFolder = "INBOX";
    private bool transformGPS2JTSK = false;

    public bool TransformGPS2JTSK
    {
      get { return transformGPS2JTSK; }
      set { transformGPS2JTSK = value; }
    }

    public string MailImapServer
    {
      get { return mailImapServer; }
      set { mailImapServer = value; }
    }
    public int MailImapPort
    {
      get { return mailImapPort; }
      set
      {
        // Port 993 switches SSL on and any other port switches it off, so SSL follows the last
        // port set and has no setter of its own.
        mailImapPort = value;
        mailImapSSL = false;
        if (mailImapPort == 993)
          mailImapSSL = true;
      }
    }
    public bool MailImapSSL
    {
      get { return mailImapSSL; }
    }
    public string MailBoxName
    {
      get { return mailBoxName; }
      set { mailBoxName = value; }
    }
    public string MailBoxPassword
    {
      get { return mailBoxPassword; }
      set { mailBoxPassword = value; }
    }
    public string MailBoxFolder
    {
      get { return mailBoxFolder; }
      set { mailBoxFolder = value; }
    }
  }
  /// <summary>
  /// Handler for the Config File section GPSConfiguration
  /// </summary>
  public class GPSConfigConfigurationSectionHandler : IConfigurationSectionHandler
  {
    #region IConfigurationSectionHandler Members
    public object Create(object parent, object input, XmlNode node)
    {
      GPSConfig config = new GPSConfig();
      config.MailImapServer = Tools.Xml.SafeAttributeValue(node, "mailImapServer");
      // A missing or empty mailImapPort attribute makes Convert.ToInt32 fail or give 0.
      config.MailImapPort = Convert.ToInt32(Tools.Xml.SafeAttributeValue(node, "mailImapPort"));
      config.MailBoxName = Tools.Xml.SafeAttributeValue(node, "mailBoxName");
      config.MailBoxPassword = Tools.Xml.SafeAttributeValue(node, "mailBoxPassword");
      config.MailBoxFolder = Tools.Xml.SafeAttributeValue(node, "mailBoxFolder");
      // TransformGPS2JTSK is never read from the section, so it stays false when built from the
      // config file.
      return config; // reference to initialized class
    }
    #endregion
  }
}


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


namespace Jalvarix.Lanvotor.GPS
{
  using System.Collections.Generic;
  using System;
  using Jalvarix.Lanvotor.Imap;

  /// <summary>
  /// Mailed GPS is checked to email box and the records are parsed
  /// </summary>
  public class GPSMail
  {
    /// <summary>
    /// new DateTime(0) means no start date: Open then fetches the whole folder.
    /// </summary>
    private DateTime dateFrom = new DateTime(0);
    private GPSConfig config;
    private bool isOpen = false;
    private ImapMailbox mailbox;
    private List<GPSRecord> gpsRecords = new List<GPSRecord>();
    private List<GPSMobile> gpsMobiles = new List<GPSMobile>();

    public bool IsOpen
    {
      get { return isOpen; }
    }

    public GPSConfig Config
    {
      get { return config; }
    }
    /// <summary>
    /// the mailbox where the GPS records are read from
    /// </summary>
    public ImapMailbox MailBox
    {
      get { return mailbox; }
    }
    public List<GPSRecord> GpsRecords
    {
      get { return gpsRecords; }
      set { gpsRecords = value; }
    }
    public List<GPSMobile> GpsMobiles
    {
      get { return gpsMobiles; }
      set { gpsMobiles = value; }
    }
    /// <summary>
    /// Configuration of mailed GPS
    /// </summary>
    /// <param name="dateFrom">Parse records from this date</param>
    public GPSMail(DateTime dateFrom)
    {
      // The section must be declared as group GPS with name gpsConfig, and its handler must return
      // a GPSConfig, or the constructor throws.
      this.dateFrom = dateFrom;
      // find config
      config =
          System.Configuration.ConfigurationManager.GetSection("GPS/gpsConfig")
                  as GPSConfig;
      if (config == null)
        throw new Exception(
                @"Nebyla nalezena konfigurace GPS mailu v konfiguračním souboru !(sectionGroup name=GPS, name=gpsConfig)");
    }
    public void Open()
    {
      // A second Open does nothing, so a new date range needs a new instance or a Close first.
      if (IsOpen)
        return;
      ImapConnect imapConnect = new ImapConnect(Config.MailImapServer, Config.MailImapPort, Config.MailImapSSL);
      ImapCommand imapCommand = new ImapCommand(imapConnect);
      ImapAuthenticate imapAuthenticate =
          new ImapAuthenticate(
                  imapConnect,
                  Config.MailBoxName,
                  Config.MailBoxPassword);
      imapConnect.Open();
      try
      {
        imapAuthenticate.Login();
        // The folder must be selected before the fetch or search, since both act on the selected
        // folder.
        ImapMailbox mailbox1 = imapCommand.Select(Config.MailBoxFolder);
        // if begin date is empty fetch all, otherwise fetch only since the date
        if (System.DateTime.Equals(dateFrom, new DateTime(0)))
          this.mailbox = imapCommand.Fetch(mailbox1);
        else
          this.mailbox = imapCommand.SearchSince(dateFrom);

        // The messages are held in memory after this; Parse works without a live connection.
        imapAuthenticate.Logout();
      }
      finally
      {
        // Closed also when the login, the select or the fetch fails.
        imapConnect.Close();
      }
      isOpen = true;
    }
    /// <summary>
    /// Parse the Mail box for records
    /// </summary>
    public void Parse()
    {
      // Parse does nothing before Open.
      if (!IsOpen)
        return;
      // Each call appends to GpsRecords again, so calling Parse twice duplicates the records.
      foreach (ImapMailboxMessage message in mailbox.Messages)
      {
        // check if mail is KISLOK GPS and take the GPS position
        GPSRecord gpsRecord = new GPSRecord(message.Subject, Config.TransformGPS2JTSK);
        bool isGps = gpsRecord.IsGPS;
        // Strictly later: a message received at exactly dateFrom is skipped. With no start date
        // every dated message passes.
        bool isDateOK = message.Received > dateFrom;
        if (isGps)
        {
          if (isDateOK)
          {
            gpsRecord.DateMailReceived = message.Received;
            if (message.From != null)
              gpsRecord.From = message.From.Address;
            gpsRecords.Add(gpsRecord);
            // Registers the device the first time its IMEI appears; the result is not needed here.
            GetMobile(gpsRecord.MobileIMEI);
          }
        }
      }
    }
    /// <summary>
    /// Closes the mailbox
    /// </summary>
    public void Close()
    {
      // Only clears the flag; the connection was already closed in Open and the fetched messages
      // stay in memory.
      if (IsOpen)
        isOpen = false;
    }
    /// <summary>
    /// Finds or creates Mobile helper
    /// </summary>
    /// <param name="mobileIMEI">Mobile IMEI</param>
    /// <returns>helper or created new helper</returns>
    public GPSMobile GetMobile(string mobileIMEI)
    {
      // Linear search by exact IMEI text; fine for a few devices, but the cost grows with the
      // list.
      foreach(GPSMobile gpsMobile in gpsMobiles )
        if (gpsMobile.MobileIMEI == mobileIMEI)
          return gpsMobile;
      GPSMobile gpsMobileNew = new GPSMobile(mobileIMEI);
      gpsMobiles.Add(gpsMobileNew);
      return gpsMobileNew;
    }
    /// <summary>
    /// Runs on the finalizer thread and only resets the flag.
    /// </summary>
    ~GPSMail()
    {
      Close();
    }
  }
}
