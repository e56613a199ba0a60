/*
 * Decimates, frequency-shifts and band-pass filters complex receiver blocks with IPP signal
 * routines, keeping every buffer, filter state and setting in the Receiver structure passed as t.
 * Decimation runs a chain of half-band FIR stages and then routes the result to the 48 kHz and 192
 * kHz outputs. Mixing multiplies each block by a tone whose phase carries over between blocks.
 * Overlap-save framing makes the tail of each block the head of the next, in one complex and two
 * real variants. UpdateBandPassFilter builds the frequency-domain responses that ProcessFrame
 * applies, and the byte flags FilterBusy and NCO.Busy keep callers from touching shared filter or
 * oscillator state at the same time.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Runs the input through a cascade of half-band stages. The factor DspAudioRatio must be a power
	/// of two from 1 to 1024; any other value matches no case and leaves Ipp32fcFIRHalfBandOut
	/// unwritten.
	/// </summary>
	internal static unsafe void RunDecimationFilterBank(Receiver* t, Ipp32fc* InputDataSamples, Ipp32fc* Ipp32fcFIRHalfBandOut, Ipp32fc* Ipp32fcFIRHalfBand48kHzOut, Ipp32fc* Ipp32fcFIRHalfBand192kHzOut, int DataLen)
	{
		// Subtracting one turns each power-of-two factor into a label of the form 2^k - 1, and
		// case k runs k half-band stages whose counts halve at each stage. Example: DataLen 4096
		// with a factor of 8 selects case 7, which runs three stages with counts 2048, 1024 and
		// 512.
		switch (((t->DspAudioRatio) - 1))
		{
			case 0:
				// A factor of 1 needs no filtering, so the input is copied unchanged at full
				// length.
				Module1.ippsCopy_32fc(InputDataSamples, Ipp32fcFIRHalfBandOut, DataLen);
				break;

			case 1:
				// Every chain ends with the stage whose state is Filter.TransFIRDC, whatever the depth.
				// Its count is the final output length.
				Module1.ippsFIR_32fc(InputDataSamples, Ipp32fcFIRHalfBandOut, DataLen / 2, t->Filter.TransFIRDC);
				break;

			case 3:
			{
				// Stage states are used in a fixed order: TransFIRp, TransFIRq, TransFIRr, then
				// the 1- and 2-suffixed sets. Each state keeps its stage's history between calls,
				// so changing the factor changes which stage each state serves.
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, Ipp32fcFIRHalfBandOut, DataLen / 4, t->Filter.TransFIRDC);
				break;
			}

			case 7:
			{
				// Intermediate results pass through HalfBand1, HalfBand2 and onward in turn. Each
				// buffer must hold at least the count written into it, so HalfBand1 needs
				// DataLen/2 elements and HalfBand2 needs DataLen/4.
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, Ipp32fcFIRHalfBandOut, DataLen / 8, t->Filter.TransFIRDC);
				break;
			}

			case 15:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, (Ipp32fc*)t->HalfBand3, DataLen / 8, t->Filter.TransFIRr);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand3, Ipp32fcFIRHalfBandOut, DataLen / 16, t->Filter.TransFIRDC);
				break;
			}

			case 31:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, (Ipp32fc*)t->HalfBand3, DataLen / 8, t->Filter.TransFIRr);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand3, (Ipp32fc*)t->HalfBand4, DataLen / 16, t->Filter.TransFIRp1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand4, Ipp32fcFIRHalfBandOut, DataLen / 32, t->Filter.TransFIRDC);
				break;
			}

			case 63:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, (Ipp32fc*)t->HalfBand3, DataLen / 8, t->Filter.TransFIRr);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand3, (Ipp32fc*)t->HalfBand4, DataLen / 16, t->Filter.TransFIRp1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand4, (Ipp32fc*)t->HalfBand5, DataLen / 32, t->Filter.TransFIRq1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand5, Ipp32fcFIRHalfBandOut, DataLen / 64, t->Filter.TransFIRDC);
				break;
			}

			case 127:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, (Ipp32fc*)t->HalfBand3, DataLen / 8, t->Filter.TransFIRr);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand3, (Ipp32fc*)t->HalfBand4, DataLen / 16, t->Filter.TransFIRp1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand4, (Ipp32fc*)t->HalfBand5, DataLen / 32, t->Filter.TransFIRq1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand5, (Ipp32fc*)t->HalfBand6, DataLen / 64, t->Filter.TransFIRr1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand6, Ipp32fcFIRHalfBandOut, DataLen / 128, t->Filter.TransFIRDC);
				break;
			}

			case 255:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, (Ipp32fc*)t->HalfBand3, DataLen / 8, t->Filter.TransFIRr);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand3, (Ipp32fc*)t->HalfBand4, DataLen / 16, t->Filter.TransFIRp1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand4, (Ipp32fc*)t->HalfBand5, DataLen / 32, t->Filter.TransFIRq1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand5, (Ipp32fc*)t->HalfBand6, DataLen / 64, t->Filter.TransFIRr1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand6, (Ipp32fc*)t->HalfBand7, DataLen / 128, t->Filter.TransFIRp2);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand7, Ipp32fcFIRHalfBandOut, DataLen / 256, t->Filter.TransFIRDC);
				break;
			}

			case 511:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, (Ipp32fc*)t->HalfBand3, DataLen / 8, t->Filter.TransFIRr);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand3, (Ipp32fc*)t->HalfBand4, DataLen / 16, t->Filter.TransFIRp1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand4, (Ipp32fc*)t->HalfBand5, DataLen / 32, t->Filter.TransFIRq1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand5, (Ipp32fc*)t->HalfBand6, DataLen / 64, t->Filter.TransFIRr1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand6, (Ipp32fc*)t->HalfBand7, DataLen / 128, t->Filter.TransFIRp2);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand7, (Ipp32fc*)t->HalfBand8, DataLen / 256, t->Filter.TransFIRq2);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand8, Ipp32fcFIRHalfBandOut, DataLen / 512, t->Filter.TransFIRDC);
				break;
			}

			case 1023:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)t->HalfBand1, DataLen / 2, t->Filter.TransFIRp);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand1, (Ipp32fc*)t->HalfBand2, DataLen / 4, t->Filter.TransFIRq);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand2, (Ipp32fc*)t->HalfBand3, DataLen / 8, t->Filter.TransFIRr);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand3, (Ipp32fc*)t->HalfBand4, DataLen / 16, t->Filter.TransFIRp1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand4, (Ipp32fc*)t->HalfBand5, DataLen / 32, t->Filter.TransFIRq1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand5, (Ipp32fc*)t->HalfBand6, DataLen / 64, t->Filter.TransFIRr1);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand6, (Ipp32fc*)t->HalfBand7, DataLen / 128, t->Filter.TransFIRp2);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand7, (Ipp32fc*)t->HalfBand8, DataLen / 256, t->Filter.TransFIRq2);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand8, (Ipp32fc*)t->HalfBand9, DataLen / 512, t->Filter.TransFIRr2);
				Module1.ippsFIR_32fc((Ipp32fc*)t->HalfBand9, Ipp32fcFIRHalfBandOut, DataLen / 1024, t->Filter.TransFIRDC);
				break;
			}
		}
		// Picks how the 192 kHz and 48 kHz outputs are filled, by comparing the chosen factor with
		// DemodHilbertDecimationStep and DemodbbDecimationStep.
		int decimation = t->DspAudioRatio;
		// Example: with DspAudioRatio 2 and DemodHilbertDecimationStep 2, the chain output itself
		// becomes the 192 kHz signal and the 48 kHz output is cleared to zero.
		if (decimation == t->DemodHilbertDecimationStep)
		{
			Module1.ippsCopy_32fc(Ipp32fcFIRHalfBandOut, Ipp32fcFIRHalfBand192kHzOut, t->DemodHilbertDecimationSamples);
			Module1.ippsZero_32fc(Ipp32fcFIRHalfBand48kHzOut, t->DemodbbDecimationSamples);
		}
		else if (decimation == t->DemodbbDecimationStep)
		{
			// Here the chain output is the 48 kHz signal, so the 192 kHz signal must come from a
			// separate path.
			Module1.ippsCopy_32fc(Ipp32fcFIRHalfBandOut, Ipp32fcFIRHalfBand48kHzOut, t->DemodbbDecimationSamples);
			// A DemodHilbertDecimationStep of 1 means the 192 kHz rate equals the input rate, so the raw
			// input is copied instead of filtered.
			if (t->DemodHilbertDecimationStep != 1)
			{
				// Reads the stage input through the pointer Hilbert192In, not through
				// InputDataSamples. That pointer must already refer to the right intermediate
				// buffer.
				Module1.ippsFIR_32fc(t->Hilbert192In, Ipp32fcFIRHalfBand192kHzOut, t->DemodHilbertDecimationSamples, t->TransFIRp);
			}
			else
			{
				Module1.ippsCopy_32fc(InputDataSamples, Ipp32fcFIRHalfBand192kHzOut, t->DemodHilbertDecimationSamples);
			}
		}
		else
		{
			// In this branch the chain output feeds neither rate. Both outputs are derived from
			// the intermediate pointers Hilbert192In and Bb48In, and they use the receiver-level
			// states TransFIRp and TransFIRq, not the Filter states of the chain.
			if (t->DemodHilbertDecimationStep != 1)
			{
				Module1.ippsFIR_32fc(t->Hilbert192In, Ipp32fcFIRHalfBand192kHzOut, t->DemodHilbertDecimationSamples, t->TransFIRp);
			}
			else
			{
				Module1.ippsCopy_32fc(InputDataSamples, Ipp32fcFIRHalfBand192kHzOut, t->DemodHilbertDecimationSamples);
			}
			// Neither output rate matches here, so the 48 kHz output gets its own filter from the
			// pointer Bb48In.
			Module1.ippsFIR_32fc(t->Bb48In, Ipp32fcFIRHalfBand48kHzOut, t->DemodbbDecimationSamples, t->TransFIRq);
		}
	}

	/// <summary>
	/// Shifts the signal in frequency by multiplying it, sample by sample, by a generated complex
	/// tone of amplitude NCO.Magnitude and normalized frequency NCO.Rate. The length is always
	/// 12288 samples, whatever the caller's buffers hold, so CplxInput, CplxOutput and ToneBuffer
	/// must each have room for that many.
	/// </summary>
	internal static unsafe void MixWithOscillator(Receiver* t, Ipp32fc* CplxInput, Ipp32fc* CplxOutput)
	{
		// Waits while the flag NCO.Busy is set, then sets it. This keeps oscillator changes and
		// mixing from overlapping. The flag must be cleared on every exit.
		if ((t->NCO.Busy) == 1)
		{
			do
			{
				Module1.Sleep(1u);
			}
			while ((t->NCO.Busy) == 1);
		}
		*(sbyte*)&t->NCO.Busy = (sbyte)1;
		Ipp32fc* toneBuffer = (Ipp32fc*)t->ToneBuffer;
		// The phase NCO.Phase is passed by pointer and advanced by the call. This keeps the tone
		// continuous from one block to the next.
		Module1.ippsTone_Direct_32fc(toneBuffer, 12288, t->NCO.Magnitude, t->NCO.Rate, (float*)&t->NCO.Phase, (IppHintAlgorithm)0);
		// The element-wise product moves every frequency in the block by the tone's rate. The flag
		// is released only after this call, so the tone and the product come from the same
		// oscillator settings.
		Module1.ippsMul_32fc(CplxInput, toneBuffer, CplxOutput, 12288);
		*(sbyte*)&t->NCO.Busy = (sbyte)0;
	}

	/// <summary>
	/// Builds the complex overlap-save frame and keeps history for the next call. FftBuffer
	/// receives DspSelectedOverlapSamples old samples followed by DspNewDataBufferSize new ones.
	/// Each Ipp32fc is two floats, 8 bytes, which is why the byte offsets are multiplied by 8.
	/// </summary>
	internal static unsafe void UpdateOverlapBuffer(Receiver* t, Ipp32fc* InputDataSamples, Ipp32fc* FftBuffer, Ipp32fc* OldDataSamples)
	{
		Module1.ippsCopy_32fc(OldDataSamples, FftBuffer, t->DspSelectedOverlapSamples);
		Module1.ippsCopy_32fc(InputDataSamples, (Ipp32fc*)((t->DspSelectedOverlapSamples * 8) + (nint)FftBuffer), t->DspNewDataBufferSize);
		int newLen, shiftLen, keepLen, overlapLen;
		int frameLen = t->DspNewDataBufferSize;
		overlapLen = t->DspSelectedOverlapSamples;
		// When a frame is shorter than the overlap, one frame cannot refill the history alone.
		// Example: with an overlap of 1024 and a frame of 256, old samples 256 to 1023 slide to
		// the front, then the 256 new samples fill positions 768 to 1023. Move is used because the
		// source and destination ranges overlap.
		if (frameLen < overlapLen)
		{
			shiftLen = t->DspNewDataBufferSize;
			Module1.ippsMove_32fc((Ipp32fc*)(shiftLen * 8 + (nint)OldDataSamples), OldDataSamples, overlapLen - shiftLen);
			newLen = t->DspNewDataBufferSize;
			Module1.ippsMove_32fc(InputDataSamples, (Ipp32fc*)(((t->DspSelectedOverlapSamples) - newLen) * 8 + (nint)OldDataSamples), newLen);
		}
		else
		{
			keepLen = t->DspSelectedOverlapSamples;
			// Otherwise the newest keepLen input samples become the history. With a frame of 3072
			// and an overlap of 1024, these are input samples 2048 to 3071.
			Module1.ippsMove_32fc((Ipp32fc*)(((frameLen - keepLen) * 8) + (nint)InputDataSamples), OldDataSamples, keepLen);
		}
	}

	/// <summary>
	/// Holds the flag FilterBusy while filtering, so a filter rebuild in UpdateBandPassFilter
	/// cannot run in the middle of a frame.
	/// </summary>
	internal static unsafe void ProcessFrame(Receiver* t, Ipp32fc* InputDataSamples, Ipp32fc* OutputDataSamples, Ipp32fc* OutputDataSamplesEcssLSB)
	{
		// Polls until no rebuild holds the flag, then takes it. The flag is cleared only after
		// both paths have run, so the main and LSB responses always come from the same rebuild.
		if ((t->FilterBusy) == 1)
		{
			do
			{
				Module1.Sleep(1u);
			}
			while ((t->FilterBusy) == 1);
		}
		*(sbyte*)&t->FilterBusy = (sbyte)1;
		Ipp32fc* fftBuffer = (Ipp32fc*)t->OverlapFftBuffer;
		// The frame is assembled into OverlapFftBuffer before filtering, and both filter paths
		// below read that same buffer.
		UpdateOverlapBuffer(t, InputDataSamples, fftBuffer, (Ipp32fc*)t->OverlapOld);
		// In mode 14, DspECSSSideband selects the path. A value of 0 runs only the second
		// filter, 1 runs only the first, and any other value runs both.
		if (!(((t->DemodulatorType) == 14) && ((t->DspECSSSideband) == 0)))
		{
			FilterOverlapSave(t, fftBuffer, (Ipp32fc*)t->BandPassFilter, OutputDataSamples);
		}
		if (((t->DemodulatorType) == 14) && ((t->DspECSSSideband) != 1))
		{
			FilterOverlapSave(t, fftBuffer, (Ipp32fc*)t->BandPassFilterLsb, OutputDataSamplesEcssLSB);
		}
		*(sbyte*)&t->FilterBusy = (sbyte)0;
	}

	/// <summary>
	/// Real-valued overlap-save framing with fixed sizes and offsets in bytes, 4 per float.
	/// FftBuffer gets 4096 old floats, then 12288 new ones from byte offset 16384, making a
	/// 16384-float frame. OldDataSamples keeps input floats 8192 to 12287, starting at byte offset
	/// 32768, which are the last 4096.
	/// </summary>
	internal static unsafe void ShiftLargeOverlap(Receiver* t, float* InputDataSamples, float* FftBuffer, float* OldDataSamples)
	{
		Module1.ippsCopy_32f(OldDataSamples, FftBuffer, 4096);
		Module1.ippsCopy_32f(InputDataSamples, (float*)((nint)FftBuffer + 16384), 12288);
		Module1.ippsCopy_32f((float*)((nint)InputDataSamples + 32768), OldDataSamples, 4096);
	}

	/// <summary>
	/// Filters one real block through two frequency responses: the forward FFT is computed once and
	/// shared by both. Each product is then inverse-transformed in place in ConvOutput1 and
	/// ConvOutput2. ConvResponse1 and ConvResponse2 must already be in the frequency domain, and
	/// the count of 16384 must match the size pstFFTSpec0 was set up for.
	/// </summary>
	internal static unsafe void ApplyFftConvolution(Receiver* t, float* InputDataSamples)
	{
		Receiver* spectrum, secondOutput, firstOutput;
		Receiver* complexInput = (Receiver*)t->ConvInput;
		// The real input is widened to complex with no imaginary source, giving a 16384-sample
		// complex block for the complex FFT.
		Module1.ippsRealToCplx_32f(InputDataSamples, null, (Ipp32fc*)complexInput, 16384);
		spectrum = (Receiver*)t->ConvSpectrum;
		Module1.ippsFFTFwd_CToC_32fc((Ipp32fc*)complexInput, (Ipp32fc*)spectrum, t->pstFFTSpec0, t->pFFTWorkBuffer0);
		firstOutput = (Receiver*)t->ConvOutput1;
		Module1.ippsMul_32fc((Ipp32fc*)t->ConvResponse1, (Ipp32fc*)spectrum, (Ipp32fc*)firstOutput, 16384);
		secondOutput = (Receiver*)t->ConvOutput2;
		Module1.ippsMul_32fc((Ipp32fc*)t->ConvResponse2, (Ipp32fc*)spectrum, (Ipp32fc*)secondOutput, 16384);
		Module1.ippsFFTInv_CToC_32fc_I((Ipp32fc*)firstOutput, t->pstFFTSpec0, t->pFFTWorkBuffer0);
		Module1.ippsFFTInv_CToC_32fc_I((Ipp32fc*)secondOutput, t->pstFFTSpec0, t->pFFTWorkBuffer0);
	}

	internal static unsafe void ComputeSmoothingCoefficients(Receiver* t)
	{
		// frameRate is the number of blocks per second, because each call handles one block of
		// DspNewDataBufferSize samples.
		float frameRate = ((t->DspSelectedSampleRate) / (float)(t->DspNewDataBufferSize));
		// Each coefficient is exp(-1/(frameRate*tau)), the decay per block for a time constant tau
		// of 0.01 s (fast) or 0.3 s (slow). Example: 48000 Hz with 3072-sample blocks gives 15.625
		// blocks per second, SmoothFast of about 0.0017 and SmoothSlow of about 0.81.
		t->SmoothFast = (float)System.Math.Exp((float)(-1.0 / (frameRate * 0.009999999776482582)));
		t->SmoothSlow = (float)System.Math.Exp((float)(-1.0 / (frameRate * 0.30000001192092896)));
		t->SmoothLevel = 0.0F;
	}

	/// <summary>
	/// Rebuilds the band-pass response for the current demodulator mode. A centre frequency in
	/// cycles per sample is chosen by mode, windowed taps are built, each tap is rotated at the
	/// centre frequency, and the block is transformed in place into BandPassFilter. Mode 14 repeats
	/// this for the mirrored sideband into BandPassFilterLsb, and modes 9 and 14 also refresh the
	/// PLL loop filter.
	/// </summary>
	internal static unsafe void UpdateBandPassFilter(Receiver* t, float NewBPNormBW)
	{
		// Mode 12, and any mode not listed, keeps this default of 0, so the pass band is centred
		// on zero frequency.
		float centre = default(float);
		switch (t->DemodulatorType)
		{
			case 0:
				centre = t->CwBfoFrequencyNorm;
				break;

			case 1:
				centre = t->CwShDeltaFrequencyNorm;
				break;

			case 2:
				centre = (-(t->CwShDeltaFrequencyNorm));
				break;

			case 3:
			case 14:
				// Upper sideband: the pass band starts at the offset SsbBandwidthNorm and is centred
				// half a bandwidth above it. Mode 4 mirrors this below zero.
				centre = (float)((double)NewBPNormBW * 0.5 + t->SsbBandwidthNorm);
				break;

			case 4:
				// Example: a bandwidth of 0.05 with SsbBandwidthNorm 0.01 gives a centre of 0.035
				// in mode 3 and -0.035 here in mode 4.
				centre = (float)(((-(double)NewBPNormBW) * 0.5) - (t->SsbBandwidthNorm));
				break;

			case 5:
			case 6:
			case 8:
			case 9:
			case 10:
				centre = 0.0F;
				break;

			case 7:
				// A centre of 0.25 cycles per sample is a quarter of the sample rate, so the
				// rotation advances 90 degrees per tap.
				centre = 0.25F;
				break;

			case 11:
				centre = t->RttyBfoFrequencyNorm;
				break;

			case 12:
				break;

			case 13:
				centre = t->CwBfoFrequencyNormSmall;
				break;
		}
		// The first window and set of taps are built before waiting for FilterBusy. The buffers
		// that ProcessFrame reads are written only while the flag is held.
		FillBlackmanHarrisWindow(t, (float*)t->FilterWindow, t->DspSelectedOverlapSamples);
		BuildSincFilter(t, NewBPNormBW, (float*)t->FilterWindow, (float*)t->FilterTaps, t->DspSelectedOverlapSamples);
		if ((t->FilterBusy) == 1)
		{
			do
			{
				Module1.Sleep(1u);
			}
			while ((t->FilterBusy) == 1);
		}
		*(sbyte*)&t->FilterBusy = (sbyte)1;
		double phase;
		int tap;
		double omega;
		float* lsbShiftedDst, lsbShiftedCoeff, lsbCoeff, lsbDst;
		int lsbTap;
		float* shiftedDst, shiftedCoeff, coeff, dst;
		int firstTap, mode;
		Ipp32fc* lsbFilter;
		int shiftOffset, fftLen;
		Ipp32fc* filter = (Ipp32fc*)t->BandPassFilter;
		// The FFT length must be at least the tap count. Taps beyond DspSelectedOverlapSamples stay
		// zero.
		Module1.ippsZero_32fc(filter, t->DspSelectedFFTSize);
		firstTap = 0;
		if (0 < t->DspSelectedOverlapSamples)
		{
			// Tap n becomes 0.5*h[n]*(cos(2*pi*centre*n) + j*sin(2*pi*centre*n)), which moves the
			// low-pass shape up to the centre frequency. Example with centre 0.25: taps 0, 1 and 2
			// become (h0/2, 0), (0, h1/2) and (-h2/2, 0).
			omega = ((double)centre * 6.2831854820251465);
			dst = ((float*)t->BandPassFilter + 1);
			coeff = (float*)t->FilterTaps;
			do
			{
				phase = ((double)firstTap * omega);
				*(dst - 1) = (float)((float)System.Math.Cos(phase) * ((double)*coeff * 0.5));
				*dst = (float)((float)System.Math.Sin(phase) * ((double)*coeff * 0.5));
				firstTap++;
				coeff++;
				dst += 2;
			}
			while (firstTap < t->DspSelectedOverlapSamples);
		}
		// The in-place forward FFT turns the zero-padded taps into the frequency response that
		// ProcessFrame passes to FilterOverlapSave.
		Module1.ippsFFTFwd_CToC_32fc_I(filter, t->pstSelectedFFTSpec, t->pSelectedFFTWorkBuffer);
		fftLen = t->DspSelectedFFTSize;
		// shiftOffset places the taps so that their middle falls near the middle of the block.
		// Example: an FFT size of 4096 and 1024 taps give 2048 - 512 - 1 = 1535.
		shiftOffset = ((fftLen / 2) - ((t->DspSelectedOverlapSamples) / 2) - 1);
		Module1.ippsZero_32fc((Ipp32fc*)t->BandPassShifted, fftLen);
		tap = 0;
		if (0 < t->DspSelectedOverlapSamples)
		{
			omega = ((double)centre * 6.2831854820251465);
			shiftedCoeff = (float*)t->FilterTaps;
			// This second copy stores the sine in the first float of each pair and the cosine in
			// the second, the reverse of the loop above, and it is not transformed here.
			shiftedDst = (float*)(t->BandPassShifted + shiftOffset);
			do
			{
				phase = ((double)tap * omega);
				*shiftedDst = (float)((float)System.Math.Sin(phase) * ((double)*shiftedCoeff * 0.5));
				*(shiftedDst + 1) = (float)((float)System.Math.Cos(phase) * ((double)*shiftedCoeff * 0.5));
				tap++;
				shiftedCoeff++;
				shiftedDst += 2;
			}
			while (tap < t->DspSelectedOverlapSamples);
		}
		// The lower-sideband centre mirrors the upper one, and the window and taps are rebuilt
		// with the same bandwidth, so both sidebands share one shape. shiftOffset is reused from
		// the main filter.
		if ((t->DemodulatorType) == 14)
		{
			centre = (float)(((-(double)NewBPNormBW) * 0.5) - (t->SsbBandwidthNorm));
			FillBlackmanHarrisWindow(t, (float*)t->FilterWindow, t->DspSelectedOverlapSamples);
			BuildSincFilter(t, NewBPNormBW, (float*)t->FilterWindow, (float*)t->FilterTaps, t->DspSelectedOverlapSamples);
			lsbFilter = (Ipp32fc*)t->BandPassFilterLsb;
			Module1.ippsZero_32fc(lsbFilter, t->DspSelectedFFTSize);
			lsbTap = 0;
			if (0 < t->DspSelectedOverlapSamples)
			{
				omega = ((double)centre * 6.2831854820251465);
				lsbDst = ((float*)t->BandPassFilterLsb + 1);
				lsbCoeff = (float*)t->FilterTaps;
				do
				{
					phase = ((double)lsbTap * omega);
					*(lsbDst - 1) = (float)((float)System.Math.Cos(phase) * ((double)*lsbCoeff * 0.5));
					*lsbDst = (float)((float)System.Math.Sin(phase) * ((double)*lsbCoeff * 0.5));
					lsbTap++;
					lsbCoeff++;
					lsbDst += 2;
				}
				while (lsbTap < t->DspSelectedOverlapSamples);
			}
			Module1.ippsFFTFwd_CToC_32fc_I(lsbFilter, t->pstSelectedFFTSpec, t->pSelectedFFTWorkBuffer);
			Module1.ippsZero_32fc((Ipp32fc*)t->BandPassShiftedLsb, t->DspSelectedFFTSize);
			tap = 0;
			if (0 < t->DspSelectedOverlapSamples)
			{
				omega = ((double)centre * 6.2831854820251465);
				lsbShiftedCoeff = (float*)t->FilterTaps;
				lsbShiftedDst = (float*)(t->BandPassShiftedLsb + shiftOffset);
				do
				{
					phase = ((double)tap * omega);
					*lsbShiftedDst = (float)((float)System.Math.Sin(phase) * ((double)*lsbShiftedCoeff * 0.5));
					*(lsbShiftedDst + 1) = (float)((float)System.Math.Cos(phase) * ((double)*lsbShiftedCoeff * 0.5));
					tap++;
					lsbShiftedCoeff++;
					lsbShiftedDst += 2;
				}
				while (tap < t->DspSelectedOverlapSamples);
			}
		}
		// Mode 14 passes twice the bandwidth to the PLL loop filter, while mode 9 passes it
		// unchanged. Both updates run while FilterBusy is still held.
		mode = t->DemodulatorType;
		switch (mode)
		{
			case 9:
				UpdatePllLoopFilter(t, NewBPNormBW);
				break;

			case 14:
				UpdatePllLoopFilter(t, NewBPNormBW * 2.0F);
				break;
		}
		*(sbyte*)&t->FilterBusy = (sbyte)0;
	}

	/// <summary>
	/// The smaller real variant: FftBuffer gets 1024 old floats, then 3072 new ones from byte
	/// offset 4096, making a 4096-float frame. OldDataSamples keeps input floats 2048 to 3071,
	/// starting at byte offset 8192. This layout matches the one ApplyRealFftFilter reads.
	/// </summary>
	internal static unsafe void ShiftSmallOverlap(Receiver* t, float* InputDataSamples, float* FftBuffer, float* OldDataSamples)
	{
		Module1.ippsCopy_32f(OldDataSamples, FftBuffer, 1024);
		Module1.ippsCopy_32f(InputDataSamples, (float*)((nint)FftBuffer + 4096), 3072);
		Module1.ippsCopy_32f((float*)((nint)InputDataSamples + 8192), OldDataSamples, 1024);
	}

	/// <summary>
	/// Overlap-save on a 4096-float real frame. The packed spectrum is multiplied by
	/// FreqDomainFilter, which must be in the same Pack layout, and the inverse transform
	/// overwrites InputDataSamples. The first 1024 floats, which hold wrapped-around convolution
	/// results, are dropped, and the remaining 3072 go to OutputDataSamples.
	/// </summary>
	internal static unsafe void ApplyRealFftFilter(Receiver* t, float* InputDataSamples, float* FreqDomainFilter, float* OutputDataSamples)
	{
		Module1.ippsFFTFwd_RToPack_32f(InputDataSamples, (float*)t->OverlapSpectrum, t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);
		Module1.ippsMulPack_32f_I(FreqDomainFilter, (float*)t->OverlapSpectrum, 4096);
		Module1.ippsFFTInv_PackToR_32f((float*)t->OverlapSpectrum, InputDataSamples, t->pstRXFFTSpec_N, t->pstRXFFTInitBuffer);
		Module1.ippsCopy_32f((float*)((nint)InputDataSamples + 4096), OutputDataSamples, 3072);
	}
}
