// Stand-in for the Krypton toolkit's palette values (ComponentFactory.Krypton.Toolkit): the
// enums DrariNor's designers name, and the state objects whose values the controls show in
// plain WinForms look, with no themes.
using System;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum InheritBool { Inherit, True, False }

    public enum LabelStyle { NormalControl }

    public enum PaletteImageStyle { Inherit, TopRight, CenterLeft, TileFlipXY }

    public enum PaletteMode { Global, SparkleBlue, SparkleOrange }

    public enum PaletteModeManager { SparkleBlue }

    /// <summary>
    /// A group of values whose change the owning control is told of, so it shows them.
    /// </summary>
    public abstract class PaletteValues
    {
        private readonly Action _changed;

        protected PaletteValues(Action changed)
        {
            _changed = changed;
        }

        protected void Changed()
        {
            _changed();
        }
    }

    public class PaletteText : PaletteValues
    {
        private Font _font;
        private Color _color1 = Color.Empty;
        private Color _color2 = Color.Empty;
        private InheritBool _multiLine;

        public PaletteText(Action changed) : base(changed)
        {
        }

        public Font Font { get { return _font; } set { _font = value; Changed(); } }
        public Color Color1 { get { return _color1; } set { _color1 = value; Changed(); } }
        public Color Color2 { get { return _color2; } set { _color2 = value; Changed(); } }
        public InheritBool MultiLine { get { return _multiLine; } set { _multiLine = value; Changed(); } }
    }

    public class PaletteBack : PaletteValues
    {
        private Image _image;
        private PaletteImageStyle _imageStyle;

        public PaletteBack(Action changed) : base(changed)
        {
        }

        public Image Image { get { return _image; } set { _image = value; Changed(); } }
        public PaletteImageStyle ImageStyle { get { return _imageStyle; } set { _imageStyle = value; Changed(); } }
    }

    public class PaletteContent
    {
        public PaletteContent(Action changed)
        {
            ShortText = new PaletteText(changed);
            LongText = new PaletteText(changed);
        }

        public PaletteText ShortText { get; private set; }
        public PaletteText LongText { get; private set; }
    }

    /// <summary>
    /// A button's look in one state: its background picture and its text.
    /// </summary>
    public class PaletteTriple
    {
        public PaletteTriple(Action changed)
        {
            Back = new PaletteBack(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; private set; }
        public PaletteContent Content { get; private set; }
    }

    /// <summary>
    /// A label's text in one state.
    /// </summary>
    public class PaletteLabel : PaletteContent
    {
        public PaletteLabel(Action changed) : base(changed)
        {
        }
    }

    /// <summary>
    /// The text a control shows; setting it sets the control's Text.
    /// </summary>
    public class ContentValues
    {
        private readonly System.Windows.Forms.Control _owner;

        public ContentValues(System.Windows.Forms.Control owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }
}
