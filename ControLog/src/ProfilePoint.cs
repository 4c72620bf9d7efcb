using System;
using System.Collections.Generic;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    /// <summary>
    /// One step of a profile. Its phases run in the order Ramp, Assurance, Soak, with absent phases
    /// left out. Every constructor ends with a Soak phase, so the phase list is never empty.
    /// </summary>
    public class ProfilePoint
    {
        /// <GeneratorModeType>
        /// The generator run mode (determines conditions to be adhearded to).
        /// <params name="Generate">
        /// Generates humidity and temperature per setpoints.
        /// </params>
        /// <params name="Purge">
        /// Purge with generator side switch set to down stream.
        /// </params>
        /// <params name="PurgeByPass">
        /// Purge with generator side switch set to by pass.
        /// </params>
        /// <params name="Shutdown">
        /// Generator will shut down, end of current Simulation.
        /// </params>
        /// </GeneratorModeType>
        public enum GeneratorModeType
        {
            Generate, 
            Purge, 
            PurgeByPass, 
            Shutdown 
        }

        private ProfilePoint              m_previousPoint;
        private GeneratorModeType         m_generatorMode;
        private List<ProfilePhase>        m_phases;
        private int                       m_number;
        private ProfilePoint              m_nextPoint;

        /// <ProfileEvent>
        /// ProfileEvent construtor for a Soak phase.
        /// </ProfileEvent>
        public ProfilePoint( GeneratorModeType runState, 
                             List<DataItem> setpoints,
                             Time soakTime )
        {
            m_generatorMode = runState;

            m_phases        = new List< ProfilePhase >();
            // Soak only: the point holds the given setpoints for soakTime.
            m_phases.Add( new ProfileSoakPhase( this, setpoints, soakTime ) );

            LinkPhases();
        }

        /// <ProfileEvent>
        /// ProfileEvent construtor for AssuranceCondition phase.
        /// </ProfileEvent>
        public ProfilePoint( GeneratorModeType generatorMode, 
                             List<DataItem> setpoints,  
                             List<AssuranceCondition> conditions,
                             Time soakTime )
        {
            m_generatorMode = generatorMode;
            
            m_phases        = new List< ProfilePhase >();
            // Assurance then Soak, both with the same setpoints. The assurance phase is linked
            // ahead of the soak by LinkPhases.
            m_phases.Add( new ProfileAssurancePhase( this, setpoints, conditions ) );
            m_phases.Add( new ProfileSoakPhase( this, setpoints, soakTime ) );

            LinkPhases();
        }

        /// <ProfileEvent>
        /// ProfileEvent construtor for a Ramp phase.
        /// </ProfileEvent>
        public ProfilePoint( GeneratorModeType generatorMode,
                             List<DataItem> startingSetpoints, 
                             List<DataItem> endingSetpoints, 
                             Time rampTime,
                             Time soakTime )
        {
            m_generatorMode = generatorMode;
            
            m_phases        = new List< ProfilePhase >();
            // The ramp moves from the starting to the ending setpoints, and the soak holds the
            // ending setpoints.
            m_phases.Add( new ProfileRampPhase( this, startingSetpoints, endingSetpoints, rampTime ) );
            m_phases.Add( new ProfileSoakPhase( this, endingSetpoints, soakTime ) );

            LinkPhases();
        }

        /// <ProfileEvent>
        /// ProfileEvent construtor for a Ramp and AssuranceCondition phases.
        /// </ProfileEvent>
        public ProfilePoint( GeneratorModeType generatorMode,
                             List<DataItem> startingSetpoints, 
                             List<DataItem> endingSetpoints, 
                             Time rampTime, 
                             List<AssuranceCondition> conditions, 
                             Time soakTime )
        {
            m_generatorMode = generatorMode;
            
            m_phases        = new List< ProfilePhase >();
            m_phases.Add( new ProfileRampPhase( this, startingSetpoints, endingSetpoints, rampTime ) );
            // Assurance and soak both use the ending setpoints, the values the ramp finishes at.
            m_phases.Add( new ProfileAssurancePhase( this, endingSetpoints, conditions ) );
            m_phases.Add( new ProfileSoakPhase( this, endingSetpoints, soakTime ) );

            LinkPhases();
        }

        /// <RampTime>
        /// The Ramp time. Only points with a Ramp phase will have a valid value.
        /// </RampTime>
        public Time RampTime
        {
            get
            {
                Time result = new Time( 0, Time.Unit.milliSecond );

                foreach( ProfilePhase phase in m_phases )
                {
                    // The type match is exact, so a subclass of ProfileRampPhase would not be
                    // found. Returns zero time when the point has no ramp phase.
                    if( phase.GetType() == typeof( ProfileRampPhase ) )
                    {
                        result = ( phase as ProfileRampPhase ).RampTime;
                        break;
                    }
                }

                return result;
            }
        }

        /// <SoakTime>
        /// The Soak time. Only points with a Soak phase will have a valid value.
        /// </SoakTime>
        public Time SoakTime
        {
            get
            {
                // Zero when absent. Every constructor adds a soak phase, so a constructed point
                // always has one.
                Time result = new Time( 0, Time.Unit.milliSecond );

                foreach( ProfilePhase phase in m_phases )
                {
                    if( phase.GetType() == typeof( ProfileSoakPhase ) )
                    {
                        result = ( phase as ProfileSoakPhase ).SoakTime;
                        break;
                    }
                }

                return result;
            }
        }

        /// <AssuranceConditions>
        /// The AssuranceConditions.  Only points with a AssuranceCondition phase will have a valid value.
        /// </AssuranceConditions>
        public List<AssuranceCondition> AssuranceConditions
        {
            get
            {
                // Empty list when the point has no assurance phase.
                List<AssuranceCondition> result = new List<AssuranceCondition>();

                foreach( ProfilePhase phase in m_phases )
                {
                    if( phase.GetType() == typeof( ProfileAssurancePhase ) )
                    {
                        result = ( phase as ProfileAssurancePhase ).AssuranceConditions;
                        break;
                    }
                }

                return result;
            }
        }

        /// <Number>
        /// The point's number
        /// </Number>
        public int Number
        {
            get
            {
                // No constructor sets this, so it stays 0 until assigned.
                return m_number;
            }

            set
            {
                m_number = value;
            }
        }

        /// <GeneratorMode>
        /// The generator run mode which determines the condition for the point.
        /// </GeneratorMode>
        public GeneratorModeType GeneratorMode
        {
            get
            {
                return m_generatorMode;
            }
        }

        /// <FirstPhase>
        /// The first phase of the point.
        /// </FirstPhase>
        public ProfilePhase FirstPhase
        {
            get
            {
                // Every constructor adds at least one phase, so index 0 always exists.
                return m_phases[ 0 ];
            }
        }

        /// <LastPhase>
        /// The last phase of the point
        /// </LastPhase>
        public ProfilePhase LastPhase
        {
            get
            {
                return m_phases[ m_phases.Count - 1 ];
            }
        }

        /// <NextPoint>
        /// THe next point.
        /// </NextPoint>
        public ProfilePoint NextPoint
        {
            get
            {
                return m_nextPoint;
            }
        }

        /// <PreviousPoint>
        /// The previous point.
        /// </PreviousPoint>
        public ProfilePoint PreviousPoint
        {
            get
            {
                return m_previousPoint;
            }
        }

        /// <Link>
        /// Links this point to another point.
        /// </Link>
        public void Link( ProfilePoint point )
        {
            // Chains this point's last phase to the next point's first phase, then sets the point
            // links in both directions.
            LastPhase.Link( point.FirstPhase );
            m_nextPoint = point;
            point.m_previousPoint = this;
        }

        /// <Elapsed>
        /// The time elapsed of all phases in the point.
        /// </Elapsed>
        public TimeSpan Elapsed
        {
            get
            {
                TimeSpan elapsedTime = new TimeSpan( 0 );

                foreach( ProfilePhase phase in m_phases )
                {
                    // Adds part by part, and the TimeSpan constructor carries overflow, so 50 s
                    // plus 20 s gives 1 min 10 s. Milliseconds are not added.
                    elapsedTime = new TimeSpan( elapsedTime.Days    + phase.Elapsed.Days,
                                                elapsedTime.Hours   + phase.Elapsed.Hours,
                                                elapsedTime.Minutes + phase.Elapsed.Minutes,
                                                elapsedTime.Seconds + phase.Elapsed.Seconds );
                }

                return elapsedTime;
            }
        }

        /// <Remaining>
        /// The time remaining of all phases in the point.
        /// </Remaining>
        public TimeSpan Remaining
        {
            get
            {
                TimeSpan remainingTime = new TimeSpan( 0 );

                foreach( ProfilePhase phase in m_phases )
                {
                    // Same part-by-part sum as Elapsed.
                    remainingTime = new TimeSpan(   remainingTime.Days      + phase.Remaining.Days,
                                                    remainingTime.Hours     + phase.Remaining.Hours,
                                                    remainingTime.Minutes   + phase.Remaining.Minutes,
                                                    remainingTime.Seconds   + phase.Remaining.Seconds );
                }

                return remainingTime;
            }
        }

        /// <RunTypeToString>
        /// Converts a run type to string.
        /// </RunTypeToString>
        static public string RunTypeToString( GeneratorModeType mode )
        {
            // An unlisted value returns an empty string. PurgeByPass is spelled with spaces for
            // display.
            string modeString = "";
            switch( mode )
            {
                case GeneratorModeType.Generate:
                    modeString = "Generate";
                    break;

                case GeneratorModeType.Purge:
                    modeString = "Purge";
                    break;

                case GeneratorModeType.PurgeByPass:
                    modeString = "Purge By Pass";
                    break;

                case GeneratorModeType.Shutdown:
                    modeString = "Shutdown";
                    break;
            }

            return modeString;
        }

        /// <LinkPhases>
        /// Links all the phases together.  
        /// </LinkPhases>
        private void LinkPhases()
        {
            // Links each phase to the one after it. Constructors call this only after adding all
            // phases, so every phase but the last has a successor.
            for( int i = 1; i < m_phases.Count; i++ )
            {
                m_phases[ i - 1 ].Link( m_phases[ i ] );
            }
        }
    }
}
