// Stand-in for the MACTrackBar slider control (XComponent.SliderBar): a horizontal slider drawn
// by itself, moved to whole values by mouse click or drag and the arrow keys, with texts at
// chosen ticks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace XComponent.SliderBar
{
    public delegate void ValueChangedHandler(object sender, decimal value);

    public class MACTrackBar : Control
    {
        private int _minimum;
        private int _maximum = 10;
        private int _value;
        private readonly Dictionary<int, string> _texts = new Dictionary<int, string>();
        private bool _dragging;

        public MACTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BorderColor = SystemColors.ActiveBorder;
            TickColor = SystemColors.ControlText;
            TrackerColor = SystemColors.Highlight;
            TrackerSize = new Size(12, 12);
            TrackLineColor = SystemColors.ControlDark;
            TrackLineHeight = 3;
            TickHeight = 3;
            IndentHeight = 6;
            TickStyle = TickStyle.TopLeft;
            TextTickStyle = TickStyle.TopLeft;
        }

        /// <summary>
        /// Raised whenever Value changes, with the new value.
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        public bool AutoTickText { get; set; }
        public Color BorderColor { get; set; }
        public int IndentHeight { get; set; }
        public TickStyle TextTickStyle { get; set; }
        public Color TickColor { get; set; }
        public int TickHeight { get; set; }
        public TickStyle TickStyle { get; set; }
        public Color TrackerColor { get; set; }
        public Size TrackerSize { get; set; }
        public Color TrackLineColor { get; set; }
        public int TrackLineHeight { get; set; }

        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                if (_maximum < value) _maximum = value;
                Value = _value;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                if (_minimum > value) _minimum = value;
                Value = _value;
                Invalidate();
            }
        }

        /// <summary>
        /// Kept within Minimum..Maximum.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                int v = Math.Max(_minimum, Math.Min(_maximum, value));
                if (v == _value) return;
                _value = v;
                Invalidate();
                ValueChanged?.Invoke(this, v);
            }
        }

        /// <summary>
        /// Shows text at the tick of value.
        /// </summary>
        public void AddTextItem(int value, string text)
        {
            _texts[value] = text;
            Invalidate();
        }

        private Rectangle TrackArea
        {
            get
            {
                int half = TrackerSize.Width / 2 + 1;
                return new Rectangle(Padding.Left + half, 0, Math.Max(1, Width - Padding.Horizontal - 2 * half), Height);
            }
        }

        private int PositionOf(int value)
        {
            Rectangle track = TrackArea;
            int range = Math.Max(1, _maximum - _minimum);
            return track.Left + (int)Math.Round((double)(value - _minimum) * track.Width / range);
        }

        private int ValueAt(int x)
        {
            Rectangle track = TrackArea;
            double share = (double)(x - track.Left) / track.Width;
            return _minimum + (int)Math.Round(share * (_maximum - _minimum));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int lineY = Height - TrackerSize.Height / 2 - IndentHeight;
            Rectangle track = TrackArea;
            using (var line = new SolidBrush(TrackLineColor))
                g.FillRectangle(line, track.Left, lineY - TrackLineHeight / 2, track.Width, Math.Max(1, TrackLineHeight));
            using (var tick = new Pen(TickColor))
            using (var text = new SolidBrush(ForeColor))
            {
                for (int v = _minimum; v <= _maximum; v++)
                {
                    int x = PositionOf(v);
                    int tickTop = lineY - TrackerSize.Height / 2 - TickHeight - 1;
                    if (TickStyle != TickStyle.None) g.DrawLine(tick, x, tickTop, x, tickTop + TickHeight);
                    string label;
                    if (!_texts.TryGetValue(v, out label) && AutoTickText) label = v.ToString();
                    if (label == null || TextTickStyle == TickStyle.None) continue;
                    SizeF size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, text, x - size.Width / 2, Math.Max(0, tickTop - size.Height));
                }
            }
            var tracker = new Rectangle(PositionOf(_value) - TrackerSize.Width / 2, lineY - TrackerSize.Height / 2, TrackerSize.Width, TrackerSize.Height);
            using (var fill = new SolidBrush(TrackerColor))
                g.FillEllipse(fill, tracker);
            using (var border = new Pen(BorderColor))
                g.DrawEllipse(border, tracker);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Focus();
            _dragging = true;
            Value = ValueAt(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging) Value = ValueAt(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down) Value = _value - 1;
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up) Value = _value + 1;
        }
    }
}
