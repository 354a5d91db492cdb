/*
 * Wraps a NumericUpDown as a tool strip item so the designer can place it on a tool strip or a
 * status strip. The base constructor receives the inner control from a static factory, and every
 * property below reaches it through the inherited Control property. Maximum, Minimum, Value,
 * Increment and DecimalPlaces pass straight through to that control, reading 0 if it is not a
 * NumericUpDown. The inner control's ValueChanged is hooked in OnSubscribeControlEvents and
 * unhooked in OnUnsubscribeControlEvents, and each change is raised again as this item's own
 * ValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// Makes the designer's item picker offer this item on both ToolStrip and StatusStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class StatusNumericUpDown : ToolStripControlHost 
    {
        /// <summary>
        /// ステータスストリ生成
        /// </summary>
        public StatusNumericUpDown() : base( CreateControlInstance() )
        {
        }

        /// <summary>
        /// ステータスストリ生成
        /// </summary>
        /// <returns></returns>
        private static Control CreateControlInstance()
        {
            // Static because it runs as the base constructor's argument, before this instance
            // exists, so no instance member can be used here.
            return new NumericUpDown();
        }

        /// <summary>
        /// 自動サイズでない時は設定したサイズを返し、ホストされているコントロールにその幅を与えます。
        /// </summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
        {
            // Mono's tool strip lays its items out at their preferred size, and NumericUpDown's is
            // only its arrows wide.
            return AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
        }
        /// <summary>
        /// イベント関連付け
        /// </summary>
        /// <param name="control"></param>
        protected override void OnSubscribeControlEvents(Control control)
        {
            // The base call runs first so the host's own event wiring stays in place. The cast
            // reads Control rather than the parameter, and throws if the hosted control is not a
            // NumericUpDown.
            base.OnSubscribeControlEvents(control);

            // Add event handler(s) here
            ((NumericUpDown)Control).ValueChanged += new EventHandler( StatusNumericUpDown_ValueChanged );
        }
        /// <summary>
        /// イベント関連付け解除
        /// </summary>
        /// <param name="control"></param>
        protected override void OnUnsubscribeControlEvents(Control control)
        {
            // A fresh delegate still removes the one added at subscription, because delegates
            // compare equal by target and method.
            base.OnUnsubscribeControlEvents(control);

            // Remove event handler(s) here
            ((NumericUpDown)Control).ValueChanged -= new EventHandler( StatusNumericUpDown_ValueChanged );
        }

        /// <summary>
        /// ホストされているコントロールのイベント シグネチャを公開すると、デザイナはホストされているコントロールのプロパティとイベントを扱うことができます。
        /// </summary>
        // Raised when the hosted control's ValueChanged event is raised
        [Description("なんらかの方法で、System.Windows.Forms.NumericUpDown.Valueプロパティが変更されると発生します。")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// ステータスストリップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // 値が変更されたときの処理
            if (ValueChanged != null)
            {
                // Passes this item as sender instead of the inner NumericUpDown, so handlers wired
                // in the designer see the strip item. With no subscribers the null check skips the
                // call.
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// NumericUpDown型にアクセス
        /// </summary>
        [Category("ホスト")]
        public NumericUpDown NumericUpDown
        {
            // Uses as, so this yields null rather than throwing when the hosted control is of
            // another type.
            get { return Control as NumericUpDown; }
        }

        /// <summary>
        /// スピンボックス(アップダウンコントロール)の最大値を取得または設定します。
        /// </summary>
        [Category("データ")]
        [Description("スピンボックス(アップダウンコントロール)の最大値を取得または設定します。")]
        public Decimal Maximum
        {
            get
            {
                NumericUpDown num = Control as NumericUpDown;
                if (num != null)
                {
                    return num.Maximum;
                }
                // Fallback when no NumericUpDown is hosted; the other getters use the same 0
                // default.
                return 0;

            }
            set
            {
                NumericUpDown num = Control as NumericUpDown;
                // Skips the write when the value is unchanged. When it does write, the
                // NumericUpDown itself pulls Minimum and Value into the new range.
                if ((num != null) &&
                    (num.Maximum != value))
                {
                    num.Maximum = value;

                }
            }
        }

        /// <summary>
        /// スピンボックス(アップダウンコントロール)の最小値を取得または設定します。
        /// </summary>
        [Category("データ")]
        [Description("スピンボックス(アップダウンコントロール)の最小値を取得または設定します。")]
        public Decimal Minimum
        {
            get
            {
                NumericUpDown num = Control as NumericUpDown;
                if (num != null)
                {
                    return num.Minimum;
                }
                // Same 0 fallback as Maximum when the hosted control is missing or of another
                // type.
                return 0;

            }
            set
            {
                NumericUpDown num = Control as NumericUpDown;
                if ((num != null) &&
                    (num.Minimum != value))
                {
                    num.Minimum = value;
                }
            }
        }

        /// <summary>
        /// スピンボックス(アップダウンコントロール)に割り当てる値を取得または設定します。
        /// </summary>
        [Category("データ")]
        [Description("スピンボックス(アップダウンコントロール)に割り当てる値を取得または設定します。")]
        public Decimal Value
        {
            get
            {
                NumericUpDown num = Control as NumericUpDown;
                if (num != null)
                {
                    return num.Value;
                }
                return 0;

            }
            set
            {
                NumericUpDown num = Control as NumericUpDown;
                // Out-of-range values are silently ignored here instead of reaching
                // NumericUpDown.Value, which would throw. With Minimum 0 and Maximum 10, setting
                // 12 leaves the value unchanged.
                if ((num != null) &&
                    (num.Value != value) &&
                    (num.Maximum >= value) &&
                    (num.Minimum <= value))
                {
                    // This assignment raises the inner ValueChanged, which
                    // StatusNumericUpDown_ValueChanged forwards as this item's event.
                    num.Value = value;
                }
            }
        }

        /// <summary>
        /// 上向きまたは下向きの矢印ボタンがクリックされたときに、スピンボックス(アップダウンコントロール)で増分または減分する値を取得または設定します。
        /// </summary>
        [Category("データ")]
        [Description("上向きまたは下向きの矢印ボタンがクリックされたときに、スピンボックス(アップダウンコントロール)で増分または減分する値を取得または設定します。")]
        public Decimal Increment
        {
            get
            {
                NumericUpDown num = Control as NumericUpDown;
                if (num != null)
                {
                    return num.Increment;
                }
                return 0;

            }
            set
            {
                NumericUpDown num = Control as NumericUpDown;
                // Only the unchanged case is filtered here; the new increment goes to the
                // NumericUpDown as given.
                if ((num != null) &&
                    (num.Increment != value))
                {
                    num.Increment = value;
                }
            }
        }

        /// <summary>
        /// スピンボックス(アップダウンコントロール)に表示する小数部の桁数を取得または設定します。
        /// </summary>
        [Category("データ")]
        [Description("スピンボックス(アップダウンコントロール)に表示する小数部の桁数を取得または設定します。")]
        public Int32 DecimalPlaces
        {
            get
            {
                NumericUpDown num = Control as NumericUpDown;
                if (num != null)
                {
                    return num.DecimalPlaces;
                }
                return 0;

            }
            set
            {
                NumericUpDown num = Control as NumericUpDown;
                // Writes only when the digit count differs from the current one.
                if ((num != null) &&
                    (num.DecimalPlaces != value))
                {
                    num.DecimalPlaces = value;
                }
            }
        }

    }
}
