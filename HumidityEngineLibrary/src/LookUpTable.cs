/*
 * Interpolates in two-dimensional tables. Row 0 holds ascending x headers, column 0 holds
 * ascending y headers, and cell [0,0] is unused. LookUp returns the bilinearly interpolated cell
 * value for (x, y). ReverseLookUp inverts it, finding the x position whose interpolated value at y
 * equals z. Inputs beyond the header range are clamped to the edge header, not extrapolated.
 */
namespace HumidityEngineLibrary
{
    public class LookUpTable
    {
        protected static double LookUp(double x, double y, double[,] table)
        {
            /* The row and column indexes are initialized here for added stability
             * in case either 1) unrealistic or 2) improper values are assigned to
             * the table object -or- the x or y values are beyond the dimensions
             * of the table.
             */
            int col1 = 1;
            int col2 = 1;
            int xRowCount = table.GetLength(1);
            double dx = 0;
            // Leaves col1 at the last header below x and col2 at the first header at or above x.
            // An exact match sets both to that column. An x past either end also leaves them
            // equal, so dx stays 0 and the edge column is used.
            for (int i = 1; i < xRowCount; i++)
            {
                col2 = i;
                if (x <= table[0, i])
                {
                    if (x != table[0, i])
                    {
                        break;
                    }
                    else
                    {
                        col1 = i;
                        break;
                    }
                }
                else
                {
                    col1 = i;
                }
            }
            if (col1 != col2)
            {
                // Fraction of the way from col1 to col2; e.g. headers 25 and 40 with x = 30 give
                // (30-25)/(40-25) = 1/3.
                dx = ((x - table[0, col1]) / (table[0, col2] - table[0, col1]));
            }
            int row1 = 1;
            int row2 = 1;
            int yColCount = table.GetLength(0);
            double dy = 0;
            // Same bracketing as for x, but down column 0 for y, with the same clamping at both
            // ends.
            for (int j = 1; j < yColCount; j++)
            {
                row2 = j;
                if (y <= table[j, 0])
                {
                    if (y != table[j, 0])
                    {
                        break;
                    }
                    else
                    {
                        row1 = j;
                        break;
                    }
                }
                else
                {
                    row1 = j;
                }
            }
            if (row1 != row2)
            {
                dy = ((y - table[row1, 0]) / (table[row2, 0] - table[row1, 0]));
            }
            // Interpolates along x within each bracketing row, then between those two results
            // along y; e.g. row values 132 and 60 with dy = 1/3 give 132 + (60-132)/3 = 108.
            double dy1 = table[row1, col1] + ((table[row1, col2] - table[row1, col1]) * dx);
            double dy2 = table[row2, col1] + ((table[row2, col2] - table[row2, col1]) * dx);
            return dy1 + ((dy2 - dy1) * dy);
        }

        protected static double ReverseLookUp(double y, double z, double[,] table)
        {
            int col1 = 1;
            int col2 = 1;
            int yColCount = table.GetLength(0);
            double dy = 0;
            // Brackets y among the row headers in column 0; despite their names, col1 and col2
            // index rows here.
            for (int i = 1; i < yColCount; i++)
            {
                col2 = i;
                if (y <= table[i, 0])
                {
                    if (y != table[i, 0])
                    {
                        break;
                    }
                    else
                    {
                        col1 = i;
                        break;
                    }
                }
                else
                {
                    col1 = i;
                }
            }
            if (col1 != col2)
            {
                dy = ((y - table[col1, 0]) / (table[col2, 0] - table[col1, 0]));
            }
            int row1 = 1;
            int row2 = 1;
            int zRowCount = table.GetLength(1);
            double dz1 = 0;
            double dz2 = 0;
            double dz = 0;
            // Scans the row interpolated at y for the pair of cells bracketing z, which assumes
            // its values rise with j; a z beyond the row's ends clamps to the edge header.
            for (int j = 1; j < zRowCount; j++)
            {
                dz1 = table[col1, j] + ((table[col2, j] - table[col1, j]) * dy);
                row2 = j;
                if (z <= dz1)
                {
                    if (z != dz1)
                    {
                        break;
                    }
                    else
                    {
                        row1 = j;
                        break;
                    }
                }
                else
                {
                    row1 = j;
                }
            }
            if (row1 != row2)
            {
                dz1 = table[col1, row1] + ((table[col2, row1] - table[col1, row1]) * dy);
                dz2 = table[col1, row2] + ((table[col2, row2] - table[col1, row2]) * dy);
                // Fraction of z between the two interpolated cells, then mapped onto the row 0
                // headers; e.g. cells 10 and 20 under headers 1 and 2 with z = 15 give 1.5.
                dz = ((z - dz1) / (dz2 - dz1));
            }
            return table[0, row1] + ((table[0, row2] - table[0, row1]) * dz);
        }
    }
}
