/*
 * Holds the state that Office's ribbon requests through callbacks for a single control: its ID,
 * label, tooltip, visibility and enabled flag. Every setter stores the new value and then calls
 * InvalidateControl. That asks the ribbon to invalidate the control by ID, so Office queries its
 * callbacks again and shows the change. The ID is fixed at construction and has no setter. A
 * control built with a null ribbon keeps and returns its values but never triggers a refresh.
 */
using System;
using stdole;
using SolneTro;
using Microsoft.Office.Core;

namespace SolneTro
{
    /// <summary>
    /// Ribbonコントロール用の基底クラス
    /// </summary>
    abstract class RibbonControlBase : IAddInControlBase
    {
        /// <summary>
        /// リボン
        /// </summary>
        private IRibbonUI m_MyRibbon;
        /// <summary>
        /// コントロールIDを取得する
        /// </summary>
        public virtual String ControlID
        {
            get
            {
                return m_ControlID;
            }
        }
        /// <summary>
        /// ラベル文字列
        /// </summary>
        public virtual String Label
        {
            get
            {
                return m_Label;
            }
            set
            {
                m_Label = value;
                // The control is invalidated after the value is stored, so the label callback that
                // Office issues next reads the new text.
                InvalidateControl();
            }
        }
        /// <summary>
        /// ツールチップ文字列
        /// </summary>
        public String TooltipText
        {
            get
            {
                return m_TooltipText;
            }
            set
            {
                m_TooltipText = value;
                InvalidateControl();
            }
        }
        /// <summary>
        /// コントロールを可視化/不可視化する
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                m_Visible = value;
                InvalidateControl();
            }
        }
        /// <summary>
        /// コントロールを有効化／無効化する
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                InvalidateControl();
            }
        }
        /// <summary>
        /// コントロールID
        /// </summary>
        private String m_ControlID = "";
        /// <summary>
        /// ラベル
        /// </summary>
        private String m_Label = "";
        /// <summary>
        /// ツールチップ
        /// </summary>
        private String m_TooltipText = "";
        /// <summary>
        /// 可視化又は非可視化
        /// </summary>
        private bool m_Visible = true;
        /// <summary>
        /// 有効化又は非有効化
        /// </summary>
        private bool m_Enabled = true;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ControlID"></param>
        /// <param name="ribbon"></param>
        public RibbonControlBase(string ControlID, IRibbonUI ribbon)
        {
            // The ID is passed unchanged to IRibbonUI.InvalidateControl, so it must match the
            // control's id in the ribbon markup.
            m_ControlID = ControlID;
            m_MyRibbon = ribbon;
        }
        /// <summary>
        /// 最新の情報に更新する
        /// </summary>
        protected void InvalidateControl()
        {
            // With a null ribbon the refresh is skipped, but the stored value is still returned by
            // the getters.
            if (null != m_MyRibbon)
            {
                m_MyRibbon.InvalidateControl(m_ControlID);
            }
        }
    }
}
