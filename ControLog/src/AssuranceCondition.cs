/*
 * Decides whether one logged item meets its assurance condition: its actual value must lie within
 * a tolerance of the generator setpoint, its standard deviation over a sample window must stay
 * below a limit, or both. The three constructors choose which limits exist, and a missing limit
 * counts as passing. Every check reads live values at the moment it is called: the setpoint comes
 * from ControLogForm.Generator, and actual values and statistics come from the DataTab of the
 * device's ParameterTab. AssuranceConditionMeet joins InTolerance and IsStable.
 */
using System;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    public class AssuranceCondition
    {
        /// <summary>
        /// Key used by Setpoint to look up the generator value; it is taken from whichever limit
        /// item the constructor received.
        /// </summary>
        private string              m_name;
        private string              m_deviceName;
        private DataItem            m_tolerance;
        private DataItem            m_stdDev;
        /// <summary>
        /// Time window handed to the standard deviation statistic; it stays zero when only a
        /// tolerance is given.
        /// </summary>
        private TimeSpan            m_sampleSize;

        /// <AssuranceCondition>
        /// Creates a new instance of AssuranceCondition
        /// </AssuranceCondition>
        public AssuranceCondition( DataTab data, DataItem tolerance )
        {
            m_name              = tolerance.Name;
            m_deviceName        = data.DeviceName;
            m_tolerance         = tolerance;
            m_stdDev            = null;
            // Harmless because m_stdDev is null, so IsStable never reaches StdDevValue.
            m_sampleSize        = new TimeSpan( 0 );
        }

        public AssuranceCondition( DataTab data, DataItem stdDev, TimeSpan sampleSize )
        {
            m_name              = stdDev.Name;
            m_deviceName        = data.DeviceName;
            m_tolerance         = null;
            m_stdDev            = stdDev;
            m_sampleSize        = sampleSize;
            // The check runs after the fields are assigned, so a zero or negative window, e.g.
            // TimeSpan.Zero, throws before the object can be used.
            if( sampleSize.TotalMilliseconds <= 0 )
                throw new ArgumentException( "The sample size must be greater than zero." );
        }

        public AssuranceCondition( DataTab data, DataItem tolerance, DataItem stdDev, TimeSpan sampleSize )
        {
            m_name              = tolerance.Name;
            m_deviceName        = data.DeviceName;
            m_tolerance         = tolerance;
            m_stdDev            = stdDev;
            m_sampleSize        = sampleSize;
            if( sampleSize.TotalMilliseconds <= 0 )
                throw new ArgumentException( "The sample size must be greater than zero." );
            // m_name comes from the tolerance, so both limits must name the same item for the
            // stability statistic to read the same column.
            if( stdDev.Name != tolerance.Name )
                throw new ArgumentException( "The given tolerance is not for the given standard deviation." );
        }

        public bool IsValid
        {
            get
            {
                // Defaults to false when no ParameterTab exists for the device, and also when its
                // communication is not established.
                bool isValid    = false;

                ParameterTab param = ControLogForm.ParameterTab (DeviceName);
                if (param != null)
                {
                    isValid = param.CommunicationEstablished;
                }
                return isValid;
            }
        }

        /// <Name>
        /// Gets the name of the condition.
        /// </Name>
        public string Name
        {
            get
            {
                // With a tolerance, the name comes from the generator's setpoint item rather than
                // the stored m_name.
                if (Tolerance == null)
                    return m_name;
                else
                    return Setpoint.Name;
            }
        }

        /// <DeviceName>
        /// Gets the data logger device name for this condition.
        /// </DeviceName>
        public string DeviceName
        {
            get
            {
                return m_deviceName;
            }
        }

        /// <Tolerance>
        /// Gets the tolerance limit for this condition.
        /// </Tolerance>
        public DataItem Tolerance
        {
            get
            {
                return m_tolerance;
            }
        }

        /// <Setpoint>
        /// Gets the setpoint value for this condition.
        /// </Setpoint>
        public DataItem Setpoint
        {
            get
            {
                return ControLogForm.Generator.GetSetpointValue( m_name );
            }
        }

        /// <Actual>
        /// Gets the actual value from the data logger.
        /// </Actual>
        public DataItem Actual
        {
            get
            {
                // Placeholder returned unchanged when no ParameterTab is found for the device.
                DataItem                value       = new DataItem( Name, DataItem.Type.Double );

                ParameterTab            param       = ControLogForm.ParameterTab( DeviceName );
                if( param != null )
                    value = param.DataTab.CurrentValue( Name );

                return value;
            }

        }

        /// <StdDevLimit>
        /// Gets the standard deviation limit for this condition.
        /// </StdDevLimit>
        public DataItem StdDevLimit
        {
            get
            {
                return m_stdDev;
            }
        }

        /// <StdDevValue>
        /// Gets the actual standard deviation from the data logger.
        /// </StdDevValue>
        public DataItem StdDevValue
        {
            get
            {
                DataItem                value       = new DataItem( Name, DataItem.Type.Double );

                ParameterTab            param       = ControLogForm.ParameterTab( DeviceName );
                if( param != null )
                {
                    // Standard deviation of the column matching Name, computed over the
                    // m_sampleSize window.
                    value = param.DataTab.Statistics( C1.Win.C1FlexGrid.AggregateEnum.Std,
													  Name,
                                                      param.DataTab.GetColumnIndex( Name ),
                                                      m_sampleSize,
                                                      false );
                }

                return value;
            }

        }

        /// <SampleSize>
        /// Gets the sample size for the standard deviation calculation.
        /// </SampleSize>
        public TimeSpan SampleSize
        {
            get
            {
                return m_sampleSize;
            }
        }

        /// <AssuranceConditionMeet>
        /// Determines whether this condition has been meet.
        /// </AssuranceCondition>
        public bool AssuranceConditionMeet()
        {
            // Returns true when neither limit exists, since each check defaults to true.
            return InTolerance && IsStable;
        }

        /// <InTolerance>
        /// Determines whether this condition is in tolerance.
        /// </InTolerance>
        public bool InTolerance
        {
            get
            {
                bool            result      = true;

                if( Tolerance != null )
                {
                    // All three values pass through SystemUnits.GetValue before comparing, so the
                    // comparison uses the doubles it returns.
                    double      actualValue = ControLogForm.SystemUnits.GetValue( Actual );
                    double      setpoint    = ControLogForm.SystemUnits.GetValue( Setpoint );
                    double      tolerance   = ControLogForm.SystemUnits.GetValue( Tolerance );

                    // Strict comparison: with setpoint 20 and tolerance 0.5, an actual of 20.4
                    // gives 0.4 < 0.5, so true; an actual of 20.5 gives false.
                    result = Math.Abs( setpoint - actualValue ) < tolerance;
                }

                return result;
            }
        }

        /// <Stability>
        /// Determines whether the current standard deviation value of this device is stable.
        /// </Stability>
        public bool IsStable
        {
            get
            {
                bool            result              = true;

                if( StdDevLimit != null )
                {
                    double      stdDevLimitValue    = ControLogForm.SystemUnits.GetValue( StdDevLimit );
                    double      stdDevValue         = ControLogForm.SystemUnits.GetValue( StdDevValue );

                    // Strict comparison, so a deviation exactly equal to the limit counts as
                    // unstable.
                    result = stdDevValue < stdDevLimitValue;
                }

                return result;
            }
        }
    }
}
