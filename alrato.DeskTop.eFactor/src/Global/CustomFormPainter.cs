/*
 * Border painter for a form that stores a horizontal caption alignment fixed at construction; the
 * property is read-only, and nothing in this class applies it itself.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;
using System.Windows.Forms;

namespace alrato.DeskTop.Global
{
    /// <summary>
    /// The forms' border painter, with the caption's alignment.
    /// </summary>
    public class CustomFormPainter : FormPainter
    {
        public CustomFormPainter(Control owner, UserLookAndFeel provider, HorzAlignment TextHorzAlignment) : base(owner, provider)
        {
            this.TextHorzAlignment = TextHorzAlignment;
        }

        public HorzAlignment TextHorzAlignment { get; }
    }
}
