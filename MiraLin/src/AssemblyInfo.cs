using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

[assembly: AssemblyVersion("1.0.*")]
[assembly: AssemblyCopyright("Copyright © Example Author")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: NeutralResourcesLanguage("en")]
[assembly: AssemblyProduct("Sharp Panadapter ELAD FDM-S1")]
[assembly: AssemblyDescription("Sharp Panadapter for ELAD FDM-S1 Realtime FFT-Analyser SDR Transceiver")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyTitle("MiraLin")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ReceiverTests")]
