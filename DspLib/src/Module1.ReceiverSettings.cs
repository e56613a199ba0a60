/*
 * Holds the receiver's parameter setters and getters, each working through a Receiver pointer,
 * plus small DSP helpers they share. Setters that change a frequency or rate store the raw value
 * and derive a normalised form, mostly against a fixed 48000 or the current sample rate. They then
 * rebuild the band-pass filter with UpdateBandPassFilter and retune the oscillator with
 * SetNcoFrequency, in that order. The window and sinc builders feed DesignBandpassFilter, which
 * turns their taps into a packed FFT spectrum. Buffer readers and SetNcoFrequency poll an in-use
 * flag every millisecond, raise it while they work and clear it afterwards.
 */
using System;
using System.Text;

internal partial class Module1
{
	/// <summary>
	/// Decodes a byte array as UTF-8 by copying it into unmanaged memory and building the string
	/// from an sbyte pointer over the same length. The allocation size is read from element 0, so
	/// the array needs at least one element, and that read sits before the try, so its exception
	/// reaches the caller. A failure inside the try is written to the console and null is returned.
	/// The finally frees the block in both cases.
	/// </summary>
	public static string CliArrayToStringConversion(byte[] managedArray)
	{
		IntPtr ptr;
		string InputText = null;

		ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(managedArray[0]) * managedArray.Length);
		try
		{
			System.Runtime.InteropServices.Marshal.Copy(managedArray, 0, ptr, managedArray.Length);
			unsafe
			{
				sbyte* ch = (sbyte*)ptr.ToPointer();
				// The length argument, not a terminator, ends the string, so zero bytes inside the
				// array are decoded too.
				InputText = new string(ch, 0, managedArray.Length, new System.Text.UTF8Encoding());
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine("Exception : {0}", ex.Message);
		}
		finally
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
		}
		return InputText;
	}

	/// <summary>
	/// Writes to result the XOR of every byte of data except the last and returns true. A null
	/// array or one with fewer than two bytes returns false and leaves result untouched. Example:
	/// {1, 2, 4, 9} gives 1^2^4 = 7, and a two-byte array gives its first byte.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool XorFromString(byte[] data, byte* result)
	{
		if (data != null)
		{
			int dataLength = data.Length;
			if (dataLength >= 2)
			{
				int k = dataLength - 1;
				byte[] dataXor = new byte[k];
				if ((dataXor != null) && dataXor.Length >= 1)
				{
					Array.Copy(data, 0, dataXor, 0, k);
					// Builds a running XOR in place: each pass sets dataXor[i] to dataXor[i-1] ^
					// dataXor[i], so after index i it holds the XOR of data[0..i]. The inner loop
					// assembles that value one bit at a time, and the seed taken from data[i-1] is
					// replaced at bit 0.
					for (int i = 1; i < k; i++)
					{
						byte result_byte = data[i - 1];
						for (int j = 0; j < 8; j++)
						{
							uint n = (((uint)dataXor[i - 1] ^ ((uint)dataXor[i])) >> j) & 1;
							if (j == 0)
							{
								result_byte = (byte)(n & 1);
							}
							else
							{
								result_byte = (byte)(((n & 1) << j) | result_byte);
							}
						}
						dataXor[i] = result_byte;
					}
					*result = dataXor[k - 1];
					return true;
				}
				else
					return false;
			}
		}
		return false;
	}

	/// <summary>
	/// Normalised sinc, sin(πx)/(πx), computed in float precision, with x = 0 returned as exactly
	/// 1. Example: x = 0.5 gives 1/(π/2) ≈ 0.6366.
	/// </summary>
	internal static unsafe float Sinc(float* rI)
	{
		float z;
		if (*rI == 0.0)
		{
			z = 1f;
		}
		else
		{
			double num = (double)(*rI) * 3.1415927410125732;
			float num2 = (float)Math.Sin((double)(float)num);
			z = (float)((double)num2 / (double)(float)num);
		}
		return (float)z;
	}

	/// <summary>
	/// One-pole smoother updated in place: y becomes λ·y + (1−λ)·x, written as (y−x)·λ + x. With λ
	/// = 0.9, y = 0 and x = 1 the new y is 0.1. λ = 0 copies x and λ = 1 holds y.
	/// </summary>
	internal static unsafe void IIR1(float* rY, float rX, float rLambda)
	{
		*rY = (float)(((double)(*rY) - (double)rX) * rLambda + rX);
	}

	/// <summary>
	/// Same one-pole step, but it picks rLamUp when the input is above the current value and
	/// rLamDown otherwise, including when they are equal, so rises and falls settle at different
	/// speeds. Returns the new value instead of writing through a pointer.
	/// </summary>
	internal static float IIR1TwoSided(float rY, float rX, float rLamUp, float rLamDown)
	{
		if ((double)rX > (double)rY)
		{
			rY = (float)(((double)rY - (double)rX) * rLamUp + rX);
		}
		else
		{
			rY = (float)(((double)rY - (double)rX) * rLamDown + rX);
		}
		return rY;
	}

	/// <summary>
	/// Turns a time constant in seconds and a rate in Hz into the λ used by IIR1: exp(−1/(τ·fs)).
	/// Example: τ = 0.2 s at 48000 gives exp(−1/9600) ≈ 0.999896. A zero product gives exp(−∞) = 0,
	/// so the smoother simply copies its input.
	/// </summary>
	internal static float IIR1Lam(float rTau, float rFs)
	{
		return (float)Math.Exp((double)(float)(-1.0 / ((double)rTau * (double)rFs)));
	}

	/// <summary>
	/// Frees the FIR states, FFT specs, spectrum buffers, IIR states and CW resonator buffers held
	/// by the Receiver, using the matching library free call for each kind. The pointer fields
	/// themselves are not cleared here.
	/// </summary>
	internal static unsafe void ReleaseResources(Receiver* InputData)
	{
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->TransFIRp)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->TransFIRq)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRp)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRq)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRr)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRp1)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRq1)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRr1)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRp2)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRq2)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRr2)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter.TransFIRDC)));
		ippsFFTFree_C_32fc(((FFTSpec_C_32fc*)(void*)(InputData->FFTSpecRev)));
		ippsFFTFree_C_32fc(((FFTSpec_C_32fc*)(void*)(InputData->FilterSpecRev)));
		ippsFFTFree_C_32fc(((FFTSpec_C_32fc*)(void*)(InputData->FreqPlotSpecRev)));
		ippsFree(((Ipp32fc*)(void*)(InputData->Spec)));
		ippsFree(((Ipp32fc*)(void*)(InputData->FilterSpec)));
		ippsFree(((Ipp32fc*)(void*)(InputData->FreqPlotSpec)));
		ippsIIRFree_32fc(((IIRState_32fc*)(void*)(InputData->DCFilter_Tracking.pState)));
		ippsIIRFree_32fc(((IIRState_32fc*)(void*)(InputData->DCFilter_Ampl.pState)));
		ippsIIRFree_32fc(((IIRState_32fc*)(void*)(InputData->DCFilter_Const.pState)));
		ippsIIRFree_32f(((IIRState_32f*)(void*)(InputData->HighpassFilter.pState)));
		ippsIIRFree_32f(((IIRState_32f*)(void*)(InputData->LowpassFilter.pState)));
		ippsIIRFree_32fc(((IIRState_32fc*)(void*)(InputData->CwFilter.pState)));
		ippsIIRFree_32fc(InputData->DemodIirStateMode0);
		ippsIIRFree_32fc(InputData->DemodIirStateMode13);
		ippsIIRFree_32fc(InputData->DemodIirStateSideband);
		ippsFree(((void*)(void*)(InputData->CwResBufferBig)));
		ippsFree(((void*)(void*)(InputData->CwResBufferSmall)));
		ippsFIRFree_32fc(((FIRState_32fc*)(void*)(InputData->Filter2.TransFIRDC)));
		ippsFFTFree_R_32f(((FFTSpec_R_32f*)(void*)(InputData->InvFFTSpecRev)));
		ippsFree(((float*)(void*)(InputData->IpqCirc)));
		// The DRM decoder library is shut down only when it is marked as loaded, and its return
		// value is stored in lpDrmCdLibInit, just as ExitDrm does.
		if ((InputData->DrmDll).isLoaded == 1)
		{
			(InputData->DrmDll).lpDrmCdLibInit = DrmCdLibDone();
		}
	}

	/// <summary>
	/// Calls PushComplexSamples on the stereo buffer before reading it. It then converts 3072
	/// complex samples into interleaved integer pairs, real part first and imaginary second, each
	/// scaled by AudioOutputScale; the cast truncates toward zero.
	/// </summary>
	internal static unsafe void FillAudioChunk(Receiver* InputData, Ipp32fc* AudioBufferStereo, int* AudioDataChunkIdx)
	{
		PushComplexSamples(InputData, AudioBufferStereo);
		// Each chunk takes 3072 pairs, or 6144 ints, so chunk index 2 starts at AudioData[12288].
		// The index only grows here: resetting it to 0 is the caller's job, and AudioData must
		// hold enough chunks for the highest index reached.
		int num = *AudioDataChunkIdx * 3072;
		int num2 = 0;
		do
		{
			InputData->AudioData[num * 2 + num2 * 2] = (int)((double)AudioBufferStereo[num2].re * (double)InputData->AudioOutputScale);
			InputData->AudioData[num * 2 + num2 * 2 + 1] = (int)((double)AudioBufferStereo[num2].im * (double)InputData->AudioOutputScale);
			num2++;
		}
		while (num2 < 3072);
		*AudioDataChunkIdx += 1;
	}

	internal static unsafe void SetAmplitude(Receiver* InputData, float Ampl)
	{
		InputData->AF_Output_Ampl = Ampl;
	}

	internal static unsafe float GetSignalLevel(Receiver* InputData)
	{
		return InputData->ActMaxLinDemodVal;
	}

	/// <summary>
	/// Stores the new rate, refreshes the mode rates and decimation, then recomputes the normalised
	/// IF centre for the current demodulator type. Only after that does it rebuild the band-pass
	/// and retune the NCO, so both use the new centre.
	/// </summary>
	internal static unsafe void SetSampleRate(Receiver* InputData, float SampleRate)
	{
		InputData->SampleRate = SampleRate;
		SetModeRates(InputData, InputData->SsbBandwidthSet);
		ConfigureDecimation(InputData);
		int num = InputData->DemodulatorType;
		// Types 0 and 13 offset the tuning frequency by the CW BFO, 7 by a fixed 12000 Hz and 11
		// by the RTTY BFO. Type 12 and any unlisted type keep the previous centre. Example: InFreq
		// 10000, CwBfoFrequency 700 and SampleRate 48000 give 9300/48000 = 0.19375.
		switch (num)
		{
			case 0:
			case 13:
				InputData->IFCentreFreq = (float)((double)(float)(InputData->InFreq - InputData->CwBfoFrequency) / (double)InputData->SampleRate);
				break;
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 8:
			case 9:
			case 10:
			case 14:
				InputData->IFCentreFreq = (float)((double)(float)InputData->InFreq / (double)InputData->SampleRate);
				break;
			case 7:
				InputData->IFCentreFreq = (float)((double)(float)(InputData->InFreq - 12000) / (double)InputData->SampleRate);
				break;
			case 11:
				InputData->IFCentreFreq = (float)((double)(float)(InputData->InFreq - InputData->RttyBfoFrequency) / (double)InputData->SampleRate);
				break;
			case 12:
				break;
		}
		UpdateBandPassFilter(InputData, InputData->BandWidthNormSet);
		SetNcoFrequency(InputData, &InputData->NCO, InputData->IFCentreFreq);
		// Only for type 7 with the DRM library loaded: the frame index, part length and FAC
		// counter restart, RSCLevel is set to 1 and the DRM info is reset.
		if (InputData->DemodulatorType == 7 && (InputData->DrmDll).isLoaded == 1)
		{
			InputData->MscFrameIdx = 0;
			InputData->PartABLenForMSCDecoder = 0;
			InputData->FAC_BlockCounter = InputData->FAC_BlockCounterInit;
			(InputData->DrmDll).DrmControl.RSCLevel = 1;
			ResetDrmInfo(InputData, &InputData->DrmInfo);
		}
		int num2 = InputData->DemodulatorType;
		// Level meter time constant: 0.5 s for types 5 and 9, 0.2 s for the other listed types.
		// Types 6, 7, 8, 12 and unlisted types keep their previous value.
		switch (num2)
		{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 10:
			case 11:
			case 13:
			case 14:
				InputData->LevelMeterTau = 0.2f;
				break;
			case 5:
			case 9:
				InputData->LevelMeterTau = 0.5f;
				break;
			case 6:
				break;
			case 7:
				break;
			case 8:
				break;
			case 12:
				break;
		}
		// OverFlow is 1 only for types 9 and 14. The two noise power estimates are zeroed only
		// when OverFlow changes to 1, not when it already was 1, and the overflow counter restarts
		// on every call.
		if (num2 != 9 && num2 != 14)
		{
			if (InputData->OverFlow != 0)
			{
				InputData->OverFlow = 0;
			}
		}
		else
		{
			if (InputData->OverFlow != 1)
			{
				InputData->OverFlow = 1;
				InputData->TotalNoPowerEst = 0f;
				InputData->ShortTermNoPowerEst = 0f;
			}
		}
		InputData->OverFlowCounter = 0;
	}

	internal static unsafe int GetFrequency(Receiver* InputData)
	{
		return InputData->InFreq;
	}

	internal static unsafe int GetMode(Receiver* InputData)
	{
		return InputData->DemodulatorType;
	}

	/// <summary>
	/// Normalises against SampleRateFMMPX, not SampleRate. It keeps both the Hz value, for
	/// GetBandWidth, and the normalised value, which later filter rebuilds reuse. Example: 12000 Hz
	/// at 48000 gives 0.25.
	/// </summary>
	internal static unsafe void SetBandWidth(Receiver* InputData, int BandWidth)
	{
		InputData->BandWidthSet = BandWidth;
		float num = (float)((double)((float)BandWidth) / (double)InputData->SampleRateFMMPX);
		InputData->BandWidthNormSet = num;
		UpdateBandPassFilter(InputData, num);
	}

	internal static unsafe int GetBandWidth(Receiver* InputData)
	{
		return InputData->BandWidthSet;
	}

	/// <summary>
	/// Stores the start frequency in SsbBandwidthSet and normalises it by a fixed 48000 whatever
	/// the sample rate, so 300 Hz gives 0.00625. It then rebuilds the band-pass with the stored
	/// normalised bandwidth.
	/// </summary>
	internal static unsafe void SetSsbStartFrequency(Receiver* InputData, int SsbStartFrequency)
	{
		InputData->SsbBandwidthSet = SsbStartFrequency;
		InputData->SsbBandwidthNorm = (float)SsbStartFrequency / 48000f;
		UpdateBandPassFilter(InputData, InputData->BandWidthNormSet);
	}

	/// <summary>
	/// Normalises the BFO against both 48000 and 6000 (700 Hz gives ≈0.01458 and ≈0.11667) and the
	/// shift against 48000. Only types 0, 13, 1 and 2 recompute the IF centre and rebuild the
	/// filter and NCO; every other type returns once the values are stored.
	/// </summary>
	internal static unsafe void SetCwFrequencies(Receiver* InputData, int CwBfoFrequency, int CwShDeltaFrequency)
	{
		InputData->CwBfoFrequency = CwBfoFrequency;
		InputData->CwShDeltaFrequency = CwShDeltaFrequency;
		float num = (float)CwBfoFrequency;
		InputData->CwBfoFrequencyNorm = num / 48000f;
		InputData->CwBfoFrequencyNormSmall = num / 6000f;
		InputData->CwShDeltaFrequencyNorm = (float)CwShDeltaFrequency / 48000f;
		int num2 = InputData->DemodulatorType;
		switch (num2)
		{
			case 0:
			case 13:
				InputData->IFCentreFreq = (float)((double)(float)(InputData->InFreq - CwBfoFrequency) / (double)InputData->SampleRate);
				break;
			case 1:
			case 2:
				InputData->IFCentreFreq = (float)((double)(float)InputData->InFreq / (double)InputData->SampleRate);
				break;
			default:
				return;
		}
		UpdateBandPassFilter(InputData, InputData->BandWidthNormSet);
		SetNcoFrequency(InputData, &InputData->NCO, InputData->IFCentreFreq);
	}

	/// <summary>
	/// Only type 11 retunes at once. Otherwise the new BFO is just stored, and SetSampleRate uses
	/// it the next time it runs with type 11.
	/// </summary>
	internal static unsafe void SetRttyBfoFrequency(Receiver* InputData, int RttyBfoFrequency)
	{
		InputData->RttyBfoFrequency = RttyBfoFrequency;
		InputData->RttyBfoFrequencyNorm = (float)RttyBfoFrequency / 48000f;
		if (InputData->DemodulatorType == 11)
		{
			InputData->IFCentreFreq = (float)((double)(float)(InputData->InFreq - RttyBfoFrequency) / (double)InputData->SampleRate);
			UpdateBandPassFilter(InputData, InputData->BandWidthNormSet);
			SetNcoFrequency(InputData, &InputData->NCO, InputData->IFCentreFreq);
		}
	}

	internal static unsafe void SetThresholdLevel(Receiver* InputData, float ThrLevel)
	{
		InputData->ECNSR_ThresholdLevelProc = ThrLevel;
	}

	internal static unsafe void SetSquelchEnabled(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool OnOff)
	{
		InputData->ECNSR_ProcCfgOnOff = OnOff;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSquelchOpen(Receiver* InputData)
	{
		// With squelch processing off the squelch always reads open. With it on, open means
		// TimeDomNoizeSupprOn is non-zero.
		if (InputData->ECNSR_ProcCfgOnOff)
		{
			return InputData->TimeDomNoizeSupprOn != 0;
		}
		return true;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsDecoderActive(Receiver* InputData)
	{
		return InputData->FMMPXSigDetected != 0;
	}

	internal static unsafe void SetMonoMode(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool MonoOnOff)
	{
		InputData->FMMPXMonoDecodingOn = MonoOnOff;
	}

	internal static unsafe void SetRdsEnabled(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool RdsOnOff)
	{
		InputData->FMMPXRdsDecodingOn = RdsOnOff;
	}

	/// <summary>
	/// Does nothing if the option is unchanged. Otherwise it stores the option and, when type 14 is
	/// active, re-runs SetDemodulator(14) so the option applies at once; for other types it is only
	/// stored.
	/// </summary>
	internal static unsafe void SetDemodMode(Receiver* InputData, int Mode)
	{
		if (Mode != InputData->FilterOptDuringFMMPX)
		{
			InputData->FilterOptDuringFMMPX = Mode;
			if (InputData->DemodulatorType == 14)
			{
				SetDemodulator(InputData, 14);
			}
		}
	}

	/// <summary>
	/// Returns SampleRateFMMPX, not the SampleRate field that SetSampleRate writes.
	/// </summary>
	internal static unsafe float GetSampleRate(Receiver* InputData)
	{
		return InputData->SampleRateFMMPX;
	}

	/// <summary>
	/// Starts the DRM decoder library with the stored file name and the shared buffer, clears its
	/// control block, and only then writes the active service into it.
	/// </summary>
	internal static unsafe void InitDrm(Receiver* InputData)
	{
		(InputData->DrmDll).lpDrmCdLibInit = DrmCdLibInit((sbyte*)(InputData->DrmDll).FileName, DrmDecoder.DrmCdLibBuffer.Shared);
		DrmCdLibClearControl(&(InputData->DrmDll).DrmControl);
		(InputData->DrmDll).DrmControl.Service = (short)(InputData->ActiveServiceIdx);
	}

	internal static unsafe void ExitDrm(Receiver* InputData)
	{
		(InputData->DrmDll).lpDrmCdLibInit = DrmCdLibDone();
	}

	/// <summary>
	/// Service indexes IsServiceValid directly, so every value from 0 to 255 must fall inside that
	/// array. ServiceBackup is updated only when the chosen service is marked valid, so an invalid
	/// choice leaves the last valid one in place.
	/// </summary>
	internal static unsafe void SetDrmService(Receiver* InputData, byte Service)
	{
		InputData->ActiveServiceIdx = Service;
		(InputData->DrmDll).DrmControl.Service = (short)Service;
		if (InputData->DrmInfo.IsServiceValid[Service] == 1)
		{
			(InputData->DrmDll).DrmControl.ServiceBackup = (short)Service;
		}
	}

	/// <summary>
	/// Clamps the index to 0–100 and maps it linearly to a Q value of 0.98 + 0.00019·idx: 0 gives
	/// 0.98, 50 gives 0.9895 and 100 gives 0.999. The three resonator setters run only after
	/// CwResOn and CwResQval are both stored.
	/// </summary>
	internal static unsafe void ConfigureCwResonator(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool CwResOn, int CwResQfactorIdx)
	{
		InputData->CwResOn = CwResOn;
		if (CwResQfactorIdx < 0)
		{
			CwResQfactorIdx = 0;
		}
		else if (CwResQfactorIdx > 100)
		{
			CwResQfactorIdx = 100;
		}
		InputData->CwResQval = (float)((double)((float)CwResQfactorIdx) * 1.8999999156221747E-4 + 0.9800000190734863);
		SetCwResonator(InputData);
		SetCwShiftResonator(InputData);
		SetCwNarrowResonator(InputData);
	}

	/// <summary>
	/// Same clamping and Q mapping as ConfigureCwResonator, but applied through the Alt versions of
	/// the three resonator setters.
	/// </summary>
	internal static unsafe void ConfigureCwResonatorAlt(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool CwResOn, int CwResQfactorIdx)
	{
		InputData->CwResOn = CwResOn;
		if (CwResQfactorIdx < 0)
		{
			CwResQfactorIdx = 0;
		}
		else if (CwResQfactorIdx > 100)
		{
			CwResQfactorIdx = 100;
		}
		InputData->CwResQval = (float)((double)((float)CwResQfactorIdx) * 1.8999999156221747E-4 + 0.9800000190734863);
		SetCwResonatorAlt(InputData);
		SetCwShiftResonatorAlt(InputData);
		SetCwNarrowResonatorAlt(InputData);
	}

	/// <summary>
	/// Designs a 1024-tap band-pass and stores its spectrum. A windowed sinc low-pass of full width
	/// stop−start is moved to the band centre by cosine modulation, zero-padded to 4096 and
	/// transformed in place. Example: 300–3000 Hz gives width 2700 (NormBW 0.05625) and centre 1650
	/// Hz.
	/// </summary>
	internal static unsafe void DesignBandpassFilter(Receiver* InputData, int FilterFreqStart, int FilterFreqStop)
	{
		InputData->FilterFreqStart = FilterFreqStart;
		InputData->FilterFreqStop = FilterFreqStop;
		float num = (float)(FilterFreqStop - FilterFreqStart);
		float num2 = (float)(FilterFreqStart + FilterFreqStop) * 0.5f;
		float* window = InputData->NotchWindow;
		FillBlackmanHarrisWindow(InputData, window, 1024);
		BuildSincFilter(InputData, num / 48000f, window, InputData->PilotNotchFilter, 1024);
		float* spectrum = InputData->NotchFilterSpectrum;
		// Only the first 1024 of the 4096 entries are written below, so zeroing first supplies the
		// padding.
		ippsZero_32f(spectrum, 4096);
		int num3 = 0;
		// Radians per sample at the centre frequency for a 48000 rate. Multiplying the taps by
		// this cosine moves the passband from around 0 Hz to around the centre and halves its
		// gain, which the factor 2 in BuildSincFilter offsets.
		double num4 = (double)num2 / 48000.0 * 6.2831854820251465;
		do
		{
			spectrum[num3] = (float)((double)((float)Math.Cos((double)num3 * num4)) * (double)InputData->PilotNotchFilter[num3]);
			num3++;
		}
		while (num3 < 1024);
		// Forward real FFT into packed format, overwriting the taps in place, with IpqCirc passed
		// as the work buffer.
		ippsFFTFwd_RToPack_32f_I(spectrum, ((FFTSpec_R_32f*)(void*)(InputData->InvFFTSpecRev)), (byte*)(void*)(InputData->IpqCirc));
	}

	/// <summary>
	/// Type 255 keeps the stored type; 1 selects the medium time constants, 2 the fast ones and any
	/// other type the slow ones. Each λ is exp(−1/(τ·48000)), so τ = 0.01 s gives ≈0.99792.
	/// Clipping is then cleared, and AuxAgc receives the same type and both λ values.
	/// </summary>
	internal static unsafe void ConfigureAgc(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool AgcOn, int Type)
	{
		(InputData->Agc).On = AgcOn;
		if (Type != 255)
		{
			(InputData->Agc).Type = Type;
		}
		int num = (InputData->Agc).Type;
		switch (num)
		{
		case 1:
		{
			float num2 = (InputData->Agc).MedAttack;
			(InputData->Agc).AttackLambda = (float)Math.Exp((double)(float)(-1.0 / ((double)num2 * 48000.0)));
			float num3 = (InputData->Agc).MedDecay;
			(InputData->Agc).DecayLambda = (float)Math.Exp((double)(float)(-1.0 / ((double)num3 * 48000.0)));
			break;
		}
		case 2:
		{
			float num4 = (InputData->Agc).FastAttack;
			(InputData->Agc).AttackLambda = (float)Math.Exp((double)(float)(-1.0 / ((double)num4 * 48000.0)));
			float num5 = (InputData->Agc).FastDecay;
			(InputData->Agc).DecayLambda = (float)Math.Exp((double)(float)(-1.0 / ((double)num5 * 48000.0)));
			break;
		}
		default:
		{
			float num6 = (InputData->Agc).SlowAttack;
			(InputData->Agc).AttackLambda = (float)Math.Exp((double)(float)(-1.0 / ((double)num6 * 48000.0)));
			float num7 = (InputData->Agc).SlowDecay;
			(InputData->Agc).DecayLambda = (float)Math.Exp((double)(float)(-1.0 / ((double)num7 * 48000.0)));
			break;
		}
		}
		(InputData->Agc).Clipping = 0;
		(InputData->AuxAgc).Type = num;
		(InputData->AuxAgc).AttackLambda = (InputData->Agc).AttackLambda;
		(InputData->AuxAgc).DecayLambda = (InputData->Agc).DecayLambda;
	}

	/// <summary>
	/// Stores all six time constants, then calls ConfigureAgc with type 255. That recomputes the λ
	/// values for the current type without changing the on/off state.
	/// </summary>
	internal static unsafe void SetAgcTimeConstants(Receiver* InputData, float FastAttack, float FastDecay, float MedAttack, float MedDecay, float SlowAttack, float SlowDecay)
	{
		(InputData->Agc).FastAttack = FastAttack;
		(InputData->Agc).FastDecay = FastDecay;
		(InputData->Agc).MedAttack = MedAttack;
		(InputData->Agc).MedDecay = MedDecay;
		(InputData->Agc).SlowAttack = SlowAttack;
		(InputData->Agc).SlowDecay = SlowDecay;
		ConfigureAgc(InputData, (InputData->Agc).On, 255);
	}

	internal static unsafe void SetAgcGain(Receiver* InputData, float Gain)
	{
		(InputData->Agc).Gain = Gain;
	}

	/// <summary>
	/// Reports whether Clipping is non-zero; ConfigureAgc clears it on every call.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsAgcReset(Receiver* InputData)
	{
		return (InputData->Agc).Clipping != 0;
	}

	internal static unsafe void SetAuxFilterOn(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool On)
	{
		InputData->AuxFilterOn = On;
	}

	internal static unsafe void SetAuxFilterPar1(Receiver* InputData, float Par1)
	{
		InputData->AuxFilterPar1 = Par1;
	}

	internal static unsafe void SetAuxFilterPar2(Receiver* InputData, float Par2)
	{
		InputData->AuxFilterPar2 = Par2;
	}

	internal static unsafe void SetPeakFilterOn(Receiver* InputData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool On)
	{
		InputData->PeakFilterOn = On;
	}

	internal static unsafe void SetPeakFilterPar1(Receiver* InputData, float Par1)
	{
		InputData->PeakFilterPar1 = Par1;
	}

	internal static unsafe void SetPeakFilterPar2(Receiver* InputData, float Par2)
	{
		InputData->PeakFilterPar2 = Par2;
	}

	/// <summary>
	/// Polls the in-use flag every millisecond until it is clear, raises it while copying 16384
	/// complex values from SpectrumBuffer1, then clears it. The destination must hold 16384 Ipp32fc
	/// entries, and the result is always 0.
	/// </summary>
	internal static unsafe int CopySpectrum(Receiver* InputData, Ipp32fc* SpectrumBuffer)
	{
		if (InputData->SpectrumBuffersInUse == 1)
		{
			while (InputData->SpectrumBuffersInUse == 1) Sleep(1);
		}

		InputData->SpectrumBuffersInUse = 1;
		ippsCopy_32fc((Ipp32fc*)InputData->SpectrumBuffer1, SpectrumBuffer, 16384);
		InputData->SpectrumBuffersInUse = 0;
		return 0;
	}

	/// <summary>
	/// Same flag handling for the IF plot buffer. Returns 1 when demodulator type 13 is active and
	/// 0 otherwise.
	/// </summary>
	internal static unsafe int CopySpectrumIfActive(Receiver* InputData, Ipp32fc* SpectrumBuffer)
	{
		if (InputData->IFPlotSpectrumBufferInUse == 1)
		{
			while (InputData->IFPlotSpectrumBufferInUse == 1) Sleep(1);
		}

		InputData->IFPlotSpectrumBufferInUse = 1;
		ippsCopy_32fc((Ipp32fc*)InputData->IFPlotSpectrumBuffer, SpectrumBuffer, 16384);
		InputData->IFPlotSpectrumBufferInUse = 0;
		int result;
		if (InputData->DemodulatorType == 13)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe void SetIfPlotSpectrumType(Receiver* InputData, int IFPlotSpectrumType)
	{
		InputData->IFPlotSpectrumType = IFPlotSpectrumType;
	}

	/// <summary>
	/// Same flag handling, copying 150 constellation points, so the destination must hold that
	/// many.
	/// </summary>
	internal static unsafe void CopyRdsConstellation(Receiver* InputData, Ipp32fc* RdsConstellationBuffer)
	{
		if (InputData->RdsConstellationBufferInUse == 1)
		{
			while (InputData->RdsConstellationBufferInUse == 1) Sleep(1);
		}

		InputData->RdsConstellationBufferInUse = 1;
		ippsCopy_32fc((Ipp32fc*)InputData->RdsConstellation, RdsConstellationBuffer, 150);
		InputData->RdsConstellationBufferInUse = 0;
	}

	/// <summary>
	/// Four-term cosine-sum window with sample spacing 2π/(Len−1). The first and last samples both
	/// sit at the edge value of ≈0.00036, and the coefficients sum to 1 at the centre. Len ≤ 0
	/// writes nothing, and Len must be at least 2 for the spacing to be finite.
	/// </summary>
	internal static unsafe void FillBlackmanHarrisWindow(Receiver* InputData, float* Win, int Len)
	{
		int num = 0;
		float num2 = (float)(6.2831854820251465 / (double)(float)(Len - 1));
		if (0 < Len)
		{
			do
			{
				double num3 = (double)(float)num * (double)num2;
				float num4 = (float)Math.Cos((double)((float)num3));
				float num5 = (float)Math.Cos((double)((float)(num3 * 2.0)));
				Win[num] = (float)(((0.36358189582824707 - (double)num4 * 0.48917749524116516) + (double)num5 * 0.13659949600696564) - (double)((float)Math.Cos((double)((float)(num3 * 3.0)))) * 0.010641099885106087);
				num++;
			}
			while (num < Len);
		}
	}

	/// <summary>
	/// Hann window 0.5 − 0.5·cos(2πn/(Len−1)), with both ends at 0; Len 5 gives 0, 0.5, 1, 0.5, 0.
	/// The same Len rules apply as for the window above.
	/// </summary>
	internal static unsafe void FillHannWindow(Receiver* InputData, float* Win, int Len)
	{
		int num = 0;
		float num2 = (float)(6.2831854820251465 / (double)(float)(Len - 1));
		if (0 < Len)
		{
			do
			{
				Win[num] = (float)(0.5 - (double)((float)Math.Cos((double)(float)((double)(float)num * (double)num2))) * 0.5);
				num++;
			}
			while (num < Len);
		}
	}

	/// <summary>
	/// Fills Len taps with 2·w[k]·B·sinc(n·B), where B = NormBW and n runs upward from −⌊Len/2⌋:
	/// −512…511 for 1024 taps, −2…2 for 5. B·sinc(nB) is a low-pass with unit DC gain and a
	/// passband of ±B/2 cycles per sample, so B = width/fs passes the full width. B = 0 gives
	/// all-zero taps.
	/// </summary>
	internal static unsafe void BuildSincFilter(Receiver* InputData, float NormBW, float* Win, float* FilterLP, int Len)
	{
		int num = (int)((float)Len * 0.5f);
		if (0 < Len)
		{
			int num2 = -num;
			float* ptr = FilterLP;
			float* winPtr = Win;
			int num4 = Len;
			do
			{
				float num5 = (float)((double)((float)num2) * (double)NormBW);
				float result;
				if (num5 == 0.0)
				{
					result = 1f;
				}
				else
				{
					double num6 = (double)num5 * 3.1415927410125732;
					float num7 = (float)Math.Sin((double)((float)num6));
					result = (float)((double)num7 / (double)((float)num6));
				}
				float num8 = (float)((double)result * (double)NormBW);
				*ptr = num8;
				*ptr = (float)((double)(*winPtr) * 2.0 * (double)num8);
				num2++;
				ptr++;
				winPtr++;
				num4--;
			}
			while ((uint)num4 > 0u);
		}
	}

	/// <summary>
	/// Treats the IppNCO as a row of 32-bit slots whose first byte is a busy flag. Slot 1 is set to
	/// 1, slot 2 gets the frequency value, slot 3 is zeroed and the flag is cleared. The stored
	/// value is −f wrapped into [0,1) for |f| &lt; 1: f = 0.19375 stores 0.80625, f = −0.1 stores
	/// 0.1 and f = 0 stores 0.
	/// </summary>
	internal static unsafe void InitNco(Receiver* InputData, IppNCO* NCO, float NormFrequency)
	{
		IppNCO* ptr = (NCO);
		float* ptr2 = (((float*)ptr) + 1);
		*ptr2 = 1f;
		if (NormFrequency > 0f)
		{
			IppNCO* ptr3 = (NCO);
			float* ptr4 = (((float*)ptr3) + 2);
			*ptr4 = (float)(1.0 - (double)NormFrequency);
		}
		else if (NormFrequency < 0f)
		{
			IppNCO* ptr5 = (NCO);
			float* ptr6 = (((float*)ptr5) + 2);
			*ptr6 = -NormFrequency;
		}
		else
		{
			IppNCO* ptr7 = (NCO);
			float* ptr8 = (((float*)ptr7) + 2);
			*ptr8 = 0f;
		}
		IppNCO* ptr9 = (NCO);
		float* ptr10 = (((float*)ptr9) + 3);
		*ptr10 = 0f;
		IppNCO* ptr11 = (NCO);
		byte* uCharPtr = (((byte*)ptr11) + 0);
		*uCharPtr = 0;
	}

	/// <summary>
	/// Waits while the busy byte is 1, then holds it at 1 while slot 2 is rewritten with the same
	/// mapping InitNco uses, and clears it. Slots 1 and 3 are left unchanged, so only InitNco
	/// resets them.
	/// </summary>
	internal static unsafe void SetNcoFrequency(Receiver* InputData, IppNCO* NCO, float NormFrequency)
	{
		if (*(byte*)(void*)NCO == 1)
		{
			while (*(byte*)(void*)NCO == 1) Sleep(1);
		}

		IppNCO* ptr = (NCO);
		byte* uCharPtr = (((byte*)ptr) + 0);
		*uCharPtr = 1;
		if (NormFrequency > 0f)
		{
			IppNCO* ptr2 = (NCO);
			float* ptr3 = (((float*)ptr2) + 2);
			*ptr3 = (float)(1.0 - (double)NormFrequency);
		}
		else if (NormFrequency < 0f)
		{
			IppNCO* ptr4 = (NCO);
			float* ptr5 = (((float*)ptr4) + 2);
			*ptr5 = -NormFrequency;
		}
		else
		{
			IppNCO* ptr6 = (NCO);
			float* ptr7 = (((float*)ptr6) + 2);
			*ptr7 = 0f;
		}
		IppNCO* ptr8 = (NCO);
		byte* uCharPtr2 = (((byte*)ptr8) + 0);
		*uCharPtr2 = 0;
	}
}
