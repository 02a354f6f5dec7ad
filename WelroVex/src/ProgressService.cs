/*
 * Tracks a running percentage and passes progress messages to a DelegateCancelProcedure supplied
 * by the caller. A true return from that callback becomes a ZwMigrateAbortDistributingException.
 * The owner builds the service with a start, an end and a step, then calls Notify as work
 * proceeds. The one-argument Notify advances the stored percentage by Step, while the two-argument
 * form sends an explicit value and leaves the stored one alone. A long operation therefore stops
 * at its next Notify once the callback reports cancellation.
 */
namespace WelroVex
{
    /// <summary>
    /// Migrator exception while packing up hosting data and serialized data
    /// </summary>
    public class ZwMigrateAbortDistributingException : ZwBase.ZwException
    {
        /// <summary>
        /// Migrator exception
        /// </summary>
        public ZwMigrateAbortDistributingException()
            : base(string.Empty, string.Empty, "Procedure was canceled", ZwBase.FaultLevel.ERROR)
        {
        }
    }

    /// <summary>
    /// it provide a method to report current packing procedure periodically
    /// </summary>
    public class ProgressService
    {
        private DelegateCancelProcedure m_procedureCallback;
        private DelegateMigrateDone m_delegateDone;

        private int m_percentage;               // total: 100%
        private int m_maxPercentage = 100;      // total: 100%
        private int m_step = 1;                 // percentage step each time

        /// <summary>
        /// Stores the arguments directly and skips the setters' range checks, so a step of 0 or an
        /// end above 100 is accepted here.
        /// </summary>
        public ProgressService(int prStart, int prEnd, int prStep, DelegateCancelProcedure canceller, DelegateMigrateDone delegateDone)
        {
            m_percentage            = prStart;
            m_maxPercentage         = prEnd;
            m_step                  = prStep;
            m_procedureCallback     = canceller;
            m_delegateDone          = delegateDone;
        }

        public DelegateCancelProcedure ProcedureInfoCallback
        {
            get { return m_procedureCallback; }
            set { m_procedureCallback = value; }
        }

        public DelegateMigrateDone ProcedureDoneCallback
        {
            get { return m_delegateDone; }
            set { m_delegateDone = value; }
        }

        public int MinPercentage
        {
            get
            {
                return m_percentage;
            }
            set
            {
                // An out-of-range value is silently ignored and the previous value stays; the same
                // holds for MaxPercentage and for Step, which must be 1..99.
                if (value >= 0 && value <= 100)
                {
                    m_percentage = value;
                }
            }
        }

        public int MaxPercentage
        {
            get
            {
                return m_maxPercentage;
            }
            set
            {
                if (value >= 0 && value <= 100)
                {
                    m_maxPercentage = value;
                }
            }
        }

        public int Step
        {
            get
            {
                return m_step;
            }
            set
            {
                if (value > 0 && value < 100)
                {
                    m_step = value;
                }
            }
        }

        /// <summary>
        /// The stored value keeps growing past the maximum while the return is clamped. Start 90,
        /// step 5, max 100 gives 95, then 100, then 100 again with 105 stored.
        /// </summary>
        public int ProgressStep()
        {
            m_percentage += Step;

            if (m_percentage <= MaxPercentage)
            {
                return m_percentage;
            }
            return MaxPercentage;
        }

        #region notifier
        public void Notify(string msg)
        {
            // With no callback set, && short-circuits, so ProgressStep is not called and the
            // percentage does not advance. The false argument marks the call as not interrupted.
            if (null != ProcedureInfoCallback &&ProcedureInfoCallback(msg, ProgressStep(), false))
            {
                // Inside namespace WelroVex this name resolves to the ERROR-level class above, not
                // the FATAL one in WelroVex.Distributor.
                throw new ZwMigrateAbortDistributingException();
            }
        }

        public void Notify(string msg, int percentage)
        {
            if (null != ProcedureInfoCallback && ProcedureInfoCallback(msg, percentage, false))
            {
                throw new ZwMigrateAbortDistributingException();
            }
        }
        #endregion
    }
}
