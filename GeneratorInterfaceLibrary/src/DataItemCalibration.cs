/*
 * Fits a polynomial exactly through paired X/Y calibration points and uses its coefficients to
 * convert raw readings to calibrated values and back. Setting X or Y copies the list. Once both
 * lists hold the same nonzero count, the setter refits the coefficients. Coefficients can also be
 * set directly without touching X or Y. CalibratedValue evaluates the polynomial, and RawValue
 * inverts it for straight-line or quadratic fits only, while one lock object guards every read and
 * write of the three lists.
 */
using System;
using System.Collections.Generic;

namespace GeneratorInterfaceLibrary
{
    public class DataItemCalibration
    {
        /// <summary>
        /// A single lock is shared by every property and conversion, so a refit and a conversion
        /// never interleave.
        /// </summary>
        private object m_lock;
        private List<double> m_x;
        private List<double> m_y;
        private List<double> m_coef;
        public DataItemCalibration()
        {
            m_lock = new object();
            m_x = new List<double>();
            m_y = new List<double>();
            m_coef = new List<double>();
        }

        /// <summary>
        /// The degree is the coefficient count minus one, so it is -1 while there are no
        /// coefficients.
        /// </summary>
        public int NumberOfDegrees
        {
            get
            {
                int numberOfDegrees;
                lock (m_lock)
                {
                    numberOfDegrees = m_coef.Count - 1;
                }
                return numberOfDegrees;
            }
        }
        public List<double> X
        {
            get 
            {
                List<double> dublicate;
                lock (m_lock)
                {
                    // The stored list object itself is returned, not a copy.
                    dublicate = m_x;
                }
                return dublicate;
            }
            set 
            {
                lock (m_lock)
                {
                    // A fresh list is built from value, so later changes to the caller's list do
                    // not reach the calibration.
                    m_x = new List<double>(value);
                    // A refit happens only when both lists have the same nonzero length, so X and
                    // Y can be set in either order. If the lengths already matched, the new X is
                    // fitted against the old Y. A single point reaches the fit and throws.
                    if ((m_x.Count > 0) && (m_x.Count == m_y.Count))
                    {
                        // Coefficients are emptied first, so if the fit throws they stay empty
                        // while the new X is kept.
                        m_coef.Clear();
                        m_coef = PolynomialCoeffients(m_x, m_y);
                    }
                }
            }
        }
        public List<double> Y
        {
            get 
            {
                List<double> dublicate;
                lock (m_lock)
                {
                    dublicate = m_y;
                }
                return dublicate;
            }
            set 
            {
                lock (m_lock)
                {
                    m_y = new List<double>(value);

                    // The same refit rule as X applies, keyed on Y's count.
                    if ((m_y.Count > 0) && (m_x.Count == m_y.Count))
                    {
                        m_coef.Clear();
                        m_coef = PolynomialCoeffients(m_x, m_y);
                    }
                }
            }
        }
        public List<double> Coefficients
        { 
            get 
            {
                List<double> dublicate;
                lock (m_lock)
                {
                    dublicate = m_coef;
                }
                return dublicate;
            }
            set 
            {
                lock (m_lock)
                {
                    // Coefficients set here are used as given, and X and Y keep their old values.
                    m_coef = new List<double>(value);
                }
            }
        }

        /// <summary>
        /// Evaluates the polynomial by Horner's rule from the highest coefficient down. With no
        /// coefficients the raw value passes through unchanged. Example: coefficients [1, 2] and
        /// raw 3 give 2*3 + 1 = 7.
        /// </summary>
        public double CalibratedValue(double raw)
        {
            double val;
            lock (m_lock)
            {
                val = raw;
                int poly = m_coef.Count;
                if (poly > 0)
                {
                    val = m_coef[poly - 1];
                    for (int j = poly - 2; j >= 0; j--)
                    {
                        val = val * raw + m_coef[j];
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Inverts the fit. Unlike CalibratedValue, an empty or single-coefficient set, or one with
        /// more than three coefficients, throws instead of passing the value through.
        /// </summary>
        public double RawValue(double calibrated)
        {
            double val;

            //
            // If we have a second order polynomial then we have
            // to do some more complex calculations
            //
            lock (m_lock)
            {
                val = calibrated;
                double cal = calibrated;

                int poly = m_coef.Count;
                // A quadratic whose top coefficient was snapped to zero by the fit is treated as a
                // line. Example: coefficients [1, 2] and calibrated 7 give (7 - 1) / 2 = 3.
                if (poly == 2 || (poly == 3 && m_coef[2] == 0))
                {
                    double slope = m_coef[1];
                    double intercept = m_coef[0];
                    val = (cal - intercept) / slope;
                }
                else if (poly == 3)
                {
                    double a = m_coef[2];
                    double b = m_coef[1];
                    // c folds the target value into the constant term, turning a*x^2 + b*x + c0 =
                    // cal into a*x^2 + b*x + c = 0.
                    double c = m_coef[0] - cal;

                    // This is the stable quadratic formula, using q and c/q to avoid cancellation.
                    // b = 0 is given a positive sign so the root term is kept, and a negative
                    // discriminant gives NaN.
                    double q = -0.5 * (b + (b >= 0 ? 1 : -1) * Math.Sqrt(Math.Pow(b, 2) - 4 * a * c));
                    double root1 = q / a;
                    double root2 = c / q;

                    // Of the two roots, the one nearer zero is taken, and root2 wins on equal
                    // magnitudes. Example: coefficients [0, 0, 1] and calibrated 4 give q = -2,
                    // root1 = -2 and root2 = 2, so 2 is returned.
                    if (Math.Abs(root1) < Math.Abs(root2))
                    {
                        val = root1;
                    }
                    else
                    {
                        val = root2;
                    }
                }
                else
                {
                    throw new System.ArgumentException("Unable to solve roots for " + poly + " degree polynomial");
                }
            }
            return val;
        }

        /// <summary>
        /// Builds the coefficients, lowest power first, of the degree n-1 polynomial that passes
        /// exactly through all n points.
        /// </summary>
        private List<double> PolynomialCoeffients(List<double> x, List<double> y)
        {

            if((x.Count < 2) || (x.Count != y.Count))
            {
                throw new System.ArgumentException("Array sizes must be equal and greater than one");
            }

            int i, j, k;

            int ma = x.Count;

            double xi, phi, fac;

            List<double> a = new List<double>();
            List<double> c = new List<double>();
            
            for(k = 0; k < ma; k++)
            {
                a.Add(0);
                c.Add(0);
            }
            
            // a holds the lower coefficients of P(x) = (x - x0)(x - x1)..., whose leading
            // coefficient 1 is left implicit. Each pass multiplies in one more factor.
            a[ma - 1] = -x[0];
            for (k = 1; k < ma; k++)
            {
                for (i = ma - 1 - k; i < ma - 1; i++)
                {
                    a[i] -= x[k] * a[i + 1];
                }
                a[ma - 1] -= x[k];
            }
            for (j = 0; j < ma; j++)
            {
                xi = ma;
                for (k = ma - 1; k > 0; k--)
                {
                    xi = k * a[k] + x[j] * xi;
                }
                // A zero derivative arises when two X values are equal, e.g. x = {1, 1}.
                if (xi == 0)
                {
                    m_coef.Clear();
                    throw new System.ArgumentException("Invalid curve fit data");
                }
                phi = y[j] / xi;
                fac = 1;
                for (k = ma - 1; k >= 0; k--)
                {
                    c[k] += fac * phi;
                    fac = a[k] + x[j] * fac;
                    // Results below 1e-15 in magnitude are snapped to zero, which lets RawValue
                    // detect a vanished quadratic term.
                    if (Math.Abs(c[k]) < 1e-15)
                    {
                        c[k] = 0;
                    }
                }
            }

            return c;
        }
    }
}
