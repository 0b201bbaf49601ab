/*
 * Holds the IMAP mailbox settings from which mailed GPS records are read, with built-in defaults
 * for every setting. The section handler fills a new instance from the attributes of the
 * configuration node that GPSMail requests as "GPS/gpsConfig". Whether SSL is used is never read
 * from configuration; it follows from the port.
 */
using System;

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
    /// <summary>
    /// The section handler never sets this, so it stays false unless code sets it; GPSMail.Parse
    /// passes it to each GPSRecord to choose JTSK coordinates.
    /// </summary>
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
      // Every assignment recomputes SSL: 993 gives true, 143 or any other port gives false.
      set
      {
        mailImapPort = value;
        mailImapSSL = false;
        if (mailImapPort == 993)
          mailImapSSL = true;
      }
    }
    /// <summary>
    /// Read-only, so the only way to change SSL is through MailImapPort.
    /// </summary>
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
    /// <summary>
    /// The parent and input arguments are ignored, and each call builds a fresh GPSConfig.
    /// </summary>
    public object Create(object parent, object input, XmlNode node)
    {
      GPSConfig config = new GPSConfig();
      config.MailImapServer = Tools.Xml.SafeAttributeValue(node, "mailImapServer");
      // Going through the property keeps MailImapSSL in step with the port; a non-numeric
      // attribute makes Convert.ToInt32 throw.
      config.MailImapPort = Convert.ToInt32(Tools.Xml.SafeAttributeValue(node, "mailImapPort"));
      config.MailBoxName = Tools.Xml.SafeAttributeValue(node, "mailBoxName");
      config.MailBoxPassword = Tools.Xml.SafeAttributeValue(node, "mailBoxPassword");
      config.MailBoxFolder = Tools.Xml.SafeAttributeValue(node, "mailBoxFolder");
      return config; // reference to initialized class
    }
    #endregion
  }
}
