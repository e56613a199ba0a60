/*
 * Groups receiver status into one value type of public fields: four boolean flags, label and mode
 * strings, a service array and four service descriptions.
 */
using System;

namespace MiraLin
{
  public struct DRMInfoStruct
  {
    public bool SYNC;
    public bool FAC;
    public bool MSC;
    public bool SDC;

    public String DrmLabel;
    public String DrmText;
    public String SdcMode;
    public String MscMode;
    public String LableSNR;
    public String LableMode;
    public String LableInterl;
    public String LableBand;
    public String LableProtect;
    
    /// <summary>
    /// Null until assigned; copying the struct copies only this reference, so copies share one
    /// array.
    /// </summary>
    public bool[] ServiceMatrix;
    
    public String ServiceDesc1;
    public String ServiceDesc2;
    public String ServiceDesc3;
    public String ServiceDesc4;
  }
}
