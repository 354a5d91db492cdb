/*
 * Hosts a trackbar with a fixed mouse-wheel step inside a tool strip or status strip item.
 * WheelStepTrackBar moves the value by WheelStep per wheel event, clamped to Minimum and Maximum.
 * StatusTrackBar builds that trackbar through a static factory, turns off its AutoSize, and passes
 * TickStyle, Maximum, Minimum and Value through to it. The inner ValueChanged is hooked in
 * OnSubscribeControlEvents, unhooked in OnUnsubscribeControlEvents, and raised again with the
 * strip item as sender.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignEdit
{
    /// <summary>
    /// ステータスバーのWheelStepTrackBar コントロールを定義します。
    /// </summary>
    public class WheelStepTrackBar : TrackBar
    {
        /// <summary>
        /// Amount the value moves per wheel event. It starts at 1, so each event moves one unit.
        /// </summary>
        int wheelStep = 1;

        /// <summary>
        /// ホイールステップを取得または設定します。
        /// </summary>
        public int WheelStep
        {
            get
            {
                return this.wheelStep;
            }
            set
            {
                // Any int is stored without a range check. A step of 0 leaves the value where it
                // is, though the wheel event is still marked handled.
                if (this.wheelStep != value)
                {
                    this.wheelStep = value;
                }
            }
        }

        /// <summary>
        /// マウスホイールイベントをオーバーライド
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Only the sign of Delta counts, so one event carrying two notches still moves a
            // single step. Base OnMouseWheel is never called, so neither TrackBar's own wheel
            // scrolling nor the MouseWheel event runs. Setting Handled keeps the wheel message
            // from default processing.
            if (e.Delta < 0)
            {
                // マウスホイールを下方向にスクロールした時
                if (base.Minimum < base.Value)
                {
                    // Clamps at Minimum. With Minimum 0, Value 3 and step 5, Max(0, -2) gives 0.
                    base.Value = Math.Max(base.Minimum, base.Value - this.wheelStep);
                }
            }
            else if (0 < e.Delta)
            {
                // マウスホイールを上方向にスクロールした時
                if (base.Value < base.Maximum)
                {
                    // Clamps at Maximum. With Maximum 10, Value 8 and step 5, Min(10, 13) gives
                    // 10.
                    base.Value = Math.Min(base.Maximum, base.Value + this.wheelStep);
                }
            }

            // 処理済みとしてマーク
            if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
        }
    }

    /// <summary>
    /// Makes the designer offer this item on both ToolStrip and StatusStrip.
    /// </summary>
    [
        // Specifies which tools the track bar will be available for by default.
        ToolStripItemDesignerAvailability(
            ToolStripItemDesignerAvailability.ToolStrip
            | ToolStripItemDesignerAvailability.StatusStrip)]
    public class StatusTrackBar : ToolStripControlHost 
    {
        /// <summary>
        /// ステータスバー用トラックバーコンストラクタ
        /// </summary>
        public StatusTrackBar() : base( CreateControlInstance() )
        {
            // 外側のトラックバーは自動サイズ設定しない
            ((WheelStepTrackBar)Control).AutoSize = false;
        }

        /// <summary>
        /// ホストするコントロースを作成
        /// </summary>
        /// <returns></returns>
        private static Control CreateControlInstance()
        {
            // Static because it is evaluated as the base constructor's argument, before the
            // instance exists; the constructor then casts Control back to WheelStepTrackBar.
            return new WheelStepTrackBar();
        }

        /// <summary>
        /// ホストしているトラックバイのイベントを関連付けする
        /// </summary>
        /// <param name="control"></param>
        protected override void OnSubscribeControlEvents(Control control)
        {
            // The base call keeps the host's own wiring. The cast throws if the hosted control is
            // not a WheelStepTrackBar.
            base.OnSubscribeControlEvents(control);

            ((WheelStepTrackBar)Control).ValueChanged += new EventHandler(StatusTrackBar_ValueChanged);
        }

        /// <summary>
        /// ホストしているトラックバイのイベントを関連付を解除する
        /// </summary>
        /// <param name="control"></param>
        protected override void OnUnsubscribeControlEvents(Control control)
        {
            // Removal works with a new delegate because delegates compare equal by target and
            // method.
            base.OnUnsubscribeControlEvents(control);

            ((WheelStepTrackBar)Control).ValueChanged -= new EventHandler(StatusTrackBar_ValueChanged);
        }

        /// <summary>
        /// ホストされているコントロールのイベント シグネチャを公開すると、デザイナはホストされているコントロールのプロパティとイベントを扱うことができます。
        /// </summary>
        [Description("スクロールボックスの移動またはコードによる操作によって、トラックバーのSystem.Windows.Forms.TrackBar.Valueプロパティが変更されると発生します。")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// ステータスバー用トラックバーを通知します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // 値が変更されたときの処理
            if (ValueChanged != null)
            {
                // Re-raises with this item as sender, so handlers see the strip item rather than
                // the inner trackbar. With no subscribers nothing is called.
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// WheelStepTrackBar型にアクセス
        /// </summary>
        [Category("ホスト")]
        public WheelStepTrackBar TrackBar
        {
            // Yields null instead of throwing if the hosted control is of another type.
            get { return Control as WheelStepTrackBar; }
        }

        /// <summary>
        /// トラックバー上に目盛りを表示する方法を示す値を取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("トラックバー上に目盛りを表示する方法を示す値を取得または設定します。")]
        public TickStyle TickStyle
        {
            get
            {
                // Casts to the TrackBar base, so any hosted TrackBar works for the pass-through
                // properties, not only WheelStepTrackBar.
                TrackBar track = Control as TrackBar;
                if (track != null)
                {
                    return track.TickStyle;
                }
                // Fallback when no TrackBar is hosted.
                return TickStyle.None;
            }
            set
            {
                TrackBar track = Control as TrackBar;
                if ((track != null) && 
                    (track.TickStyle != value))
                {
                    track.TickStyle = value;
                }
            }
        }

        /// <summary>
        /// 使用する範囲の上限値を取得または設定します。
        /// </summary>
        [Category("動作")]
        [Description("使用する範囲の上限値を取得または設定します。")]
        public int Maximum
        {
            get
            {
                TrackBar track = Control as TrackBar;
                if (track != null)
                {
                    return track.Maximum;
                }
                return 0;
            }
            set
            {
                TrackBar track = Control as TrackBar;
                // Writes only on change. TrackBar then lowers Minimum and clamps Value if the new
                // maximum falls below them.
                if ((track != null) &&
                    (track.Maximum != value))
                {
                    track.Maximum = value;
                }
            }
        }

        /// <summary>
        /// 使用する範囲の下限値を取得または設定します。
        /// </summary>
        [Category("動作")]
        [Description("使用する範囲の下限値を取得または設定します。")]
        public int Minimum
        {
            get
            {
                TrackBar track = Control as TrackBar;
                if (track != null)
                {
                    return track.Minimum;
                }
                return 0;
            }
            set
            {
                TrackBar track = Control as TrackBar;
                // Writes only on change. TrackBar then raises Maximum and clamps Value if the new
                // minimum lies above them.
                if ((track != null) &&
                    (track.Minimum != value))
                {
                    track.Minimum = value;
                }
            }
        }

        /// <summary>
        /// トラックバーにおけるスクロールボックスの現在位置を表す数値を取得または設定します。
        /// </summary>
        [Category("動作")]
        [Description("トラックバーにおけるスクロールボックスの現在位置を表す数値を取得または設定します。")]
        public int Value
        {
            get
            {
                TrackBar track = Control as TrackBar;
                if (track != null)
                {
                    return track.Value;
                }
                return 0;
            }
            set
            {
                TrackBar track = Control as TrackBar;
                // Values outside Minimum..Maximum are dropped silently instead of reaching
                // TrackBar.Value, which would throw. With range 0..10, setting -1 changes nothing.
                if ((track != null) &&
                    (track.Value != value) &&
                    (track.Maximum >= value) &&
                    (track.Minimum <= value))
                {
                    // This raises the inner ValueChanged, which StatusTrackBar_ValueChanged
                    // forwards.
                    track.Value = value;
                }
            }
        }
    }
}
