/*
 * Base for the add-in's toolbar wrappers. It holds the Office control in m_item, the command bar
 * it sits on, and cached ID values, and passes caption, tooltip, visibility, enabled state, group
 * start and width through to the control. Each accessor tolerates a null m_item: reads give empty
 * text, false or 0, and writes are ignored, so a wrapper whose control creation failed can still
 * be used. Subclasses create m_item; the constructor and UpdateObject supply the bar that Move
 * uses.
 */
using SolneTro.Properties;

namespace SolneTro
{
    /// <summary>
    /// 拡張ツールバーEAD用、ツールアイテムのインターフェーィスの骨格
    /// </summary>
    abstract class ToolbarItemBase :IAddInControlBase
    {
        /// <summary>
        /// Set by subclass constructors or by UpdateObject.
        /// </summary>
        protected Microsoft.Office.Core.CommandBarControl m_item = null;
        private string m_ControlID;
        /// <summary>
        /// Copy of the control's InstanceId, set by subclasses and UpdateObject, not read back from
        /// the control.
        /// </summary>
        private int m_InstanceID;
        protected Office2000.Core.CommandBar m_CommandBar = null;

        /// <summary>
        /// ID　ツールアイテムのユニークな名前
        /// </summary>
        public virtual string ControlID
        {
            get
            {
                return m_ControlID;
            }
            set
            {
                m_ControlID = value;
                if (m_item != null)
                {
                    // The tag joins the ID with the plugin name resource and is only written when
                    // m_item exists, so the ID must be assigned after the control is created.
                    m_item.Tag = value + Resources.IDS_PLUGIN_NAME;
                }
            }
        }

        /// <summary>
        /// ラベル　ボタンの表示文字
        /// </summary>
        public string Label
        {
            get
            {
                // Empty string rather than null, so callers can use the result directly.
                if ((m_item == null) || (m_item.Caption == null))
                {
                    return "";
                }
                return m_item.Caption;
            }
            set
            {
                if (m_item != null)
                {
                    m_item.Caption = value;
                }
            }
        }

        /// <summary>
        /// ボタンツール
        /// </summary>
        public string TooltipText
        {
            get
            {
                if ((m_item == null) || (m_item.TooltipText == null))
                {
                    return "";
                }
                return m_item.TooltipText;
            }

            set
            {
                if (m_item != null)
                {
                    m_item.TooltipText = value;
                }
            }
        }

        /// <summary>
        /// 表示
        /// </summary>
        public bool Visible
        {
            get
            {
                if (m_item == null)
                {
                    return false;
                }
                return m_item.Visible;
            }

            set
            {
                if (m_item != null)
                {
                    m_item.Visible = value;
                }
            }
        }

        /// <summary>
        /// 有効
        /// </summary>
        public bool Enabled
        {
            get
            {
                if (m_item == null)
                {
                    return false;
                }
                return m_item.Enabled;
            }

            set
            {
                if (m_item != null)
                {
                    m_item.Enabled = value;
                }
            }
        }

        public bool BeginGroup
        {
            set
            {
                if (m_item != null)
                {
                    m_item.BeginGroup = value;
                }
            }
        }

        public int Width
        {
            get
            {
                if (m_item != null)
                {
                    return m_item.Width;
                }
                return 0;
            }

            set
            {
                if (m_item != null)
                {
                    m_item.Width = value;
                }
            }
        }

        public int InstanceId
        {
            get
            {
                return m_InstanceID;
            }
            set
            {
                m_InstanceID = value;
            }
        }

        public ToolbarItemBase(Office2000.Core.CommandBar bar)
        {
            m_CommandBar = bar;
        }

        /// <summary>
        /// ツールアイテムの位置を移動させます。
        /// </summary>
        public void Move(int before)
        {
            if (m_item != null)
            {
                // Office's Move takes the target bar and a position; the item moves within its own
                // bar.
                m_item.Move(m_CommandBar, before);
            }
        }

        /// <summary>
        /// ツールバーボタンオブジェクトを更新します。
        /// </summary>
        /// <param name="item">ツールアイテム</param>
        /// <param name="commandBar">コマンドバー</param>
        public virtual void UpdateObject(Microsoft.Office.Core.CommandBarControl item, Office2000.Core.CommandBar commandBar)
        {
            // A null argument keeps the current value, so either the item or the bar can be
            // refreshed alone.
            if (item != null)
            {
                m_item = item;
                InstanceId = m_item.InstanceId;
            }

            if (commandBar != null)
            {
                m_CommandBar = commandBar;
            }
        }
    }
}
