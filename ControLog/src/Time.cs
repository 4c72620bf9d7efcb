using System;

namespace ControLog
{
    /// <summary>
    /// Holds time as whole milliseconds in an int. The longest value is Int32.MaxValue ms, about
    /// 24.8 days, and larger inputs are clamped to it.
    /// </summary>
    public class Time
    {
        public enum Unit
        {
            milliSecond,
            second,
            minute,
            hour,
            day
        };

        protected int m_value;

        /// <Time>
        /// Creates a new instance of Time.
        /// </Time>
        public Time( TimeSpan T )
        {
            // TotalMilliseconds is narrowed to int here, so spans past the int limit are clamped.
            Set( T.TotalMilliseconds, Time.Unit.milliSecond );
        }

        /// <Time>
        /// Creates a new instance of Time.
        /// </Time>
        public Time( Time T )
        {
            Set( T.m_value, Time.Unit.milliSecond );
        }

        /// <Time>
        /// Creates a new instance of Time.
        /// </Time>
        public Time( double T, Time.Unit unit )
        {
            Set( T, unit );
        }

        /// <multiply operator>
        /// Multiplies two times
        /// </multiply operator>
        public static Time operator * ( Time left, double right )
        {
            // The product goes back through Set, so it is rounded to whole milliseconds and
            // clamped at the int limit. A negative factor gives a negative time.
            double              value       = ( left.m_value * right );
            Time result        = new Time( value, Time.Unit.milliSecond );
            return result;
        }

        /// <less than operator>
        /// Determines if a time is less than another
        /// </less than operator>
        public static bool operator < ( Time left, Time right )
        {
            return left.m_value < right.m_value;
        }

        /// <greater than operator>
        /// Determines if a time is greater than another
        /// </greater than operator>
        public static bool operator > ( Time left, Time right )
        {
            return left.m_value > right.m_value;
        }

        /// <less than or equal operator>
        /// Determines if a time is less than or equal to another
        /// </less than or equal operator>
        public static bool operator <= ( Time left, Time right )
        {
            return left.m_value <= right.m_value;
        }

        /// <greater than or equal operator>
        /// Determines if a time is greater than or equal to another
        /// </greater than or equal operator>
        public static bool operator >= ( Time left, Time right )
        {
            return left.m_value >= right.m_value;
        }

        /// <Set>
        /// Sets the value in milli-seconds
        /// </Set>
        public void Set( double T, Time.Unit unit )
        {
            double temp;

            // Only the upper end is clamped. For values below Int32.MinValue, Convert.ToInt32
            // throws OverflowException.
            switch ( unit )
            {
                case Time.Unit.milliSecond:
                    // Convert.ToInt32 rounds to nearest with ties to even, so 2.5 ms becomes 2 and
                    // 3.5 ms becomes 4. A NaN fails the comparison and is stored as
                    // Int32.MaxValue.
                    m_value = ( T < Int32.MaxValue ? Convert.ToInt32( T ) : Int32.MaxValue );
                    break;

                case Time.Unit.second:
                    temp    = T * 1000;
                    m_value = ( temp < Int32.MaxValue ? Convert.ToInt32( temp ) : Int32.MaxValue );
                    break;

                case Time.Unit.minute:
                    // For example, 1.5 minutes gives 1.5 × 1000 × 60 = 90,000 ms.
                    temp    = ( T * 1000 ) * 60;
                    m_value = ( temp < Int32.MaxValue ? Convert.ToInt32( temp ) : Int32.MaxValue );
                    break;

                case Time.Unit.hour:
                    temp    = ( T * 1000 ) * 3600;
                    m_value = ( temp < Int32.MaxValue ? Convert.ToInt32( temp ) : Int32.MaxValue );
                    break;

                case Time.Unit.day:
                    // For example, 30 days gives 2,592,000,000 ms. That is above Int32.MaxValue
                    // (2,147,483,647), so the stored value is clamped.
                    temp    = ( T * 1000 ) * 86400;
                    m_value = ( temp < Int32.MaxValue ? Convert.ToInt32( temp ) : Int32.MaxValue );
                    break;

                default:
                    throw new ArgumentException( "Invalid Time Unit." );
            }
        }

        /// <Value>
        /// Gets the time span.
        /// </Value>
        public TimeSpan Value()
        {
            return new TimeSpan( 0, 0, 0, 0, MilliSeconds );
        }

        /// <Value>
        /// Gets the time in a specific unit.
        /// </Value>
        public double Value( Time.Unit unit )
        {
            double value = Double.NaN;

            switch( unit )
            {
                case Time.Unit.milliSecond:
                    value = this.MilliSeconds;
                    break;

                case Time.Unit.second:
                    value = this.Seconds;
                    break;

                case Time.Unit.minute:
                    value = this.Minutes;
                    break;

                case Time.Unit.hour:
                    value = this.Hours;
                    break;

                case Time.Unit.day:
                    value = this.Days;
                    break;

                default:
                    throw new ArgumentException( "Invalid Time Unit." );
            }

            return value;
        }

        /// <MilliSeconds>
        /// Gets the value in milli-seconds.
        /// </MilliSeconds>
        public int MilliSeconds
        {
            get
            {
                return m_value;
            }
        }

        /// <Seconds>
        /// Gets the value in seconds.
        /// </Seconds>
        public double Seconds
        {
            get
            {
                // Larger units divide by 1000, 60, 60 and 24 in turn, so 90,000 ms reads as 90
                // seconds or 1.5 minutes.
                return ( MilliSeconds / 1000.0 );
            }
        }

        /// <Minutes>
        /// Gets the value in minutes.
        /// </Minutes>
        public double Minutes
        {
            get
            {
                return ( Seconds / 60.0 );
            }
        }

        /// <Hours>
        /// Gets the value in hours.
        /// </Hours>
        public double Hours
        {
            get
            {
                return ( Minutes / 60.0 );
            }
        }

        /// <Days>
        /// Gets the value in days.
        /// </Days>
        public double Days
        {
            get
            {
                return ( Hours / 24.0 );
            }
        }

        /// <BestUnit>
        /// Determines the best unit to use.
        /// </BestUnit>
        static public Time.Unit BestUnit( Time value )
        {
            Time.Unit retVal;

            // Picks the largest unit whose value is at least 1, so 90,000 ms (1.5 minutes) gives
            // minute. Zero and negative times give milliSecond.
            if( value.Days >= 1 )
                retVal = Time.Unit.day;
            else if( value.Hours >= 1 )
                retVal = Time.Unit.hour;
            else if( value.Minutes >= 1 )
                retVal = Time.Unit.minute;
            else if( value.Seconds >= 1 )
                retVal = Time.Unit.second;
            else
                retVal = Time.Unit.milliSecond;

            return retVal;
        }

        /// <StringToUnit>
        /// String to Unit conversion method
        /// </StringToUnit>
        static public Time.Unit StringToUnit( string text )
        {
            Time.Unit unit;

            // Matching is exact and case-sensitive, so "Sec" or " s" throws. Every string
            // UnitToString returns, singular or plural, is accepted here. "m" means minute.
            switch( text )
            {
                case "ms":
                case "millisecond":
                case "milliseconds":
                    unit = Time.Unit.milliSecond;
                    break;

                case "s":
                case "sec":
                case "second":
                case "seconds":
                    unit = Time.Unit.second;
                    break;

                case "m":
                case "min":
                case "minute":
                case "minutes":
                    unit = Time.Unit.minute;
                    break;

                case "h":
                case "hr":
                case "hour":
                case "hours":
                    unit = Time.Unit.hour;
                    break;

                case "d":
                case "day":
                case "days":
                    unit = Time.Unit.day ;
                    break;

                default:
                    throw new ArgumentException( "Invalid Time Unit." );
            }

            return unit;
        }

        /// <UnitToString>
        /// Unit to String conversion method
        /// </UnitToString>
        static public string UnitToString( Time.Unit unit )
        {
            // Plural by default, giving for example "seconds".
            return UnitToString( unit, true );
        }

        static public string UnitToString( Time.Unit unit, bool plural )
        {
            string unitString = ConvertUnitToString( unit );

            if( plural )
            {
                unitString += "s";
            }

            return unitString;
        }

        /// <ConvertUnitToString>
        /// Unit to String conversion method
        /// </ConvertUnitToString>
        static private string ConvertUnitToString( Time.Unit unit )
        {
            // The enum name is kept only for values outside the five cases.
            string unitString = unit.ToString();

            switch( unit )
            {
                case Time.Unit.milliSecond:
                    unitString = "millisecond";
                    break;

                case Time.Unit.second:
                    unitString = "second";
                    break;

                case Time.Unit.minute:
                    unitString = "minute";
                    break;

                case Time.Unit.hour:
                    unitString = "hour";
                    break;

                case Time.Unit.day:
                    unitString = "day";
                    break;

            }

            return unitString;
        }
    }
}
