using stdole;
using Microsoft.Office.Core;

namespace SolneTro
{
    /// <summary>
    /// Ribbonボタンコントロール
    /// </summary>
    class RibbonButtonItem : RibbonControlBase,IAddInButton
    {
        /// <summary>
        /// コールバック要求されるメソッド
        /// </summary>
        protected OnClickButton m_Action;
        /// <summary>
        /// ボタンのスタイル
        /// </summary>
        public MsoButtonStyle Style
        {
            get
            {
                // The ribbon always reports the caption style, and any value that is assigned is
                // ignored.
                return MsoButtonStyle.msoButtonCaption;
            }
            set
            {
            }
        }
        /// <summary>
        /// イメージ
        /// </summary>
        private IPictureDisp m_Image;
        /// <summary>
        /// イメージを取得する
        /// </summary>
        public IPictureDisp Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
                InvalidateControl();
            }
        }
        /// <summary>
        /// Non Support Mask Image
        /// </summary>
        public IPictureDisp MaskImage
        {
            // The ribbon has no mask image, so this always returns null and ignores any value that
            // is assigned.
            get
            {
                return null;
            }
            set
            {
            }

        }
        /// <summary>
        /// Non Support Face Image
        /// </summary>
        public int FaceId
        {
            set
            {
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ControlID"></param>
        /// <param name="ribbon"></param>
        public RibbonButtonItem(string ControlID, IRibbonUI ribbon)
            : base(ControlID, ribbon)
        {
        }
        /// <summary>
        /// クリック時のイベントを登録する
        /// </summary>
        /// <param name="action"></param>
        public void RegisterClickEvent(OnClickButton action)
        {
            // Registering again replaces the earlier handler, so only one is kept.
            m_Action = action;
        }
        /// <summary>
        /// クリック時に呼ばれるコールバック
        /// </summary>
        public virtual void OnActionButton()
        {
            // A click that arrives before any handler is registered does nothing.
            if (null != m_Action)
            {
                m_Action.Invoke(this);
            }
        }
    }
}
