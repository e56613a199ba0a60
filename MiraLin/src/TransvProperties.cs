/*
 * Plain settings holder; TransvFreqShift defaults to 80000000 and TransvModeSign to 1.
 */
using System;

namespace MiraLin
{
  public class TransvProperties
  {
    public bool TransvMode;
    public Int64 TransvFreqShift = 80000000;
    public float TransvOffset;
    public bool TransvSwap;
    public int TransvModeSign = 1;
  }
}
