namespace MiraLin
{
} // FDMDUO_BandSchedule.cs
