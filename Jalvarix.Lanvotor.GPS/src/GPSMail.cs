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
        ImapMailbox selectedMailbox = imapCommand.Select(Config.MailBoxFolder);
        // if begin date is empty fetch all, otherwise fetch only since the date
        if (System.DateTime.Equals(dateFrom, new DateTime(0)))
          this.mailbox = imapCommand.Fetch(selectedMailbox);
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
