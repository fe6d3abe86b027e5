/*
 * Shows a button-choice prompt through a Windows API Code Pack TaskDialog and returns the index of
 * the button pressed. Each caption becomes a custom button whose Click handler stores its index in
 * a shared local and closes the dialog. If the dialog ends any other way, the Escape index is
 * returned.
 */
using System.Collections.Generic;
using System.Linq;
using Fennoro.Mvp.CustomMessageBox;
using System.Runtime.CompilerServices;
using Microsoft.WindowsAPICodePack.Dialogs;
using RalmeRio.Extensions;

namespace RalmeRio
{
    public class TaskDialogMessageBox : Feature
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Show(string mainText, string detailText, string title, CustomMessageIcons icon, int defaultInd, int escInd, params string[] buttonCaptions)
        {
            // Starts at escInd so that closing without a button click returns the Escape index.
            int ret = escInd;
            TaskDialog dialog = new TaskDialog();
            dialog.InstructionText = mainText;
            if (detailText != null)
            {
                dialog.Text = detailText;
            }
            dialog.Caption = title;
            // Icons missing from IconMap, such as Question or None, fall back to the enum's zero
            // value.
            dialog.Icon = IconMap.ContainsKey(icon) ? IconMap[icon] : 0;
            foreach (var b in buttonCaptions.Select((cap, ind) => new { cap, ind }))
            {
                // Copied per iteration so each handler reports its own index.
                var ind = b.ind;
                dialog.Controls.Add(new TaskDialogButton(b.cap, b.cap).Report(l =>
                {
                    l.Click += (o, e) =>
                    {
                        ret = ind;
                        dialog.Close();
                    };
                }));
            }
            dialog.Show();
            if (ret >= 0) { return ret; }
            return escInd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TaskDialogMessageBox()
            : base()
        {
        }

        /// <summary>
        /// Maps only Error, Information, Warning and Exclamation, with Exclamation shown as the
        /// warning icon.
        /// </summary>
        static readonly IDictionary<CustomMessageIcons, TaskDialogStandardIcon> IconMap;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TaskDialogMessageBox()
        {
            TaskDialogMessageBox.IconMap = DictionaryExtensions.AsReadOnly(new Dictionary<CustomMessageIcons, TaskDialogStandardIcon>()
            {
                { CustomMessageIcons.Error, TaskDialogStandardIcon.Error },
                { CustomMessageIcons.Information, TaskDialogStandardIcon.Information },
                { CustomMessageIcons.Warning, TaskDialogStandardIcon.Warning },
                { CustomMessageIcons.Exclamation, TaskDialogStandardIcon.Warning }
            });
        }
    }
}
