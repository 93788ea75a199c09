// Stand-in for the outside cubic spline class that imgPoint.cubicInterpAmpl calls: a natural
// cubic spline through the knots, worked out by MathNet.Numerics. Only the members this
// program calls are here.
using System;
using System.Linq;

namespace ImageFileGenerator
{
    public class CubicSpline
    {
        private MathNet.Numerics.Interpolation.CubicSpline spline;
        private double xMin;
        private double xMax;

        /// <summary>
        /// Builds the spline through the knots (x[i], y[i]); x need not be sorted.
        /// </summary>
        public CubicSpline(double[] x, double[] y)
        {
            this.spline = MathNet.Numerics.Interpolation.CubicSpline.InterpolateNatural(x, y);
            this.xMin = x.Min();
            this.xMax = x.Max();
        }

        /// <summary>
        /// The spline's value at x, with x held to the knots' range so the curve never runs past
        /// the table's ends. debug is not used.
        /// </summary>
        public double EvalOne(double x, bool debug)
        {
            return this.spline.Interpolate(Math.Min(Math.Max(x, this.xMin), this.xMax));
        }
    }
}
