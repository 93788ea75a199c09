/*
 * Looks up a refractive index and an acoustic velocity for a material chosen by index. The three
 * static tables are parallel and indexed by Material: each wavelength row pairs element by element
 * with the refractive index row of the same material. Callers set Material and Wavelength before
 * reading RefrIndex or Velocity. BraggFreq, GeomConst and XYAxis are plain stored settings.
 */
using System;

namespace ImageFileGenerator
{
    public class imgPhaseCalc
    {
        /// <summary>
        /// There are seven material rows of differing lengths, from 2 to 13 entries, and each must
        /// stay the same length as its row in refractiveIndexTable.
        /// </summary>
        private static readonly double[][] wavelengthTable = new double[][]
        {
            new double[] {1.55, 1.3, 1.064, 0.83, 0.78, 0.633, 0.532, 0.515, 0.488, 0.442, 0.405, 0.364, 0.351},
            new double[] {1.55, 1.3, 1.15, 1.064, 0.83, 0.78, 0.633, 0.532, 0.488, 0.442},
            new double[] {1.064, 0.633, 0.515, 0.488, 0.442, 0.355, 0.257},
            new double[] {1.55, 1.3, 1.064, 0.83, 0.78, 0.633, 0.532, 0.515, 0.488, 0.442, 0.405, 0.364, 0.351},
            new double[] {10.6, 2.0},
            new double[] {1.16, 0.768, 0.589, 0.5, 0.41, 0.365, 0.34, 0.334, 0.231},
            new double[] {1.064, 0.633, 0.515, 0.488, 0.442, 0.355, 0.257}
        };

        /// <summary>
        /// Entry [m][i] is the index paired with wavelengthTable[m][i].
        /// </summary>
        private static readonly double[][] refractiveIndexTable = new double[][]
        {
            new double [] {2.331, 2.337, 2.347, 2.369, 2.377, 2.412, 2.461, 2.473, 2.496, 2.549, 2.615, 2.738, 2.798},
            new double [] {2.282, 2.29, 2.297, 2.303, 2.330, 2.34, 2.386, 2.452, 2.502, 2.589},
            new double [] {1.450, 1.457, 1.462, 1.463, 1.466, 1.476, 1.503},
            new double [] {2.19, 2.195, 2.204, 2.223, 2.229, 2.259, 2.301, 2.311, 2.330, 2.375, 2.431, 2.535, 2.585},
            new double [] {4.0, 4.1},
            new double [] {1.53, 1.54, 1.54, 1.55, 1.557, 1.563, 1.57, 1.586, 1.61},
            new double [] {1.45, 1.457, 1.462, 1.463, 1.466, 1.476, 1.503}
        };
        /// <summary>
        /// One velocity per material, for indexes 0 to 6.
        /// </summary>
        private static readonly double[] acousticVelocity = {0.62, 3.63, 3.76, 4.21, 5.5, 5.7, 5.96};

        private double braggFreq;
        private double wavelength;
        private int material;
        private double geomConst;
        private bool xyAxis;

        public double BraggFreq
        {
            get { return this.braggFreq; }
            set { this.braggFreq = value; }
        }

        public double Wavelength
        {
            get { return this.wavelength; }
            set { this.wavelength = value; }
        }

        public int Material
        {
            get { return this.material; }
            set { this.material = value; }
        }

        /// <summary>
        /// Unlike RefrIndex, this has no range check, so a Material outside 0 to 6 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public double Velocity
        {
            get { return imgPhaseCalc.acousticVelocity[this.material]; }
        }

        public double GeomConst
        {
            get { return this.geomConst; }
            set { this.geomConst = value; }
        }

        public bool XYAxis
        {
            get { return this.xyAxis; }
            set { this.xyAxis = value; }
        }

        public double RefrIndex
        {
            get
            {
                // Gives 0 for an unknown material instead of throwing.
                if (this.material < 0 || this.material >= imgPhaseCalc.refractiveIndexTable.Length)
                    return 0;
                
                // Starting at infinity, the first entry is always taken, so a known material
                // always gives its nearest table value.
                double nearestWavelength = Double.PositiveInfinity;
                double refrIndex = 0;

                for (int i = 0; i < imgPhaseCalc.wavelengthTable[this.material].Length; i++)
                {
                    double tableWavelength = imgPhaseCalc.wavelengthTable[this.material][i];
                    // Strict less-than keeps the earlier entry on a tie. A NaN wavelength makes
                    // every comparison false, so the result is 0. For example, material 4 at
                    // wavelength 3.0 first takes 10.6, at distance 7.6, giving 4.0. It then takes
                    // 2.0, at distance 1.0, and returns 4.1.
                    if (Math.Abs(tableWavelength - this.wavelength) < Math.Abs(nearestWavelength - this.wavelength))
                    {
                        nearestWavelength = tableWavelength;
                        refrIndex = imgPhaseCalc.refractiveIndexTable[this.material][i];
                    }
                }

                return refrIndex;
            }
        }
    }
}
