/*
 * Gives an enhancement-factor uncertainty for a pressure and temperature pair by reading a fixed
 * grid through the inherited LookUp helper. The grid's header row holds pressure in MPa and its
 * first column holds temperature in °C. GetUncertainty therefore converts its Pressure and
 * Temperature arguments into those units before the lookup, then halves the value that comes back.
 */
namespace HumidityEngineLibrary
{
    public class EnhancementFactorUncertaintyTable : LookUpTable
    {
        /// <summary>
        /// Both arguments must be non-null, since MPa() and Celsius() are called on them directly.
        /// If LookUp yields NaN for a pair, dividing by two leaves the result NaN.
        /// </summary>
        public static double GetUncertainty(Pressure p, Temperature t)
        {
            // Argument order follows the grid layout: MPa first for the header row, Celsius second
            // for the first column. For example, a table entry of 16 at 1 MPa and 20 °C becomes 8.
            double EnhancementUncertainty = LookUpTable.LookUp(p.MPa(), t.Celsius(), table20) / 2.0;

            return EnhancementUncertainty;
        }

        /// <summary>
        /// Row 0 is the header, with NaN in the unused corner cell and pressures of 0.1, 0.5, 1 and
        /// 5 MPa. Each later row starts with a temperature from -100 to 200 °C in 10-degree steps,
        /// followed by one value per pressure column. NaN cells mark pairs with no value, and they
        /// begin at lower temperatures for the lower pressures. Only the 5 MPa column is filled
        /// down to 200 °C.
        /// </summary>
        private static double[,] table20 =
        {
            {
              double.NaN  ,  0.1  ,   0.5  ,   1    ,   5    
            },  
            {
              -100        ,  13   ,   66   ,   136  ,   804  
            },	        
            {
              -90         ,  11   ,   56   ,   115  ,   661  
            },	        
            {
              -80         ,  10   ,   48   ,   97   ,   550  
            },	        
            {
              -70         ,  8    ,   42   ,   83   ,   462  
            },	        
            {
              -60         ,  7    ,   35   ,   72   ,   392  
            },	        
            {
              -50         ,  6    ,   31   ,   62   ,   335  
            },	        
            {
              -40         ,  6    ,   27   ,   54   ,   289  
            },	        
            {
              -30         ,  4    ,   24   ,   48   ,   251  
            },	        
            {
              -20         ,  4    ,   21   ,   41   ,   218  
            },	        
            {
              -10         ,  3    ,   18   ,   37   ,   189  
            },	        
            {
              0           ,  2    ,   10   ,   19   ,   100  
            },	        
            {
              10          ,  2    ,   9    ,   17   ,   88   
            },	        
            {
              20          ,  2    ,   8    ,   16   ,   77   
            },	        
            {
              30          ,  1    ,   7    ,   14   ,   68   
            },	        
            {
              40          ,  2    ,   9    ,   19   ,   100  
            },	        
            {
              50          ,  1    ,   8    ,   18   ,   88   
            },	        
            {
              60          ,  1    ,   8    ,   16   ,   78   
            },	        
            {
              70          ,  0.7  ,   6    ,   13   ,   69   
            },	        
            {
              80          ,  0.3  ,   5    ,   11   ,   61   
            },	        
            {
              90          ,  0.1  ,   4    ,   11   ,   59   
            },	        
            {
              100         ,  0.1  ,   3    ,   9    ,   52   
            },	        
            {
              110         ,  double.NaN  ,   3    ,   8    ,   44   
            },	        
            {
              120         ,  double.NaN  ,   2    ,   8    ,   53   
            },	        
            {
              130         ,  double.NaN  ,   1    ,   6    ,   51   
            },	        
            {
              140         ,  double.NaN  ,   0.3  ,   5    ,   48   
            },	        
            {
              150         ,  double.NaN  ,   0    ,   3    ,   91   
            },	        
            {
              160         ,  double.NaN  ,   double.NaN  ,   3    ,   84   
            },	        
            {
              170         ,  double.NaN  ,   double.NaN  ,   1    ,   77   
            },	        
            {
              180         ,  double.NaN  ,   double.NaN  ,   double.NaN  ,   69   
            },	        
            {
              190         ,  double.NaN  ,   double.NaN  ,   double.NaN  ,   59   
            },	        
            {
              200         ,  double.NaN  ,   double.NaN  ,   double.NaN  ,   48   
            },	        
        };




    }
}
