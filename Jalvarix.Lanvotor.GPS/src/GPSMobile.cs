/*
 * Stores per-phone data keyed by IMEI; GPSMail.GetMobile keeps one instance per distinct IMEI,
 * matching with string equality. The three counters start at zero and are never set here.
 */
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
