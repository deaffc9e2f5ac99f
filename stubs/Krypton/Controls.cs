// Stand-in for the Krypton toolkit's forms and controls (ComponentFactory.Krypton.Toolkit), in
// plain WinForms: a KryptonForm is a Form, its buttons, check buttons, labels and check boxes are
// the WinForms ones showing the texts, fonts, colours and pictures that the designers set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// An empty subclass, so a plain WinForms window here, whereas Krypton's form draws its own
    /// frame and caption from the palette.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only stored in this stub; in Krypton it sets the palette for every control whose
        /// PaletteMode is Global.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    /// <summary>
    /// Shows a state's picture and short text font on a WinForms button or check box.
    /// </summary>
    internal static class ButtonLook
    {
        public static void Apply(ButtonBase button, PaletteTriple state)
        {
            if (state.Content.ShortText.Font != null) button.Font = state.Content.ShortText.Font;
            if (state.Content.ShortText.Color1 != Color.Empty) button.ForeColor = state.Content.ShortText.Color1;
            button.BackgroundImage = state.Back.Image;
            switch (state.Back.ImageStyle)
            {
                case PaletteImageStyle.TopRight:
                case PaletteImageStyle.CenterLeft:
                    // A corner or side picture is drawn beside the text, not behind it.
                    button.BackgroundImage = null;
                    button.Image = state.Back.Image;
                    button.ImageAlign = state.Back.ImageStyle == PaletteImageStyle.TopRight ? ContentAlignment.TopRight : ContentAlignment.MiddleLeft;
                    break;
                case PaletteImageStyle.TileFlipXY:
                    // Plain tiling here, whereas Krypton's TileFlipXY mirrors alternate tiles
                    // across and down.
                    button.BackgroundImageLayout = ImageLayout.Tile;
                    break;
                default:
                    button.BackgroundImageLayout = ImageLayout.Center;
                    break;
            }
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this);
            StateCommon = new PaletteTriple(() => ButtonLook.Apply(this, StateCommon));
            // Changes to the disabled state are dropped here, whereas Krypton shows that look
            // while the button is disabled.
            StateDisabled = new PaletteTriple(() => { });
        }

        public ContentValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }
        public PaletteTriple StateDisabled { get; private set; }
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>
    /// A button that stays pressed while it is checked.
    /// </summary>
    public class KryptonCheckButton : CheckBox
    {
        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Values = new ContentValues(this);
            StateCommon = new PaletteTriple(() => ButtonLook.Apply(this, StateCommon));
            StateDisabled = new PaletteTriple(() => { });
        }

        public ContentValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }
        public PaletteTriple StateDisabled { get; private set; }
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>
    /// Keeps exactly one of its check buttons checked: checking one unchecks the others, and the
    /// checked one can't be unchecked by itself.
    /// </summary>
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        private readonly CheckButtonCollection _buttons;
        private KryptonCheckButton _checked;

        public KryptonCheckSet(IContainer container)
        {
            container.Add(this);
            _buttons = new CheckButtonCollection(this);
        }

        public CheckButtonCollection CheckButtons
        {
            get { return _buttons; }
        }

        public KryptonCheckButton CheckedButton
        {
            get { return _checked; }
            set
            {
                _checked = value;
                foreach (var button in _buttons.Items)
                    button.Checked = button == value;
            }
        }

        internal void ButtonCheckedChanged(KryptonCheckButton button)
        {
            if (button.Checked && button != _checked)
                CheckedButton = button;
            else if (!button.Checked && button == _checked)
                button.Checked = true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public class CheckButtonCollection
        {
            private readonly KryptonCheckSet _set;
            internal readonly List<KryptonCheckButton> Items = new List<KryptonCheckButton>();

            internal CheckButtonCollection(KryptonCheckSet set)
            {
                _set = set;
            }

            public void Add(KryptonCheckButton button)
            {
                Items.Add(button);
                button.CheckedChanged += (sender, e) => _set.ButtonCheckedChanged(button);
            }
        }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new ContentValues(this);
            StateCommon = new PaletteLabel(ApplyColors);
            StateNormal = new PaletteLabel(ApplyColors);
        }

        public ContentValues Values { get; private set; }
        public PaletteLabel StateCommon { get; private set; }
        public PaletteLabel StateNormal { get; private set; }
        public PaletteMode PaletteMode { get; set; }

        private void ApplyColors()
        {
            foreach (var state in new[] { StateCommon, StateNormal })
            {
                // Here the short and the long text both style the single WinForms label, the later
                // one winning, whereas Krypton applies the long text style only to the extra text.
                foreach (var text in new[] { state.ShortText, state.LongText })
                {
                    if (text.Color1 != Color.Empty) ForeColor = text.Color1;
                    if (text.Font != null) Font = text.Font;
                }
            }
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            Values = new ContentValues(this);
        }

        public ContentValues Values { get; private set; }
        public LabelStyle LabelStyle { get; set; }
    }
}
