/*
 * Wraps one Office command bar button. The constructor adds a temporary button control to the
 * given controls collection. The style, picture, mask and face ID properties act on the control
 * only when it really is a CommandBarButton; otherwise they return a caption-only style or null
 * and ignore writes. A handler registered through RegisterClickEvent is run by OnClickButton with
 * the bar's no-customize protection lifted for the call. UpdateObject rebinds the wrapper to
 * another button object.
 */
using System;
using stdole;

namespace SolneTro
{
    /// <summary>
    /// 拡張ツールバーEAD用、ツールバーボタンの実装クラス
    /// </summary>
    class ToolbarButtonItem : ToolbarItemBase, IAddInButton
    {
        /// <summary>
        /// While null, clicks are ignored by OnClickButton.
        /// </summary>
        protected Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler m_Action = null;
        /// <summary>
        /// 外観
        /// </summary>
        public Microsoft.Office.Core.MsoButtonStyle Style
        {
            get
            {
                if (m_item is Microsoft.Office.Core.CommandBarButton)
                {
                    return ((Microsoft.Office.Core.CommandBarButton)m_item).Style;
                }

                // Also returned when m_item is null, for example after a failed construction.
                return Microsoft.Office.Core.MsoButtonStyle.msoButtonCaption;
            }
            set
            {
                if (m_item is Microsoft.Office.Core.CommandBarButton)
                {
                    ((Microsoft.Office.Core.CommandBarButton)m_item).Style = value;
                }
            }
        }

        /// <summary>
        /// ボタン画像
        /// </summary>
        public virtual IPictureDisp Image
        {
            get
            {
                if (m_item is Microsoft.Office.Core.CommandBarButton)
                {
                    return ((Microsoft.Office.Core.CommandBarButton)m_item).Picture;
                }
                return null;
            }
            set
            {
                if (m_item is Microsoft.Office.Core.CommandBarButton)
                {
                    ((Microsoft.Office.Core.CommandBarButton)m_item).Picture = value;
                }
            }
        }

        /// <summary>
        /// 型抜き用ボタン画像
        /// </summary>
        public virtual IPictureDisp MaskImage
        {
            get
            {
                if (m_item is Microsoft.Office.Core.CommandBarButton)
                {
                    return ((Microsoft.Office.Core.CommandBarButton)m_item).Mask;
                }
                return null;
            }
            set
            {
                if (m_item is Microsoft.Office.Core.CommandBarButton)
                {
                    ((Microsoft.Office.Core.CommandBarButton)m_item).Mask = value;
                }
            }
        }

        /// <summary>
        /// ボタンイメージのID
        /// </summary>
        public virtual int FaceId
        {
            set
            {
                if (m_item is Microsoft.Office.Core.CommandBarButton)
                {
                    ((Microsoft.Office.Core.CommandBarButton)m_item).FaceId = value;
                }
            }
        }

        /// <summary>
        /// ツールバーボタンをツールバー上に表示するコンストラクタ
        /// </summary>
        /// <param name="ControlID">ツールバーボタンユニークな名前</param>
        /// <param name="bar">ツールバー上に配置するボタンのコマンドバー</param>
        /// <param name="controls">ボタンを配置するアイテムコンテナ</param>
        public ToolbarButtonItem(string ControlID, Office2000.Core.CommandBar bar, Office2000.Core.CommandBarControls controls) : base(bar)
        {
            try
            {
                // Office's Add takes type, ID, parameter, before and temporary, and here temporary
                // is true. If Add or the cast fails, the catch leaves m_item null and the
                // inherited properties fall back to their defaults.
                m_item = controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, System.Type.Missing, true) as Microsoft.Office.Core.CommandBarButton;
                this.ControlID = ControlID;
                this.InstanceId = m_item.InstanceId;
            }
            catch
            {
            }
        }

        /// <summary>
        /// ツールバーボタンオブジェクトを更新します。
        /// </summary>
        /// <param name="item">ツールバーボタン</param>
        /// <param name="commandBar">ツールバー</param>
        public override void UpdateObject(Microsoft.Office.Core.CommandBarControl item, Office2000.Core.CommandBar commandBar)
        {
            // Unlike the base version, a null or non-button item is ignored and the current one
            // kept.
            if (item is Microsoft.Office.Core.CommandBarButton)
            {
                m_item = item;
                // A handler registered earlier is attached to the previous object, so
                // RegisterClickEvent must be called again for the new one.
                this.InstanceId = m_item.InstanceId;
            }

            if (commandBar != null)
            {
                m_CommandBar = commandBar;
            }
        }

        /// <summary>
        /// クリックイベントを登録します。
        /// </summary>
        public void RegisterClickEvent(Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler action)
        {
            m_Action = action;
            // The action is stored even when no button exists to raise Click.
            if (m_item is Microsoft.Office.Core.CommandBarButton)
            {
                ((Microsoft.Office.Core.CommandBarButton)m_item).Click += OnClickButton;
            }
        }

        /// <summary>
        /// クリックイベントの登録を解除します。
        /// </summary>
        public void UnRegisterClickEvent()
        {
            if (m_item is Microsoft.Office.Core.CommandBarButton)
            {
                ((Microsoft.Office.Core.CommandBarButton)m_item).Click -= OnClickButton;
            }
            m_Action = null;
        }

        private void OnClickButton(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault) {
            // Both must be set; without a bar the action is not run.
            if (m_Action != null && m_CommandBar!=null) {
                // The no-customize flag is cleared for the action and then set again, even if it
                // was not set before the click.
                m_CommandBar.Protection = m_CommandBar.Protection & ~Office2000.Core.MsoBarProtection.msoBarNoCustomize;
                m_Action(Ctrl, ref CancelDefault);
                m_CommandBar.Protection = m_CommandBar.Protection | Office2000.Core.MsoBarProtection.msoBarNoCustomize;
            }
        }
    }
}
