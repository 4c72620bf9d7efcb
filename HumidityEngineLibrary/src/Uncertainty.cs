using System;
using System.Collections.Generic;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// Uncertainty Data Item
    /// </summary>
    public class UncertaintyDataItem
    {
        /// <summary>
        /// Calculate Reading and store in member variable
        /// </summary>
        /// <param name="knowns"></param>
        public void CalculateReading(System.Collections.Hashtable knowns)
        {
            // If the operands are not in knowns, Reading is left as it was, which may be NaN.
            if (knowns.ContainsKey(Left))
            {
                // An empty Operator means the reading is taken directly from the Left key.
                if (Operator == "")
                {
                    // Unboxing cast; it throws if the stored value is not a double.
                    Reading = (double)(knowns[Left]);
                    return;
                }
                else
                {
                    if (knowns.ContainsKey(Right))
                    {
                        if (Operator == "Plus (+)")
                        {
                            Reading = (double)(knowns[Left]) + (double)(knowns[Right]);
                            return;
                        }
                        else if (Operator == "Minus (-)")
                        {
                            // Any operator text other than these two exact strings leaves Reading
                            // unchanged.
                            Reading = (double)(knowns[Left]) - (double)(knowns[Right]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Description of Data Item
        /// </summary>
        public string Description = "";
        /// <summary>
        /// Standard Uncertainty
        /// </summary>
        public double U = double.NaN;
        /// <summary>
        /// Distribution Type (Normal, Rectangular, Triangular, U-Shaped, or Resolution)
        /// </summary>
        public string DistributionType = "Normal";
        /// <summary>
        /// Coverage Factor
        /// </summary>
        public double K = 1;
        /// <summary>
        /// Degrees of Freedom
        /// </summary>
        public double DOF = double.PositiveInfinity;
        /// <summary>
        /// Type A or Type B
        /// </summary>
        public string EvaluationType = "Type B";
        /// <summary>
        /// Full Scale
        /// </summary>
        public double FullScale = double.NaN;
        /// <summary>
        /// Reading percentage
        /// </summary>
        public double PercentReading = double.NaN;
        /// <summary>
        /// Reading Value
        /// </summary>
        public double Reading = double.NaN;
        /// <summary>
        /// Left Operand
        /// </summary>
        public string Left = "";
        /// <summary>
        /// Right Operand
        /// </summary>
        public string Right = "";
        /// <summary>
        /// Operator (+, -)
        /// </summary>
        public string Operator = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public UncertaintyDataItem()
        {
        }
    }

    /// <summary>
    /// Uncertainty Class
    /// </summary>
    public class Uncertainty
    {
        /// <summary>
        /// List of Uncertainty Items
        /// </summary>
        public List<UncertaintyDataItem> items;
        /// <summary>
        /// Uncertainty Name
        /// </summary>
        public string name;

        /// <summary>
        /// Constructor
        /// </summary>
        public Uncertainty()
        {
            items = new List<UncertaintyDataItem>();
            name = "";
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name</param>
        public Uncertainty(string name)
        {
            items = new List<UncertaintyDataItem>();
            this.name = name;
        }

        /// <summary>
        /// Add operator
        /// </summary>
        /// <param name="left">Uncertainty</param>
        /// <param name="right">Uncertainty</param>
        /// <returns>an Uncertainty</returns>
        public static Uncertainty operator+(Uncertainty left, Uncertainty right)
        {
            Uncertainty result = new Uncertainty();
            result.items.AddRange(left.items);
            result.items.AddRange(right.items);
            // The result takes the left name unless it is empty. The combined items list holds the
            // same item objects, not copies.
            result.name = (left.name != "") ? left.name : right.name;
            return result;
        }

        /// <summary>
        /// Return number of items in the uncertainty
        /// </summary>
        /// <returns>Number of items</returns>
        public int Count()
        {
            return items.Count;
        }

        /// <summary>
        /// Add an item
        /// </summary>
        /// <param name="item">Uncertainty data Item</param>
        public void Add(UncertaintyDataItem item)
        {
            // Items with a U below 1e-12 are dropped unless Reading is 0. A NaN U fails the test,
            // so its item is kept only when Reading is 0.
            if (item.U >= 1.0E-012 || item.Reading==0)
            {
                // Stores the magnitude, so a negative U entered by the caller counts as positive.
                item.U = Math.Abs(item.U);
                this.items.Add(item);
            }
        }

        /// <summary>
        /// Clear the current items
        /// </summary>
        public void Clear()
        {
            this.items.Clear();
        }

        /// <summary>
        /// Return the name
        /// </summary>
        /// <returns>name</returns>
        public string GetName()
        {
            return this.name;
        }

        /// <summary>
        /// Return List of uncertainty items
        /// </summary>
        /// <returns>List of UncertaintyDataItem objects</returns>
        public List<UncertaintyDataItem> GetList()
        {
            return this.items;
        }

        /// <summary>
        /// Calculate the combined uncertainty
        /// </summary>
        /// <param name="knowns">Known Unceratinty readings</param>
        /// <returns>The calculated combined uncertainty</returns>
        public double GetCombinedUncertainty(System.Collections.Hashtable knowns)
        {
            // Root-sum-square of the standard uncertainties; for example components 3 and 4
            // combine to 5. An empty list gives 0.
            double result = 0;
            foreach (UncertaintyDataItem item in items)
            {
                double U = StandardUncertainty(item, knowns);
                result += Math.Pow(U, 2);
            }
            return Math.Sqrt(result);
        }

        /// <summary>
        /// Return the expanded combined uncertainty
        /// </summary>
        /// <param name="K">Coverage Factor</param>
        /// <param name="knowns">Known Uncertainty readings</param>
        /// <returns>The calculated expanded combined uncertainty</returns>
        public double GetCombinedExpandedUncertainty(double K, System.Collections.Hashtable knowns)
        {
            return GetCombinedUncertainty(knowns) * K;
        }

        /// <summary>
        /// Return the effective degrees of freedom
        /// </summary>
        /// <param name="knowns">Known Uncertainty readings</param>
        /// <returns>The calculated effective degrees of freedom</returns>
        public double GetEffectiveDegreesOfFreedom(System.Collections.Hashtable knowns)
        {
            double result = double.PositiveInfinity;
            double sum = 0;
            foreach (UncertaintyDataItem item in items)
            {
                double U = StandardUncertainty(item, knowns);
                // Welch-Satterthwaite sum; an item with infinite DOF adds 0 to it.
                sum += Math.Pow(U, 4) / item.DOF;
            }
            // If every DOF is infinite the sum stays 0, and the result remains positive infinity.
            if (sum != 0)
            {
                result = Math.Pow(GetCombinedUncertainty(knowns), 4) / sum;
            }
            return result;
        }

        /// <summary>
        /// Calculate the standard uncertainty of the uncertainty data item
        /// </summary>
        /// <param name="item"> UncertaintyDataItem</param>
        /// <param name="knowns">Known Uncertainty readings</param>
        /// <returns>The calculated standard uncertainty</returns>
        public static double StandardUncertainty(UncertaintyDataItem item, System.Collections.Hashtable knowns)
        {
            // Normal and any unrecognised distribution name keep a factor of 1.
            double DivisorK = 1;

            switch (item.DistributionType)
            {
                case "Rectangular":
                    // Multiplies by 1/√3, so a rectangular half-width of 1.0 gives about 0.577.
                    DivisorK = 1.0 / Math.Sqrt(3.0);
                    break;
                case "Triangular":
                    DivisorK = 1.0 / Math.Sqrt(6.0);
                    break;
                case "U-Shaped":
                    DivisorK = 1.0 / Math.Sqrt(2.0);
                    break;
                case "Resolution":
                    DivisorK = 1.0 / Math.Sqrt(12.0);
                    break;
            }

            double U = item.U;

            // Changes the item's own Reading field as a side effect, so later calls see the
            // updated value.
            item.CalculateReading(knowns);
            if (!double.IsNaN(item.Reading))
            {
                // When a reading is known, U is a percentage of that reading, and item.U is
                // ignored.
                U = item.PercentReading / 100 * item.Reading;
            }
            else if (!double.IsNaN(item.FullScale))
            {
                // Otherwise, with a full scale set, item.U is read as a percentage of full scale;
                // for example 0.5 of 200 gives 1.0.
                U = item.U / 100 * item.FullScale;
            }

            // Divides by the coverage factor and scales by the distribution factor; the result is
            // never negative.
            return Math.Abs(U / item.K * DivisorK);
        }
    }
}
