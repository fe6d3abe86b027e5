using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// Sets up the options dialog's controls: each is placed at its point in the dialog's font,
    /// given its text and sized to it by the dialog layout helper; the tool-tip text is kept as
    /// the control's accessible description (the dialog sets its own tool tips).
    /// </summary>
    public static class ControlFactory
    {
        public static void InitializeLabel(Label label, Point location, string text, string toolTip, Font font, Graphics graphics)
        {
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(label, location, text, text, font, graphics);
            label.AccessibleDescription = toolTip;
        }

        public static void InitializeTextBox(TextBox textBox, Point location, string text, string toolTip, Font font, Graphics graphics)
        {
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO(textBox, location, text, text, font, graphics);
            textBox.AccessibleDescription = toolTip;
        }

        public static void InitializeComboBox(ComboBox comboBox, Point location, int width, string toolTip, Font font, Graphics graphics)
        {
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(comboBox, location, width, "", font, graphics);
            comboBox.AccessibleDescription = toolTip;
        }

        public static void InitializeButton(Button button, Point location, string text, string toolTip, Font font, Graphics graphics)
        {
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(button, location, text, text, font, graphics);
            button.AccessibleDescription = toolTip;
        }

        /// <summary>A button of a given size (that of its partner button).</summary>
        public static void InitializeButton(Button button, Point location, Size size, string text, string toolTip, Font font)
        {
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(button, location, size, text, text, font);
            button.AccessibleDescription = toolTip;
        }
    }

    /// <summary>Measures and alignment of the options dialog.</summary>
    public static class LayoutUtilities
    {
        public static float GetAverageCharWidth(Graphics graphics, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, font);
        }

        /// <summary>Centres the label vertically on the control it names.</summary>
        public static void AlignLabel(Control label, Control control)
        {
            label.Top = control.Top + (control.Height - label.Height) / 2;
        }

        /// <summary>The text shortened with "..." until it fits the width.</summary>
        public static string TruncateText(string text, Graphics graphics, Font font, float width)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.ANBGAGJIKDJMADDHJLDOJGOEDKIKOHLDMMMF(text, graphics, font, width);
        }
    }

    /// <summary>The obfuscator's hook under another name; forwards to the empty hook.</summary>
    public static class RuntimeInitializer
    {
        public static void Initialize()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
