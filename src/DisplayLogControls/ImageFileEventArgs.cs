/*
 * Carries an image file path to the handlers of ImageFileControl's request events.
 */
using System;

namespace DisplayLogControls
{
    public class ImageFileEventArgs : EventArgs
    {
        public string FilePath;

        public ImageFileEventArgs(string filePath)
        {
            FilePath = filePath;
        }

        /// <summary>
        /// Private, so code outside this class must supply a path.
        /// </summary>
        private ImageFileEventArgs()
        {
        }
    }
}
