/*
 * Lets the user set a custom page size as a short side and a long side that keep the aspect ratio
 * of the page size given to Init. Both sides also stay within minimum and maximum sizes derived
 * from the given limits and the roll width. Init stores the page size and limits, then InitTextBox
 * clamps both sides and aligns them through the mutually recursive CalcLongSide and CalcShortSide;
 * it fills the two boxes, or disables them when no fitting pair exists. Leaving either box parses
 * its text, clamps it, recomputes the other side from the ratio and raises
 * FitToUserPaperSizeChange, while entering a box shows its allowed range and raises
 * FitToUserPaperSizeChangeNow. The owner reads the result through CheckStatus, ShortSide and
 * LongSide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolneTro.Properties;

namespace SolneTro {
    internal partial class FitToUserSizeDlg : Form {
        #region variable name
        /// <summary>
        /// Caps the maximum width in Init; zero makes InitTextBox disable both boxes.
        /// </summary>
        private int m_nRollWidth;
        private Size m_sMin;
        private Size m_sMax;
        private Size m_sOffice;
        /// <summary>
        /// Both sides are kept as integers at ten times the displayed number: UnitChangeString
        /// divides by 10 for display, and the Leave handlers multiply by 10 after UnitReChange.
        /// </summary>
        private int m_nShortSide;
        private int m_nLongSide;
        /// <summary>
        /// The size box that was left most recently, refocused by CheckStatus when the size is out
        /// of range.
        /// </summary>
        private object m_oBeforeActiveControl;
        #endregion

        /// <summary>
        /// Starting sides used until the four-argument Init replaces them with the page size's own
        /// sides.
        /// </summary>
        public FitToUserSizeDlg() {
            m_nShortSide = 2100;
            m_nLongSide = 2970;
            InitializeComponent();
        }

        private void FitToUserSizeDlg_Load(object sender, EventArgs e) {
            InitLabel();
        }

        #region load form
        private void InitLabel() {
            UserSizeMessageLabel.Text = Resources.IDS_FIT_TO_USERSIZE;
            ShortRangeLabel.Text = Resources.IDS_LABEL_SHORT_RANGE_LABEL;
            LongRangeLabel.Text = Resources.IDS_LABEL_LONG_RANGE_LABEL;

            // The range labels stay hidden until a box is entered, and are hidden again when it is
            // left.
            ShortSideLimitLabel.Visible = false;
            LongSideLimitLabel.Visible = false;

            ShortSideUnitLabel.Text = UnitString;
            LongSideUnitLabel.Text = UnitString;
        }

        private static string UnitString {
            get {
                if (EnvironmentManager.MmInchUnit == EnvironmentManager.Unit.Inch) {
                    return Resources.IDS_LABEL_INCH;
                }

                return Resources.IDS_LABEL_MM;
            }
        }

        #region clac side

        /// <summary>
        /// Sets the starting sides from the page size rather than from earlier entries, and clears
        /// both boxes so ShortSide and LongSide report 0 unless InitTextBox refills them.
        /// </summary>
        public void Init(int rollWidth, Size minSize, Size maxSize, Size officeSize) {
            m_sOffice = officeSize;

            InitShortSide();
            InitLongSide();
            ShortSideTextBox.Text = "";
            LongSideTextBox.Text = "";

            // The three-argument overload can also be called alone to change the limits while
            // keeping the current page size and sides.
            Init(rollWidth, minSize, maxSize);
        }

        private void InitShortSide() {
            m_nShortSide = (m_sOffice.Height < m_sOffice.Width) ? m_sOffice.Height : m_sOffice.Width;
        }

        private void InitLongSide() {
            m_nLongSide = (m_sOffice.Height < m_sOffice.Width) ? m_sOffice.Width : m_sOffice.Height;
        }

        public void Init(int rollWidth, Size minSize, Size maxSize) {
            m_sMin = minSize;
            m_sMax = maxSize;
            m_nRollWidth = rollWidth;

            // The maximum width is lowered to the roll width when larger; for example, a maximum
            // width of 6000 with a roll width of 4200 becomes 4200.
            m_sMax.Width = (m_sMax.Width > m_nRollWidth) ? m_nRollWidth : m_sMax.Width;

            InitTextBox();
        }

        /// <summary>
        /// Fills the boxes only when it finds a pair of sides inside both ranges that matches the
        /// page ratio; otherwise the boxes keep their text (cleared, when reached through the
        /// four-argument Init) and are disabled.
        /// </summary>
        private void InitTextBox() {
            bool changedSize = false;

            if (m_nRollWidth != 0) {
                CheckShortRange();
                CheckLongRange();
                // The long side is first derived from the clamped short side, and only if that
                // succeeds is the short side re-derived from the resulting long side, so both
                // stored values agree with the ratio after rounding.
                if (CalcLongSide(m_nShortSide)) {
                    changedSize = CalcShortSide(m_nLongSide);
                }
            }

            if (changedSize) {
                ShortSideTextBox.Enabled = true;
                LongSideTextBox.Enabled = true;

                LongSideTextBox.Text = UnitChangeString(m_nLongSide);
                ShortSideTextBox.Text = UnitChangeString(m_nShortSide);
            } else {
                ShortSideTextBox.Enabled = false;
                LongSideTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Clamps the stored short side into the current limits and reports whether it moved; the
        /// minimum check runs first, so when the minimum limit exceeds the maximum limit the result
        /// is the maximum limit.
        /// </summary>
        private bool CheckShortRange() {
            bool changedSize = false;
            if (m_nShortSide < ShortSideMinLimit) {
                changedSize = true;
                m_nShortSide = ShortSideMinLimit;
            }
            if (m_nShortSide > ShortSideMaxLimit) {
                changedSize = true;
                m_nShortSide = ShortSideMaxLimit;
            }

            return changedSize;
        }

        private bool CheckLongRange() {
            bool changedSize = false;
            if (m_nLongSide < LongSideMinLimit) {
                changedSize = true;
                m_nLongSide = LongSideMinLimit;
            }
            if (m_nLongSide > LongSideMaxLimit) {
                changedSize = true;
                m_nLongSide = LongSideMaxLimit;
            }

            return changedSize;
        }

        /// <summary>
        /// Derives the short side from nLong using the shorter-to-longer page ratio, rounded half
        /// up; with page 2100 x 2970 and nLong 2970 this gives 2970 x 0.7071 + 0.5, truncated to
        /// 2100. If the result must be clamped and nLong already sits on or past a long-side limit,
        /// no pair fits, and false is returned without storing anything.
        /// </summary>
        private bool CalcShortSide(int nLong) {
            bool changed = true;

            double dCFactor = (m_sOffice.Height < m_sOffice.Width) ? (double)m_sOffice.Height / m_sOffice.Width : (double)m_sOffice.Width / m_sOffice.Height;
            int nShort = (int)(nLong * dCFactor + 0.5);

            bool changedShortSide = false;
            if (nShort < ShortSideMinLimit) {
                changedShortSide = true;
                nShort = ShortSideMinLimit;
            } else if (nShort > ShortSideMaxLimit) {
                changedShortSide = true;
                nShort = ShortSideMaxLimit;
            }

            if (changedShortSide) {
                if (nLong <= LongSideMinLimit || nLong >= LongSideMaxLimit) {
                    return false;
                }
                // This nested call cannot recurse again: nShort now equals a short-side limit, so
                // CalcLongSide returns false if it also has to clamp.
                changed = CalcLongSide(nShort);
            }

            if (changed) {
                m_nShortSide = nShort;
            }

            return changed;
        }

        /// <summary>
        /// Mirror of CalcShortSide using the longer-to-shorter ratio; for page 2100 x 2970, nShort
        /// 1000 gives (int)(1414.29 + 0.5) = 1414. On success it stores the long side, and a nested
        /// CalcShortSide may also have stored a new short side.
        /// </summary>
        private bool CalcLongSide(int nShort) {
            bool changed = true;

            double dCFactor = (m_sOffice.Height >= m_sOffice.Width) ? (double)m_sOffice.Height / m_sOffice.Width : (double)m_sOffice.Width / m_sOffice.Height;
            int nLong = (int)(nShort * dCFactor + 0.5);


            bool changedLongSide = false;
            if (nLong < LongSideMinLimit) {
                changedLongSide = true;
                nLong = LongSideMinLimit;
            } else if (nLong > LongSideMaxLimit) {
                changedLongSide = true;
                nLong = LongSideMaxLimit;
            }

            if (changedLongSide) {
                if (nShort <= ShortSideMinLimit || nShort >= ShortSideMaxLimit) {
                    return false;
                }
                changed = CalcShortSide(nLong);
            }

            if (changed) {
                m_nLongSide = nLong;
            }

            return changed;
        }
        #endregion

        #endregion

        /// <summary>
        /// Converts an internal value for display: UnitChange is applied first, then the division
        /// by 10, with one decimal place.
        /// </summary>
        private static string UnitChangeString(double length) {
            return (EnvironmentManager.UnitChange(length) / 10.0).ToString("F1");
        }

        #region ShortSide long textBox action
        private void ShortSideTextBox_Enter(object sender, EventArgs e) {
            // The lower limit is always printed first, so the range reads low to high even when
            // the minimum limit exceeds the maximum limit.
            if (ShortSideMinLimit <= ShortSideMaxLimit) {
                ShortSideLimitLabel.Text = UnitChangeString(ShortSideMinLimit) + " " + UnitString + " - " + UnitChangeString(ShortSideMaxLimit) + " " + UnitString;
            } else {
                ShortSideLimitLabel.Text = UnitChangeString(ShortSideMaxLimit) + " " + UnitString + " - " + UnitChangeString(ShortSideMinLimit) + " " + UnitString;
            }
            ShortSideLimitLabel.Visible = true;

            OnUserSizeTextBoxChangeNow(e);
        }

        private void LongSideTextBox_Enter(object sender, EventArgs e) {
            if (LongSideMinLimit <= LongSideMaxLimit) {
                LongSideLimitLabel.Text = UnitChangeString(LongSideMinLimit) + " " + UnitString + " - " + UnitChangeString(LongSideMaxLimit) + " " + UnitString;
            } else {
                LongSideLimitLabel.Text = UnitChangeString(LongSideMaxLimit) + " " + UnitString + " - " + UnitChangeString(LongSideMinLimit) + " " + UnitString;
            }
            LongSideLimitLabel.Visible = true;

            OnUserSizeTextBoxChangeNow(e);
        }

        private void ShortSideTextBox_Leave(object sender, EventArgs e) {
            ShortSideLimitLabel.Visible = false;

            double dShortSide;
            // Unparsable text resets the side, and its box, to the page's shorter dimension, clamped.
            if (double.TryParse(ShortSideTextBox.Text, out dShortSide)) {
                // Converts the typed number back through UnitReChange and stores ten times that
                // value, rounded half up.
                m_nShortSide = (int)(EnvironmentManager.UnitReChange(dShortSide) * 10.0 + 0.5);
            } else {
                InitShortSide();
                CheckShortRange();
                ShortSideTextBox.Text = UnitChangeString(m_nShortSide);
            }

            // Out-of-range input is clamped, and the box is rewritten so it shows the stored
            // value.
            if (CheckShortRange()) {
                ShortSideTextBox.Text = UnitChangeString(m_nShortSide);
            }

            double dLongSide;
            // The long side is computed from the box text, which after clamping or resetting holds
            // the stored value at one decimal.
            double.TryParse(ShortSideTextBox.Text, out dLongSide);
            // Longer-to-shorter page ratio; for page 2100 x 2970, a short side shown as 100.0
            // gives a long side of 141.4.
            double dCFactor = (m_sOffice.Height < m_sOffice.Width) ? (double)m_sOffice.Width / m_sOffice.Height : (double)m_sOffice.Height / m_sOffice.Width;
            dLongSide *= dCFactor;

            LongSideTextBox.Text = dLongSide.ToString("F1");
            m_nLongSide = (int)(EnvironmentManager.UnitReChange(dLongSide) * 10.0 + 0.5);

            // Remembered so CheckStatus can return focus to this box if the size later fails
            // validation.
            m_oBeforeActiveControl = ShortSideTextBox;

            OnUserSizeTextBoxChange(e);
        }

        private void LongSideTextBox_Leave(object sender, EventArgs e) {
            LongSideLimitLabel.Visible = false;

            double dLongSide;
            if (double.TryParse(LongSideTextBox.Text, out dLongSide)) {
                m_nLongSide = (int)(EnvironmentManager.UnitReChange(dLongSide) * 10.0 + 0.5);
            } else {
                InitLongSide();
                CheckLongRange();
                LongSideTextBox.Text = UnitChangeString(m_nLongSide);
            }

            if (CheckLongRange()) {
                LongSideTextBox.Text = UnitChangeString(m_nLongSide);
            }

            double dShortSide;
            double.TryParse(LongSideTextBox.Text, out dShortSide);
            // Shorter-to-longer ratio, the inverse of the factor used when the short-side box is
            // left.
            double dCFactor = (m_sOffice.Height < m_sOffice.Width) ? (double)m_sOffice.Height / m_sOffice.Width : (double)m_sOffice.Width / m_sOffice.Height;
            dShortSide *= dCFactor;

            ShortSideTextBox.Text = dShortSide.ToString("F1");
            m_nShortSide = (int)(EnvironmentManager.UnitReChange(dShortSide) * 10.0 + 0.5);

            m_oBeforeActiveControl = LongSideTextBox;

            OnUserSizeTextBoxChange(e);
        }
        #endregion


        #region get limit size
        /// <summary>
        /// Smallest short side whose long side, at the page ratio, also meets the minimum: the
        /// larger of the minimum lying along the short side and the other minimum scaled down by
        /// the ratio. With page 2100 x 2970 and minimum 1000 x 1000, 1000 x 2100 / 2970 = 707.1 is
        /// below 1000, so the result is 1000.
        /// </summary>
        private int ShortSideMinLimit {
            get {
                double dShortSide;

                if (m_sOffice.Height >= m_sOffice.Width) {
                    dShortSide = (double)m_sMin.Height * m_sOffice.Width / m_sOffice.Height;
                    if (dShortSide < m_sMin.Width) {
                        return m_sMin.Width;
                    }
                } else {
                    dShortSide = (double)m_sMin.Width * m_sOffice.Height / m_sOffice.Width;
                    if (dShortSide < m_sMin.Height) {
                        return m_sMin.Height;
                    }
                }

                return (int)(dShortSide + 0.5);
            }
        }

        /// <summary>
        /// The same example gives 1000 x 2970 / 2100 = 1414.3, above 1000, so 1414: the long side
        /// that matches a 1000 short side.
        /// </summary>
        private int LongSideMinLimit {
            get {
                double dLongSide;
                if (m_sOffice.Height >= m_sOffice.Width) {
                    dLongSide = (double)m_sMin.Width * m_sOffice.Height / m_sOffice.Width;
                    if (dLongSide < m_sMin.Height) {
                        return m_sMin.Height;
                    }
                } else {
                    dLongSide = (double)m_sMin.Height * m_sOffice.Width / m_sOffice.Height;
                    if (dLongSide < m_sMin.Width) {
                        return m_sMin.Width;
                    }
                }

                return (int)(dLongSide + 0.5);
            }
        }

        /// <summary>
        /// Largest short side whose long side still fits the maximum: the smaller of the maximum
        /// lying along the short side and the other maximum scaled by the ratio. With page 2100 x
        /// 2970 and maximum 3000 x 5000, 5000 x 2100 / 2970 = 3535.4 is above 3000, so the result
        /// is 3000.
        /// </summary>
        private int ShortSideMaxLimit {
            get {
                double dShortSide;

                if (m_sOffice.Height >= m_sOffice.Width) {
                    dShortSide = (double)m_sMax.Height * m_sOffice.Width / m_sOffice.Height;
                    if (dShortSide > m_sMax.Width) {
                        return m_sMax.Width;
                    }
                } else {
                    dShortSide = (double)m_sMax.Width * m_sOffice.Height / m_sOffice.Width;
                    if (dShortSide > m_sMax.Height) {
                        return m_sMax.Height;
                    }
                }

                return (int)(dShortSide + 0.5);
            }
        }

        /// <summary>
        /// The same example gives 3000 x 2970 / 2100 = 4242.9, within 5000, so the result is 4243.
        /// </summary>
        private int LongSideMaxLimit {
            get {
                double dLongSide;

                if (m_sOffice.Height >= m_sOffice.Width) {
                    dLongSide = (double)m_sMax.Width * m_sOffice.Height / m_sOffice.Width;
                    if (dLongSide > m_sMax.Height) {
                        return m_sMax.Height;
                    }
                } else {
                    dLongSide = (double)m_sMax.Height * m_sOffice.Width / m_sOffice.Height;
                    if (dLongSide > m_sMax.Width) {
                        return m_sMax.Width;
                    }
                }

                return (int)(dLongSide + 0.5);
            }
        }
        #endregion

        #region check user size
        /// <summary>
        /// Returns false without a message while either size box still has focus; otherwise it
        /// checks only the short side against its limits, and on failure shows an error and
        /// refocuses the box left last.
        /// </summary>
        public bool CheckStatus() {
            bool ret = true;

            if (ActiveControl != ShortSideTextBox && ActiveControl != LongSideTextBox) {
                if (m_nShortSide < ShortSideMinLimit || m_nShortSide > ShortSideMaxLimit) {
                    ret = false;
                    MessageBox.Show(Resources.IDS_ERROR_MEDIA_SIZE, Resources.IDS_CAPTION_PRINT_BUTTON, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (m_oBeforeActiveControl is CustomTextBoxSize) {
                        ((CustomTextBoxSize)m_oBeforeActiveControl).Focus();
                    }
                }
            } else {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 while the short-side box is empty, as it is after the four-argument Init until
        /// InitTextBox fills it.
        /// </summary>
        public int ShortSide {
            get {
                int value = 0;
                if (ShortSideTextBox.Text.Length != 0) {
                    value = m_nShortSide;
                }
                return value;
            }
        }

        public int LongSide {
            get {
                int value = 0;
                if (LongSideTextBox.Text.Length != 0) {
                    value = m_nLongSide;
                }
                return value;
            }
        }
        #endregion

        #region userSide change event

        /// <summary>
        /// Raised at the end of each box's Leave handler, after both sides have been updated.
        /// </summary>
        public event EventHandler FitToUserPaperSizeChange;

        protected void OnUserSizeTextBoxChange(EventArgs e) {
            if (FitToUserPaperSizeChange != null) {
                FitToUserPaperSizeChange(this, e);
            }
        }

        /// <summary>
        /// Raised when a size box gains focus, before any value has changed.
        /// </summary>
        public event EventHandler FitToUserPaperSizeChangeNow;

        protected void OnUserSizeTextBoxChangeNow(EventArgs e) {
            if (FitToUserPaperSizeChangeNow != null) {
                FitToUserPaperSizeChangeNow(this, e);
            }
        }

        #endregion
    }
}
