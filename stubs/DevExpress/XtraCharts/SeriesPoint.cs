// Stand-in for the DevExpress SeriesPoint: one point of a series, an argument and its values.
using System;

namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        #region Fields
        private object FArgument;
        private double[] FValues;
        #endregion

        public SeriesPoint(object aArgument, object[] aValues)
        {
            FArgument = aArgument;
            FValues = new double[aValues == null ? 0 : aValues.Length];
            for (int i = 0; i < FValues.Length; i++)
            {
                FValues[i] = aValues[i] == null ? 0 : Convert.ToDouble(aValues[i]);
            }
        }

        public SeriesPoint(object aArgument, params double[] aValues)
        {
            FArgument = aArgument;
            FValues = aValues ?? new double[0];
        }

        #region Properties
        /// <summary>The argument as the chart shows it.</summary>
        public string Argument
        {
            get { return FArgument == null ? string.Empty : Convert.ToString(FArgument); }
            set { FArgument = value; }
        }

        public double[] Values
        {
            get { return FValues; }
            set { FValues = value ?? new double[0]; }
        }

        internal double Value { get { return FValues.Length > 0 ? FValues[0] : 0; } }
        #endregion
    }
}
