/*
 * Stores four channels of sync data, frequency, amplitude and phase as raw unsigned words and
 * exposes one channel at a time through the selected Channel index. The raw properties read and
 * write the word for that channel. The double properties convert between raw words and MHz,
 * percent, dB and degrees. XML serialization writes only the four raw elements of the channel
 * selected at that moment. calcPhase, linInterpAmpl and cubicInterpAmpl change this point's
 * selected channel, and copyElem changes the argument's, so callers should set Channel again
 * before using the properties.
 */
using System;

namespace ImageFileGenerator
{
    [Serializable]
    public class imgPoint
    {
        /// <summary>
        /// Index used by every per-channel property to pick an array slot. It is 0 by default and
        /// the Channel setter keeps it in 0..3.
        /// </summary>
        private int channel;

        /// <summary>
        /// Each array holds one word per channel, indexed 0 to 3.
        /// </summary>
        private uint[] cSyncData = new uint[4];
        private uint[] cFrequency = new uint[4];
        private uint[] cAmplitude = new uint[4];
        private uint[] cPhase = new uint[4];

        public imgPoint()
        {
        }

        /// <summary>
        /// Fills all four channels with the same four values. The parameterless constructor leaves
        /// them all zero.
        /// </summary>
        public imgPoint(uint mSyncData, uint mFrequency, uint mAmplitude, uint mPhase)
        {
            for (int idx = 0; idx < 4; idx++)
            {
                cSyncData[idx] = mSyncData;
                cFrequency[idx] = mFrequency;
                cAmplitude[idx] = mAmplitude;
                cPhase[idx] = mPhase;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int Channel
        {
            get { return channel; }
            set 
            {
                // Out-of-range values are clamped rather than rejected, so 7 becomes 3 and -2
                // becomes 0.
                if (value > 3)
                {
                    value = 3;
                }
                if (value < 0)
                {
                    value = 0;
                }
                channel = value; 
            }
        }
        [System.Xml.Serialization.XmlElement("SyncData")]
        public uint SyncData
        {
            get { return cSyncData[channel]; }
            set { cSyncData[channel] = value; }
        }
        [System.Xml.Serialization.XmlElement("Frequency")]
        public uint Frequency
        {
            get { return cFrequency[channel]; }
            set { cFrequency[channel] = value; }
        }
        [System.Xml.Serialization.XmlElement("Amplitude")]
        public uint Amplitude
        {
            get { return cAmplitude[channel]; }
            set { cAmplitude[channel] = value; }
        }
        [System.Xml.Serialization.XmlElement("Phase")]
        public uint Phase
        {
            get { return cPhase[channel]; }
            set { cPhase[channel] = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double FrequencyMHz
        {
            get 
            { 
                double freqRead;
                freqRead = cFrequency[channel];
                // Treats the raw word as a fraction of 2^32 scaled to 500. Setting 100 stores
                // 858993459, which reads back as 99.99999998 here. The offset on the next line
                // lifts it to about 100.000001, so a truncated value does not read just below what
                // was set.
                freqRead = freqRead * 500.0D / Math.Pow(2.0D, 32.0D);
                freqRead = freqRead + 0.000001D;
                return freqRead;
            }
            set 
            {
                double freqSet;
                freqSet = value;
                if (freqSet.CompareTo(0.0D) < 0)
                {
                    freqSet = 0.0D;
                }
                // Clamping to 0..250 keeps the stored word at or below 2^31.
                if (freqSet.CompareTo(250.0D) > 0)
                {
                    freqSet = 250.0D;
                }
                // Inverse of the getter scaling. For example, 100 gives 858993459.2, which is
                // truncated to 858993459.
                freqSet = freqSet / 500.0D * Math.Pow(2.0D, 32.0D);
                freqSet = Math.Truncate(freqSet);
                cFrequency[channel] = (uint)freqSet;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double AmplitudePct
        {
            get
            {
                double amplRead;
                amplRead = cAmplitude[channel];
                amplRead = amplRead + 0.01D;
                amplRead = amplRead / 10.23D;
                return amplRead;
            }
            set
            {
                double amplSet;
                // The input is scaled so 0..100 maps to raw 0..1023, with clamping at both ends.
                // For example, 50 gives 511.5, stored as 511. The getter then reads (511 + 0.01) /
                // 10.23, about 49.95.
                amplSet = value * 10.23D;
                if (amplSet.CompareTo(1023.0D) > 0)
                {
                    amplSet = 1023.0D;
                }
                if (amplSet.CompareTo(0.0D) < 0)
                {
                    amplSet = 0.0D;
                }
                amplSet = Math.Truncate(amplSet);
                cAmplitude[channel] = (uint)amplSet;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double AmplitudeDB
        {
            get
            {
                double amplRead;
                amplRead = cAmplitude[channel];
                // The 0.5 offset keeps the logarithm finite. Raw 0 reads about -66.2 dB, while raw
                // 1023 gives 1023.5/1023, which is clamped to 1 and reads 0 dB.
                amplRead = amplRead + 0.5D;
                amplRead = amplRead / 1023.0D;
                if (amplRead.CompareTo(1.0D) > 0)
                {
                    amplRead = 1.0D;
                }
                amplRead = 20.0D * Math.Log10(amplRead);
                return amplRead;
            }
            set
            {
                double amplSet;
                // Inverse of the getter. For example, -6 dB gives 0.5012 * 1023 = 512.7, stored as
                // 512. Any positive dB clamps to 1023.
                amplSet = Math.Pow(10.0D, value / 20.0D);
                amplSet = amplSet * 1023.0D;
                if (amplSet.CompareTo(1023.0D) > 0)
                {
                    amplSet = 1023.0D;
                }
                if (amplSet.CompareTo(0.0D) < 0)
                {
                    amplSet = 0.0D;
                }
                amplSet = Math.Truncate(amplSet);
                cAmplitude[channel] = (uint)amplSet;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double PhaseDeg
        {
            get
            {
                double phaseRead;
                phaseRead = cPhase[channel];
                phaseRead = phaseRead + 0.01D;
                // The divisor equals 16383/360, so this inverts the setter. Setting 90 stores
                // 4095, which reads back as about 89.98.
                phaseRead = phaseRead / 45.50833333333333D;
                return phaseRead;
            }
            set
            {
                double phaseSet;
                // Maps 0..360 onto 0..16383. Values above 360 clamp to the top rather than
                // wrapping.
                phaseSet = value * 16383.0D / 360.0D;
                if (phaseSet.CompareTo(16383.0D) > 0)
                {
                    phaseSet = 16383.0D;
                }
                if (phaseSet.CompareTo(0.0D) < 0)
                {
                    phaseSet = 0.0D;
                }
                phaseSet = Math.Truncate(phaseSet);
                cPhase[channel] = (uint)phaseSet;
            }
        }

        /// <summary>
        /// The source values come from p's currently selected channel, not from chan. Here chan
        /// only picks the destination slot.
        /// </summary>
        public void copyChannel(int chan, imgPoint p)
        {
            cSyncData[chan] = p.SyncData;
            cFrequency[chan] = p.Frequency;
            cAmplitude[chan] = p.Amplitude;
            cPhase[chan] = p.Phase;
        }

        public void copyElem(int chan, int indx, imgPoint p)
        {
            // Selects chan on p so source and destination use the same channel, which leaves p's
            // Channel changed. indx 0..3 picks the field, and any other value copies nothing.
            p.Channel = chan;
            switch (indx)
            {
                case 0:
                    cSyncData[chan] = p.SyncData;
                    break;
                case 1:
                    cFrequency[chan] = p.Frequency;
                    break;
                case 2:
                    cAmplitude[chan] = p.Amplitude;
                    break;
                case 3:
                    cPhase[chan] = p.Phase;
                    break;
            }
        }

        /// <summary>
        /// Copies one field between two channels of this point. indx outside 0..3 does nothing.
        /// </summary>
        public void copyElemChannel(int chanDest, int chanSrc, int indx)
        {
            switch (indx)
            {
                case 0:
                    cSyncData[chanDest] = cSyncData[chanSrc];
                    break;
                case 1:
                    cFrequency[chanDest] = cFrequency[chanSrc];
                    break;
                case 2:
                    cAmplitude[chanDest] = cAmplitude[chanSrc];
                    break;
                case 3:
                    cPhase[chanDest] = cPhase[chanSrc];
                    break;
            }
        }

        public void scaleAmpl(int chan, double minSinc, uint ampl, bool overrideAmpl)
        {
            // When overrideAmpl is false, the channel's stored amplitude is rescaled. Otherwise
            // the passed ampl is the starting value.
            if (!overrideAmpl)
            {
                ampl = cAmplitude[chan];
            }

            double tempD;
            // Uses chan's own frequency word as a fraction of 2^32, regardless of the selected
            // Channel.
            tempD = cFrequency[chan] / Math.Pow(2.0D, 32.0D);
            // Divides by sinc(pi*fraction) to undo the DAC roll-off. With fraction 0.25, sinc is
            // 0.9003, so ampl 1000 and minSinc 0.9 give 999.7, then 999. At 0 Hz sinc is 1.
            tempD = ampl * minSinc / ((tempD == 0.0D) ? 1.0D : Math.Sin(tempD * Math.PI) / (tempD * Math.PI));
            tempD = Math.Truncate(tempD);
            cAmplitude[chan] = (uint)tempD;
        }

        #region "Calc Phase"
        public void calcPhase(int chan, double thetaError, double braggFreq, bool xyAxis)
        {
            double pa;
            double chanNum;
            double tempD;

            Channel = chan;
            // pa = thetaError * f * (braggFreq - f), where f is chan's frequency in MHz.
            pa = (thetaError * FrequencyMHz * (braggFreq - FrequencyMHz));
            // With xyAxis set, channels 2 and 3 reuse multipliers 0 and 1, so the four channels
            // form two pairs.
            if (xyAxis && (chan >= 2))
            {
                chanNum = chan - 2;
            }
            else
            {
                chanNum = chan;
            }
            tempD = chanNum * pa;
            tempD = tempD * 360.0;
            // Wraps the angle into [0, 360). For example, 450 becomes 90, and -90 becomes 270
            // because Floor(-0.25) is -1.
            tempD = tempD - (Math.Floor(tempD / 360.0) * 360.0);
            PhaseDeg = tempD;
        }
        #endregion
        #region "Linear Interpolate"
        public void linInterpAmpl(int chan, uint freq1, uint freq2, uint ampl1, uint ampl2)
        {
            decimal dDelta;
            decimal dAmpl;

            Channel = chan;
            // Equal endpoints would divide by zero. A delta of 0 makes the result ampl1.
            if (freq2 == freq1)
            {
                dDelta = 0;
            }
            else
            {
                // Computed from chan's raw frequency word. Frequencies outside freq1..freq2
                // extrapolate. For example, freq 100 to 200 with amplitude 400 to 600 at frequency
                // 150 gives delta 0.5 and amplitude 500.
                dDelta = ((decimal)Frequency - (decimal)freq1) / ((decimal)freq2 - (decimal)freq1);
            }
            dAmpl = (decimal)ampl1 + dDelta * ((decimal)ampl2 - (decimal)ampl1);
            // The result is floored, and negative results become 0.
            Amplitude = (uint)Math.Max(0, Math.Floor(dAmpl));
        }
        #endregion
        #region "Cubic Interpolate"
        public void cubicInterpAmpl(int chan, CubicSpline spline)
        {
            double dAmpl;

            Channel = chan;
            // The spline is evaluated at chan's raw frequency word, and the result is floored and
            // clamped at 0 the same way as the linear case.
            dAmpl = spline.EvalOne(Frequency, false);
            Amplitude = (uint)Math.Max(0.0D, Math.Floor(dAmpl));
        }
        #endregion
    }
}
