using System;
using System.Linq;

namespace HumidityEngineLibrary
{
    public class WexlerGreenspanUncertainty : LookUpTable
    {
        /* These values are taken from table 1b and 1c in 
         * IAPWS, 2008 "Revised Release on the IAPWS Industrial Formulation 1997 for the 
         * Thermodynamic Properties of Water and Steam" and pretty accurately match the values 
         * described in 
         * “Vapor Pressure Equation for Water in the Range 0 to 100°C,” 
         * Journal of Research of The National Bureau of Standards—A. Physics and Chemistry, 
         * Vol 75A (No. 3). May-June 1971.
         */
        private static double [,] table2 =
        { {Double.NaN, 1},
          {0, 16},
          {0.01, 16},
          {25, 132},
          {40, 60},
          {50, 45},
          {60, 24},
          {70, 21},
          {80, 33},
          {100, 48} };

        private static double[,] table5 =
        { {Double.NaN, 1},
          {-100, 4978},
          {-90, 4064},
          {-80, 3562},
          {-70, 3022},
          {-60, 2561},
          {-50, 2156},
          {-40, 1781},
          {-30, 1411},
          {-20, 1016},
          {-10, 559},
          {0, 16},
          {0.01, 16} };

        private static double[,] table7 =
        { {Double.NaN, 1},
          {0, 1765},
          {10, 1534},
          {20, 1317},
          {30, 1115},
          {40, 925},
          {50, 748},
          {60, 579},
          {70, 422},
          {80, 273},
          {90, 133},
          {100, 0} };

        public static double GetWaterUncertainty(Temperature t)
        {
            // x = 1 always selects column 1, so only the temperature is interpolated. For example,
            // 30 °C lies between 25 (132) and 40 (60): 132 + (60 - 132) * 5/15 = 108. Below 0 °C
            // or above 100 °C the end value is returned.
            return LookUp(1, t.Celsius(), table2);
        }

        public static double GetIceUncertainty(Temperature t)
        {
            // Below -100 °C or above 0.01 °C the end value is returned.
            return LookUp(1, t.Celsius(), table5);
        }
    }
}
