using System;

internal partial class Module1
{
	/// <summary>
	/// Runs the input through a cascade of half-band stages. The factor at 540712 must be a power
	/// of two from 1 to 1024; any other value matches no case and leaves Ipp32fcFIRHalfBandOut
	/// unwritten.
	/// </summary>
	internal static unsafe void RunDecimationFilterBank(Receiver* t, Ipp32fc* InputDataSamples, Ipp32fc* Ipp32fcFIRHalfBandOut, Ipp32fc* Ipp32fcFIRHalfBand48kHzOut, Ipp32fc* Ipp32fcFIRHalfBand192kHzOut, int DataLen)
	{
		// The switch is on factor minus one, so case 0 is factor 1, case 1 is factor 2, up to case
		// 1023 for factor 1024.
		switch (((*(int*)((nint)t + 540712)) - 1))
		{
			case 0:
				// With a factor of 1 there is no filtering, and the input passes straight to the
				// output.
				Module1.ippsCopy_32fc(InputDataSamples, Ipp32fcFIRHalfBandOut, DataLen);
				break;

			case 1:
				// Every chain ends with the stage whose state is at 540776, whatever the depth.
				// Its count is the final output length.
				Module1.ippsFIR_32fc(InputDataSamples, Ipp32fcFIRHalfBandOut, DataLen / 2, *(FIRState_32fc**)((nint)t + 540776));
				break;

			case 3:
			{
				// Each stage is given half the count of the one before. With DataLen 12288 and
				// factor 8, the counts are 6144, 3072 and 1536.
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				// Intermediate results go to fixed scratch areas inside the receiver block. A
				// stage must not reuse the buffer it is reading from.
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), Ipp32fcFIRHalfBandOut, DataLen / 4, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 7:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), Ipp32fcFIRHalfBandOut, DataLen / 8, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 15:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), (Ipp32fc*)((nint)t + 614516), DataLen / 8, *(FIRState_32fc**)((nint)t + 540748));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 614516), Ipp32fcFIRHalfBandOut, DataLen / 16, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 31:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), (Ipp32fc*)((nint)t + 614516), DataLen / 8, *(FIRState_32fc**)((nint)t + 540748));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 614516), (Ipp32fc*)((nint)t + 626804), DataLen / 16, *(FIRState_32fc**)((nint)t + 540752));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 626804), Ipp32fcFIRHalfBandOut, DataLen / 32, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 63:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), (Ipp32fc*)((nint)t + 614516), DataLen / 8, *(FIRState_32fc**)((nint)t + 540748));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 614516), (Ipp32fc*)((nint)t + 626804), DataLen / 16, *(FIRState_32fc**)((nint)t + 540752));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 626804), (Ipp32fc*)((nint)t + 632948), DataLen / 32, *(FIRState_32fc**)((nint)t + 540756));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 632948), Ipp32fcFIRHalfBandOut, DataLen / 64, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 127:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), (Ipp32fc*)((nint)t + 614516), DataLen / 8, *(FIRState_32fc**)((nint)t + 540748));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 614516), (Ipp32fc*)((nint)t + 626804), DataLen / 16, *(FIRState_32fc**)((nint)t + 540752));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 626804), (Ipp32fc*)((nint)t + 632948), DataLen / 32, *(FIRState_32fc**)((nint)t + 540756));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 632948), (Ipp32fc*)((nint)t + 636020), DataLen / 64, *(FIRState_32fc**)((nint)t + 540760));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 636020), Ipp32fcFIRHalfBandOut, DataLen / 128, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 255:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), (Ipp32fc*)((nint)t + 614516), DataLen / 8, *(FIRState_32fc**)((nint)t + 540748));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 614516), (Ipp32fc*)((nint)t + 626804), DataLen / 16, *(FIRState_32fc**)((nint)t + 540752));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 626804), (Ipp32fc*)((nint)t + 632948), DataLen / 32, *(FIRState_32fc**)((nint)t + 540756));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 632948), (Ipp32fc*)((nint)t + 636020), DataLen / 64, *(FIRState_32fc**)((nint)t + 540760));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 636020), (Ipp32fc*)((nint)t + 637556), DataLen / 128, *(FIRState_32fc**)((nint)t + 540764));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 637556), Ipp32fcFIRHalfBandOut, DataLen / 256, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 511:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), (Ipp32fc*)((nint)t + 614516), DataLen / 8, *(FIRState_32fc**)((nint)t + 540748));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 614516), (Ipp32fc*)((nint)t + 626804), DataLen / 16, *(FIRState_32fc**)((nint)t + 540752));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 626804), (Ipp32fc*)((nint)t + 632948), DataLen / 32, *(FIRState_32fc**)((nint)t + 540756));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 632948), (Ipp32fc*)((nint)t + 636020), DataLen / 64, *(FIRState_32fc**)((nint)t + 540760));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 636020), (Ipp32fc*)((nint)t + 637556), DataLen / 128, *(FIRState_32fc**)((nint)t + 540764));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 637556), (Ipp32fc*)((nint)t + 638324), DataLen / 256, *(FIRState_32fc**)((nint)t + 540768));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 638324), Ipp32fcFIRHalfBandOut, DataLen / 512, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}

			case 1023:
			{
				Module1.ippsFIR_32fc(InputDataSamples, (Ipp32fc*)((nint)t + 540788), DataLen / 2, *(FIRState_32fc**)((nint)t + 540740));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 540788), (Ipp32fc*)((nint)t + 589940), DataLen / 4, *(FIRState_32fc**)((nint)t + 540744));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 589940), (Ipp32fc*)((nint)t + 614516), DataLen / 8, *(FIRState_32fc**)((nint)t + 540748));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 614516), (Ipp32fc*)((nint)t + 626804), DataLen / 16, *(FIRState_32fc**)((nint)t + 540752));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 626804), (Ipp32fc*)((nint)t + 632948), DataLen / 32, *(FIRState_32fc**)((nint)t + 540756));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 632948), (Ipp32fc*)((nint)t + 636020), DataLen / 64, *(FIRState_32fc**)((nint)t + 540760));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 636020), (Ipp32fc*)((nint)t + 637556), DataLen / 128, *(FIRState_32fc**)((nint)t + 540764));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 637556), (Ipp32fc*)((nint)t + 638324), DataLen / 256, *(FIRState_32fc**)((nint)t + 540768));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 638324), (Ipp32fc*)((nint)t + 638708), DataLen / 512, *(FIRState_32fc**)((nint)t + 540772));
				Module1.ippsFIR_32fc((Ipp32fc*)((nint)t + 638708), Ipp32fcFIRHalfBandOut, DataLen / 1024, *(FIRState_32fc**)((nint)t + 540776));
				break;
			}
		}
		// Picks how the 192 kHz and 48 kHz outputs are filled, by comparing the chosen factor with
		// the factors stored at 540716 and 540720.
		int decimation = *(int*)((nint)t + 540712);
		if (decimation == *(int*)((nint)t + 540716))
		{
			// The main output already runs at the 192 kHz rate, so it is copied. The 48 kHz output
			// is zeroed rather than left stale.
			Module1.ippsCopy_32fc(Ipp32fcFIRHalfBandOut, Ipp32fcFIRHalfBand192kHzOut, *(int*)((nint)t + 540736));
			Module1.ippsZero_32fc(Ipp32fcFIRHalfBand48kHzOut, *(int*)((nint)t + 540732));
		}
		else if (decimation == *(int*)((nint)t + 540720))
		{
			Module1.ippsCopy_32fc(Ipp32fcFIRHalfBandOut, Ipp32fcFIRHalfBand48kHzOut, *(int*)((nint)t + 540732));
			// A factor of 1 at 540716 means the 192 kHz rate equals the input rate, so the raw
			// input is copied instead of filtered.
			if (*(int*)((nint)t + 540716) != 1)
			{
				// Reads the stage input through the pointer at 737204, not through
				// InputDataSamples. That pointer must already refer to the right intermediate
				// buffer.
				Module1.ippsFIR_32fc(*(Ipp32fc**)((nint)t + 737204), Ipp32fcFIRHalfBand192kHzOut, *(int*)((nint)t + 540736), *(FIRState_32fc**)((nint)t + 540780));
			}
			else
			{
				Module1.ippsCopy_32fc(InputDataSamples, Ipp32fcFIRHalfBand192kHzOut, *(int*)((nint)t + 540736));
			}
		}
		else
		{
			if (*(int*)((nint)t + 540716) != 1)
			{
				Module1.ippsFIR_32fc(*(Ipp32fc**)((nint)t + 737204), Ipp32fcFIRHalfBand192kHzOut, *(int*)((nint)t + 540736), *(FIRState_32fc**)((nint)t + 540780));
			}
			else
			{
				Module1.ippsCopy_32fc(InputDataSamples, Ipp32fcFIRHalfBand192kHzOut, *(int*)((nint)t + 540736));
			}
			// Neither output rate matches here, so the 48 kHz output gets its own filter from the
			// pointer at 737208.
			Module1.ippsFIR_32fc(*(Ipp32fc**)((nint)t + 737208), Ipp32fcFIRHalfBand48kHzOut, *(int*)((nint)t + 540732), *(FIRState_32fc**)((nint)t + 540784));
		}
	}

	/// <summary>
	/// Multiplies exactly 12288 samples by the oscillator tone. Both buffers must hold at least
	/// that many.
	/// </summary>
	internal static unsafe void MixWithOscillator(Receiver* t, Ipp32fc* CplxInput, Ipp32fc* CplxOutput)
	{
		// Waits while the flag at 540696 is set, then sets it. This keeps oscillator changes and
		// mixing from overlapping. The flag must be cleared on every exit.
		if ((*(byte*)((nint)t + 540696)) == 1)
		{
			do
			{
				Module1.Sleep(1u);
			}
			while ((*(byte*)((nint)t + 540696)) == 1);
		}
		*(sbyte*)((nint)t + 540696) = (sbyte)1;
		Ipp32fc* toneBuffer = (Ipp32fc*)((nint)t + 344088);
		// The phase at 540708 is passed by pointer and advanced by the call. This keeps the tone
		// continuous from one block to the next.
		Module1.ippsTone_Direct_32fc(toneBuffer, 12288, *(float*)((nint)t + 540700), *(float*)((nint)t + 540704), (float*)((nint)t + 540708), (IppHintAlgorithm)0);
		Module1.ippsMul_32fc(CplxInput, toneBuffer, CplxOutput, 12288);
		*(sbyte*)((nint)t + 540696) = (sbyte)0;
	}

	/// <summary>
	/// Builds the overlap-save input: the previous overlap first, then the new frame. It then keeps
	/// the newest overlap-length samples for the next call. Offsets are in bytes, at 8 bytes per
	/// complex sample.
	/// </summary>
	internal static unsafe void UpdateOverlapBuffer(Receiver* t, Ipp32fc* InputDataSamples, Ipp32fc* FftBuffer, Ipp32fc* OldDataSamples)
	{
		Module1.ippsCopy_32fc(OldDataSamples, FftBuffer, *(int*)((nint)t + 2555976));
		Module1.ippsCopy_32fc(InputDataSamples, (Ipp32fc*)((*(int*)((nint)t + 2555976) * 8) + (nint)FftBuffer), *(int*)((nint)t + 2555980));
		int newLen, shiftLen, keepLen, overlapLen;
		int frameLen = *(int*)((nint)t + 2555980);
		overlapLen = *(int*)((nint)t + 2555976);
		// When the frame is shorter than the overlap, the history slides left by one frame and the
		// whole frame is appended at its end. For example, with overlap 4096 and frame 1024, the
		// old samples 1024–4095 move to 0–3071 and the frame fills 3072–4095.
		if (frameLen < overlapLen)
		{
			shiftLen = *(int*)((nint)t + 2555980);
			Module1.ippsMove_32fc((Ipp32fc*)(shiftLen * 8 + (nint)OldDataSamples), OldDataSamples, overlapLen - shiftLen);
			newLen = *(int*)((nint)t + 2555980);
			Module1.ippsMove_32fc(InputDataSamples, (Ipp32fc*)(((*(int*)((nint)t + 2555976)) - newLen) * 8 + (nint)OldDataSamples), newLen);
		}
		else
		{
			keepLen = *(int*)((nint)t + 2555976);
			// Otherwise only the last overlap-length samples of the frame are kept.
			Module1.ippsMove_32fc((Ipp32fc*)(((frameLen - keepLen) * 8) + (nint)InputDataSamples), OldDataSamples, keepLen);
		}
	}

	/// <summary>
	/// Holds the flag at 1490876 while filtering, so a filter rebuild in UpdateBandPassFilter
	/// cannot run in the middle of a frame.
	/// </summary>
	internal static unsafe void ProcessFrame(Receiver* t, Ipp32fc* InputDataSamples, Ipp32fc* OutputDataSamples, Ipp32fc* OutputDataSamplesEcssLSB)
	{
		if ((*(byte*)((nint)t + 1490876)) == 1)
		{
			do
			{
				Module1.Sleep(1u);
			}
			while ((*(byte*)((nint)t + 1490876)) == 1);
		}
		*(sbyte*)((nint)t + 1490876) = (sbyte)1;
		Ipp32fc* fftBuffer = (Ipp32fc*)((nint)t + 1621976);
		UpdateOverlapBuffer(t, InputDataSamples, fftBuffer, (Ipp32fc*)((nint)t + 1753048));
		// In mode 14, the value at 5264584 selects the path. A value of 0 runs only the second
		// filter, 1 runs only the first, and any other value runs both.
		if (!(((*(int*)((nint)t + 344080)) == 14) && ((*(int*)((nint)t + 5264584)) == 0)))
		{
			wi(t, fftBuffer, (Ipp32fc*)((nint)t + 1785816), OutputDataSamples);
		}
		if (((*(int*)((nint)t + 344080)) == 14) && ((*(int*)((nint)t + 5264584)) != 1))
		{
			wi(t, fftBuffer, (Ipp32fc*)((nint)t + 1916888), OutputDataSamplesEcssLSB);
		}
		*(sbyte*)((nint)t + 1490876) = (sbyte)0;
	}

	/// <summary>
	/// Float counts: 4096 of history and 12288 of new data give a 16384-float buffer. The byte
	/// offset 16384 equals 4096 floats, and 32768 equals 8192 floats. The last 4096 input floats
	/// become the next history.
	/// </summary>
	internal static unsafe void ShiftLargeOverlap(Receiver* t, float* InputDataSamples, float* FftBuffer, float* OldDataSamples)
	{
		Module1.ippsCopy_32f(OldDataSamples, FftBuffer, 4096);
		Module1.ippsCopy_32f(InputDataSamples, (float*)((nint)FftBuffer + 16384), 12288);
		Module1.ippsCopy_32f((float*)((nint)InputDataSamples + 32768), OldDataSamples, 4096);
	}

	internal static unsafe void ApplyFftConvolution(Receiver* t, float* InputDataSamples)
	{
		Receiver* spectrum, secondOutput, firstOutput;
		Receiver* complexInput = (Receiver*)((nint)t + 2799216);
		// Fills the imaginary parts with zero, so the 16384-point complex FFT can take real input.
		Module1.ippsRealToCplx_32f(InputDataSamples, null, (Ipp32fc*)complexInput, 16384);
		spectrum = (Receiver*)((nint)t + 2930288);
		Module1.ippsFFTFwd_CToC_32fc((Ipp32fc*)complexInput, (Ipp32fc*)spectrum, *(FFTSpec_C_32fc**)((nint)t + 1490880), *(byte**)((nint)t + 1490892));
		firstOutput = (Receiver*)((nint)t + 3192432);
		// One spectrum is multiplied by two different frequency responses, giving two filtered
		// outputs from a single forward FFT.
		Module1.ippsMul_32fc((Ipp32fc*)((nint)t + 3716720), (Ipp32fc*)spectrum, (Ipp32fc*)firstOutput, 16384);
		secondOutput = (Receiver*)((nint)t + 3454576);
		Module1.ippsMul_32fc((Ipp32fc*)((nint)t + 3978864), (Ipp32fc*)spectrum, (Ipp32fc*)secondOutput, 16384);
		Module1.ippsFFTInv_CToC_32fc_I((Ipp32fc*)firstOutput, *(FFTSpec_C_32fc**)((nint)t + 1490880), *(byte**)((nint)t + 1490892));
		Module1.ippsFFTInv_CToC_32fc_I((Ipp32fc*)secondOutput, *(FFTSpec_C_32fc**)((nint)t + 1490880), *(byte**)((nint)t + 1490892));
	}

	internal static unsafe void ComputeSmoothingCoefficients(Receiver* t)
	{
		// Frames per second equals the sample rate divided by the frame length. Each coefficient
		// is exp(−1/(frames per second × τ)), with τ of 0.01 s and 0.3 s. At 48000 Hz with
		// 4800-sample frames (10 per second), this gives exp(−10) ≈ 0.0000454 and exp(−1/3) ≈
		// 0.717.
		float frameRate = ((*(float*)((nint)t + 2555984)) / (float)(*(int*)((nint)t + 2555980)));
		*(float*)((nint)t + 2080736) = (float)System.Math.Exp((float)(-1.0 / (frameRate * 0.009999999776482582)));
		*(float*)((nint)t + 2080740) = (float)System.Math.Exp((float)(-1.0 / (frameRate * 0.30000001192092896)));
		*(float*)((nint)t + 2080728) = 0.0F;
	}

	/// <summary>
	/// NewBPNormBW and centre are fractions of the sample rate, in cycles per sample.
	/// </summary>
	internal static unsafe void UpdateBandPassFilter(Receiver* t, float NewBPNormBW)
	{
		float centre = default(float);
		switch (*(int*)((nint)t + 344080))
		{
			case 0:
				centre = *(float*)((nint)t + 2535452);
				break;

			case 1:
				centre = *(float*)((nint)t + 2535460);
				break;

			case 2:
				centre = (-(*(float*)((nint)t + 2535460)));
				break;

			case 3:
			case 14:
				// Upper sideband: the pass band starts at the offset at 2535436 and is centred
				// half a bandwidth above it. Mode 4 mirrors this below zero.
				centre = (float)((double)NewBPNormBW * 0.5 + *(float*)((nint)t + 2535436));
				break;

			case 4:
				centre = (float)(((-(double)NewBPNormBW) * 0.5) - (*(float*)((nint)t + 2535436)));
				break;

			case 5:
			case 6:
			case 8:
			case 9:
			case 10:
				centre = 0.0F;
				break;

			case 7:
				centre = 0.25F;
				break;

			case 11:
				centre = *(float*)((nint)t + 2535464);
				break;

			// Mode 12 leaves the centre at 0.
			case 12:
				break;

			case 13:
				centre = *(float*)((nint)t + 2535456);
				break;
		}
		// The window and prototype are built before taking the lock, so the lock only covers
		// writing the shared filters.
		FillBlackmanHarrisWindow(t, (float*)((nint)t + 2047960), *(int*)((nint)t + 2555976));
		BuildSincFilter(t, NewBPNormBW, (float*)((nint)t + 2047960), (float*)((nint)t + 2064344), *(int*)((nint)t + 2555976));
		if ((*(byte*)((nint)t + 1490876)) == 1)
		{
			do
			{
				Module1.Sleep(1u);
			}
			while ((*(byte*)((nint)t + 1490876)) == 1);
		}
		*(sbyte*)((nint)t + 1490876) = (sbyte)1;
		double phase;
		int tap;
		double omega;
		float* lsbShiftedDst, lsbShiftedCoeff, lsbCoeff, lsbDst;
		int lsbTap;
		float* shiftedDst, shiftedCoeff, coeff, dst;
		int firstTap, mode;
		Ipp32fc* lsbFilter;
		int shiftOffset, fftLen;
		Ipp32fc* filter = (Ipp32fc*)((nint)t + 1785816);
		// The FFT length must be at least the tap count. Taps beyond the length at 2555976 stay
		// zero.
		Module1.ippsZero_32fc(filter, *(int*)((nint)t + 2555972));
		firstTap = 0;
		if (0 < *(int*)((nint)t + 2555976))
		{
			// 6.28318… is 2π. Multiplying the real prototype by e^(jωn) moves its pass band to
			// centre. The 0.5 scales the shifted taps.
			omega = ((double)centre * 6.2831854820251465);
			dst = (float*)((nint)t + 1785820);
			coeff = (float*)((nint)t + 2064344);
			do
			{
				phase = ((double)firstTap * omega);
				*(dst - 1) = (float)((float)System.Math.Cos(phase) * ((double)*coeff * 0.5));
				*dst = (float)((float)System.Math.Sin(phase) * ((double)*coeff * 0.5));
				firstTap++;
				coeff++;
				dst += 2;
			}
			while (firstTap < *(int*)((nint)t + 2555976));
		}
		Module1.ippsFFTFwd_CToC_32fc_I(filter, *(FFTSpec_C_32fc**)((nint)t + 2555964), *(byte**)((nint)t + 2555968));
		fftLen = *(int*)((nint)t + 2555972);
		// Places the taps around the middle of the buffer. For example, an FFT length of 8192 with
		// 4097 taps gives 4096 − 2048 − 1 = 2047.
		shiftOffset = ((fftLen / 2) - ((*(int*)((nint)t + 2555976)) / 2) - 1);
		Module1.ippsZero_32fc((Ipp32fc*)((nint)t + 2080744), fftLen);
		tap = 0;
		if (0 < *(int*)((nint)t + 2555976))
		{
			omega = ((double)centre * 6.2831854820251465);
			shiftedCoeff = (float*)((nint)t + 2064344);
			shiftedDst = (float*)((shiftOffset * 8) + (nint)t + 2080744);
			do
			{
				phase = ((double)tap * omega);
				*shiftedDst = (float)((float)System.Math.Sin(phase) * ((double)*shiftedCoeff * 0.5));
				*(shiftedDst + 1) = (float)((float)System.Math.Cos(phase) * ((double)*shiftedCoeff * 0.5));
				tap++;
				shiftedCoeff++;
				shiftedDst += 2;
			}
			while (tap < *(int*)((nint)t + 2555976));
		}
		// Mode 14 builds a second filter at the mirrored centre, below zero, which ProcessFrame
		// uses for the second output.
		if ((*(int*)((nint)t + 344080)) == 14)
		{
			centre = (float)(((-(double)NewBPNormBW) * 0.5) - (*(float*)((nint)t + 2535436)));
			FillBlackmanHarrisWindow(t, (float*)((nint)t + 2047960), *(int*)((nint)t + 2555976));
			BuildSincFilter(t, NewBPNormBW, (float*)((nint)t + 2047960), (float*)((nint)t + 2064344), *(int*)((nint)t + 2555976));
			lsbFilter = (Ipp32fc*)((nint)t + 1916888);
			Module1.ippsZero_32fc(lsbFilter, *(int*)((nint)t + 2555972));
			lsbTap = 0;
			if (0 < *(int*)((nint)t + 2555976))
			{
				omega = ((double)centre * 6.2831854820251465);
				lsbDst = (float*)((nint)t + 1916892);
				lsbCoeff = (float*)((nint)t + 2064344);
				do
				{
					phase = ((double)lsbTap * omega);
					*(lsbDst - 1) = (float)((float)System.Math.Cos(phase) * ((double)*lsbCoeff * 0.5));
					*lsbDst = (float)((float)System.Math.Sin(phase) * ((double)*lsbCoeff * 0.5));
					lsbTap++;
					lsbCoeff++;
					lsbDst += 2;
				}
				while (lsbTap < *(int*)((nint)t + 2555976));
			}
			Module1.ippsFFTFwd_CToC_32fc_I(lsbFilter, *(FFTSpec_C_32fc**)((nint)t + 2555964), *(byte**)((nint)t + 2555968));
			Module1.ippsZero_32fc((Ipp32fc*)((nint)t + 2211816), *(int*)((nint)t + 2555972));
			tap = 0;
			if (0 < *(int*)((nint)t + 2555976))
			{
				omega = ((double)centre * 6.2831854820251465);
				lsbShiftedCoeff = (float*)((nint)t + 2064344);
				lsbShiftedDst = (float*)((shiftOffset * 8) + (nint)t + 2211816);
				do
				{
					phase = ((double)tap * omega);
					*lsbShiftedDst = (float)((float)System.Math.Sin(phase) * ((double)*lsbShiftedCoeff * 0.5));
					*(lsbShiftedDst + 1) = (float)((float)System.Math.Cos(phase) * ((double)*lsbShiftedCoeff * 0.5));
					tap++;
					lsbShiftedCoeff++;
					lsbShiftedDst += 2;
				}
				while (tap < *(int*)((nint)t + 2555976));
			}
		}
		mode = *(int*)((nint)t + 344080);
		switch (mode)
		{
			case 9:
				UpdatePllLoopFilter(t, NewBPNormBW);
				break;

			case 14:
				// In mode 14 the loop filter is sized from twice the bandwidth.
				UpdatePllLoopFilter(t, NewBPNormBW * 2.0F);
				break;
		}
		*(sbyte*)((nint)t + 1490876) = (sbyte)0;
	}

	/// <summary>
	/// A smaller copy of ShiftLargeOverlap: 1024 floats of history plus 3072 new floats. Byte
	/// offset 4096 equals 1024 floats and 8192 equals 2048 floats, so the last 1024 input floats
	/// are kept.
	/// </summary>
	internal static unsafe void ShiftSmallOverlap(Receiver* t, float* InputDataSamples, float* FftBuffer, float* OldDataSamples)
	{
		Module1.ippsCopy_32f(OldDataSamples, FftBuffer, 1024);
		Module1.ippsCopy_32f(InputDataSamples, (float*)((nint)FftBuffer + 4096), 3072);
		Module1.ippsCopy_32f((float*)((nint)InputDataSamples + 8192), OldDataSamples, 1024);
	}

	internal static unsafe void ApplyRealFftFilter(Receiver* t, float* InputDataSamples, float* FreqDomainFilter, float* OutputDataSamples)
	{
		Module1.ippsFFTFwd_RToPack_32f(InputDataSamples, (float*)((nint)t + 2478064), *(FFTSpec_R_32f**)((nint)t + 2473960), *(byte**)((nint)t + 2473964));
		// Pack format holds 4096 real values, so FreqDomainFilter must be a 4096-point pack-format
		// response.
		Module1.ippsMulPack_32f_I(FreqDomainFilter, (float*)((nint)t + 2478064), 4096);
		// The inverse transform overwrites InputDataSamples.
		Module1.ippsFFTInv_PackToR_32f((float*)((nint)t + 2478064), InputDataSamples, *(FFTSpec_R_32f**)((nint)t + 2473960), *(byte**)((nint)t + 2473964));
		// Overlap-save discards the first 1024 outputs (byte offset 4096), which are corrupted by
		// circular wrap, and keeps the remaining 3072.
		Module1.ippsCopy_32f((float*)((nint)InputDataSamples + 4096), OutputDataSamples, 3072);
	}
}
