/*
 * Provides ShowMessage overloads that extend the application object with shorter signatures. Each
 * one fills in defaults and ends in that object's Show method, returning its int result unchanged.
 * A missing icon becomes CustomMessageIcons.None, a missing link becomes null, and a missing width
 * or height becomes -1.
 */
using Fennoro.Mvp.CustomMessageBox;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace OBDAREN
{
    public static class MessageBoxExtensions
    {
        #region Methods

        /// <summary>
        /// Passes None as the icon to the icon overload. The call then runs through the width and
        /// height overloads and reaches Show with a null link and -1 for both sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ShowMessage(this BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH app, string text, string header, params string[] buttonCaptions)
        {
            return ShowMessage(app, text, header, CustomMessageIcons.None, buttonCaptions);
        }

        /// <summary>
        /// The link overload without sizes goes straight to Show with -1 for both width and height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ShowMessage(this BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH app, string text, string link, string header, CustomMessageIcons icon, params string[] buttonCaptions)
        {
            return app.Show(text, link, header, icon, -1, -1, buttonCaptions);
        }

        /// <summary>
        /// Adds a width of -1 and forwards to the width overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ShowMessage(this BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH app, string text, string header, CustomMessageIcons icon, params string[] buttonCaptions)
        {
            return ShowMessage(app, text, header, icon, -1, buttonCaptions);
        }

        /// <summary>
        /// Adds a height of -1 and forwards to the overload that calls Show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ShowMessage(this BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH app, string text, string header, CustomMessageIcons icon, int width, params string[] buttonCaptions)
        {
            return ShowMessage(app, text, header, icon, width, -1, buttonCaptions);
        }

        /// <summary>
        /// This is the end of the chain that has no link, so Show gets null for it. The button
        /// caption array is passed through as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ShowMessage(this BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH app, string text, string header, CustomMessageIcons icon, int width, int height, params string[] buttonCaptions)
        {
            return app.Show(text, null, header, icon, width, height, buttonCaptions);
        }

        /// <summary>
        /// Keeps both the link and the given width, and passes -1 only for the height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ShowMessage(this BJGCOKJKGNFNFHPBLAKDFDEPGJMIODDJJNHH app, string text, string link, string header, CustomMessageIcons icon, int width, params string[] buttonCaptions)
        {
            return app.Show(text, link, header, icon, width, -1, buttonCaptions);
        }
    }
    #endregion
}
