using System;

namespace RallaTor.Reports.BaseReports
{
    /// <summary>
    /// Class to represent the Docto.
    /// </summary>
    public class XRDocto
    {
        #region Variables
        /// <summary>
        /// Start value Docto.
        /// </summary>
        private int m_iStartDocto = -1;
        /// <summary>
        /// End value Docto.
        /// </summary>
        private int m_iEndDocto = -1;
        /// <summary>
        /// Value min to Docto.
        /// </summary>
        private int m_iMinValue = -1;
        /// <summary>
        /// Value max to Docto.
        /// </summary>
        private int m_iMaxValue = -1;
        /// <summary>
        /// No. Roll to use.
        /// </summary>
        private string m_sRollo = "";
        /// <summary>
        /// User data.
        /// </summary>
        private Object m_oTag = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Ctor default
        /// </summary>
        public XRDocto()
        {
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="Start">value Start</param>
        /// <param name="End">value End</param>
        public XRDocto(int Start, int End)
        {
            // Start goes first because the EndDocto setter ignores any value below the current
            // start. With the default -1 bounds, neither value is range-checked.
            StartDocto = Start;
            EndDocto = End;
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="Start">value Start</param>
        /// <param name="End">value End</param>
        /// <param name="MaxVal">Value Max</param>
        /// <param name="MinVal">Value Min</param>
        public XRDocto(int Start, int End, int MaxVal, int MinVal)
        {
            // Min is set before Max because the MaxValue setter ignores a value below the current
            // minimum. Both bounds are set before Start and End so those two are checked against
            // them.
            MinValue = MinVal;
            MaxValue = MaxVal;
            StartDocto = Start;
            EndDocto = End;
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="Start">value Start</param>
        /// <param name="End">value End</param>
        /// <param name="MaxVal">Value Max</param>
        /// <param name="MinVal">Value Min</param>
        /// <param name="NoRollo">no. roll</param>
        public XRDocto(int Start, int End, int MaxVal, int MinVal, string NoRollo)
        {
            // The order matches the four-argument constructor. Min and max come first, then start,
            // because EndDocto rejects values below start or above max.
            MinValue = MinVal;
            MaxValue = MaxVal;
            StartDocto = Start;
            EndDocto = End;
            Rollo = NoRollo;
        }
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Value min.
        /// </summary>
        public int MinValue
        {
            get
            {
                return m_iMinValue;
            }
            set
            {
                m_iMinValue = value;

                // -1 means "no maximum". Raising the minimum above a set maximum lifts the maximum
                // too; for example, max 10 with min set to 15 gives max 15. Start and End are not
                // re-checked here.
                if (m_iMaxValue > -1 &&
                    m_iMinValue > m_iMaxValue) m_iMaxValue = m_iMinValue;
            }
        }
        /// <summary>
        /// Value max.
        /// </summary>
        public int MaxValue
        {
            get
            {
                return m_iMaxValue;
            }
            set
            {
                // A maximum below the current minimum is silently ignored; with min 5, setting max
                // 3 leaves max unchanged. -1 always passes this check and clears the upper bound.
                if (value > -1 &&
                    value < m_iMinValue) return;

                m_iMaxValue = value;
            }
        }
        /// <summary>
        /// Value start
        /// </summary>
        public int StartDocto
        {
            get
            {
                return m_iStartDocto;
            }
            set
            {
                // A start below a set minimum is silently ignored, leaving the previous start in
                // place. When min is -1, any start is accepted.
                if (m_iMinValue > -1 &&
                    value < m_iMinValue) return;

                m_iStartDocto = value;

                // End is pushed up to follow start, so start never exceeds end; for example, end
                // 10 with start set to 20 gives end 20. This push does not consult MaxValue.
                if (m_iStartDocto > m_iEndDocto) m_iEndDocto = m_iStartDocto;
            }
        }
        /// <summary>
        /// Value end.
        /// </summary>
        public int EndDocto
        {
            get
            {
                return m_iEndDocto;
            }
            set
            {
                // An end below the current start is silently ignored. Set Start before End, or a
                // valid end can be dropped.
                if (value < m_iStartDocto) return;

                // An end above a set maximum is silently ignored; -1 means "no maximum".
                if (m_iMaxValue > -1 &&
                    value > m_iMaxValue) return;

                m_iEndDocto = value;
            }
        }
        /// <summary>
        /// No Rollo
        /// </summary>
        public string Rollo
        {
            get
            {
                return m_sRollo;
            }
            set
            {
                m_sRollo = value;
            }
        }
        /// <summary>
        /// User data.
        /// </summary>
        public Object Tag
        {
            get
            {
                return m_oTag;
            }
            set
            {
                m_oTag = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a clone of this XRDocto.
        /// </summary>
        /// <returns>XRDocto</returns>
        public XRDocto Clone()
        {
            // Going through the constructor re-applies the setter rules. Note that the constructor
            // takes max before min.
            XRDocto oRes = new XRDocto(m_iStartDocto, m_iEndDocto, m_iMaxValue, m_iMinValue, m_sRollo);
            // Tag is assigned by reference, so the clone and this instance share the same user
            // object.
            oRes.Tag = m_oTag;
            return oRes;
        }
        /// <summary>
        /// Copy this XRDocto to Destiny.
        /// </summary>
        /// <param name="docto">Destiny XRDocto</param>
        public void CopyTo(XRDocto docto)
        {
            // Values pass through the destination's setters in the same min, max, start, end order
            // as the constructors. Any value a setter rejects leaves the destination's previous
            // value in place.
            docto.MinValue = m_iMinValue;
            docto.MaxValue = m_iMaxValue;
            docto.StartDocto = m_iStartDocto;
            docto.EndDocto = m_iEndDocto;
            docto.Rollo = m_sRollo;
            docto.Tag = m_oTag;
        }
        #endregion
    }
}
