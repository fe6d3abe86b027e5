/*
 * Menu command that focuses one window. It cannot execute until Initialize supplies the window,
 * and once set the window cannot be replaced. The caption is separate state set through
 * SetCaption.
 */
using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The window menu entry the container hands out for EMPJEOJE….
    /// </summary>
    public class BMDGJGKBEBMAIMHADFGAGLDAKMLCGGBCIMHC : MenuCommandBase, EMPJEOJEAMJCMONGCDPAJGLFEOLKBCHKBDPH
    {
        private IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH window;

        private string caption;

        public EMPJEOJEAMJCMONGCDPAJGLFEOLKBCHKBDPH Initialize(IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH window)
        {
            // The already-initialized check comes first, so a second call throws
            // InvalidOperationException even with a null argument.
            if (this.window != null)
            {
                throw new InvalidOperationException();
            }
            if (window == null)
            {
                throw new ArgumentNullException();
            }
            this.window = window;
            // CanExecute has just turned from false to true, so listeners are told to check it
            // again.
            OnCanExecuteChanged();
            return this;
        }

        public void SetCaption(string caption)
        {
            this.caption = caption;
            // Raised on every call, even when the text is unchanged.
            OnCaptionChanged();
        }

        public override string Caption
        {
            get { return caption; }
        }

        public override bool CanExecute
        {
            get { return window != null; }
        }

        public override void Execute()
        {
            // Before Initialize this does nothing, instead of dereferencing a null window.
            if (CanExecute)
            {
                window.Focus();
            }
        }
    }
}
