using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// A saved line style (line, fill, points and bars) that follows the lines it is attached
    /// to: a style change on one of them is saved and passed to the others. Attaching with
    /// notify takes the line's style as the saved one; without, the saved style is put on the
    /// line. It serializes the style, so a layout can keep it.
    /// </summary>
    [Serializable]
    public class GraphLineProperties : ILineAttachment
    {
        private static readonly string[] StyleNames =
        {
            "LineColor", "LineVisible", "LineStyle", "LineWidth",
            "FillAlpha", "FillColor", "FillVisible", "FillBaseline",
            "PointsLineColor", "PointsFillColor", "PointsVisible", "PointsShape", "PointsSize",
            "BarsAlpha", "BarsColor", "BarsVisible", "BarsBaseline", "BarsAlignment", "BarsWidth"
        };

        private readonly Dictionary<string, object> style = new Dictionary<string, object>();
        private readonly List<IGraphLine> lines = new List<IGraphLine>();
        private bool applying;

        /// <summary>Properties with no saved style yet: the first line attached gives it.</summary>
        public GraphLineProperties()
        {
        }

        public GraphLineProperties(IGraphLine line)
        {
            AttachToGraphLine(line, true);
        }

        protected GraphLineProperties(SerializationInfo info, StreamingContext context)
        {
            foreach (string name in StyleNames)
            {
                PropertyInfo p = typeof(IGraphLine).GetProperty(name);
                style[name] = info.GetValue(name, p.PropertyType);
            }
        }

        public IList<IGraphLine> GraphLines
        {
            get { return lines.AsReadOnly(); }
        }

        public bool IsAttached
        {
            get { return lines.Count > 0; }
        }

        /// <summary>
        /// The saved value of a style property, or null when none is saved.
        /// </summary>
        public object GetStyle(string name)
        {
            object value;
            return style.TryGetValue(name, out value) ? value : null;
        }

        public bool IsAttachedTo(IGraphLine line)
        {
            return lines.Contains(line);
        }

        public void AttachToGraphLine(IGraphLine line, bool notify)
        {
            if (line == null) throw new ArgumentNullException("line");
            if (notify || style.Count == 0) Capture(line);
            else Apply(line);
            if (lines.Contains(line)) return;
            lines.Add(line);
            Hook(line, true);
        }

        public void DetachFromGraphLine(IGraphLine line)
        {
            if (lines.Remove(line)) Hook(line, false);
        }

        public void DetachFromAllGraphLines()
        {
            foreach (IGraphLine line in lines) Hook(line, false);
            lines.Clear();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (KeyValuePair<string, object> kv in style) info.AddValue(kv.Key, kv.Value);
        }

        public void Dispose()
        {
            DetachFromAllGraphLines();
        }

        private void Capture(IGraphLine line)
        {
            foreach (string name in StyleNames)
                style[name] = typeof(IGraphLine).GetProperty(name).GetValue(line, null);
        }

        private void Apply(IGraphLine line)
        {
            applying = true;
            try
            {
                foreach (string name in StyleNames)
                {
                    object value;
                    if (style.TryGetValue(name, out value))
                        typeof(IGraphLine).GetProperty(name).SetValue(line, value, null);
                }
            }
            finally
            {
                applying = false;
            }
        }

        private void Hook(IGraphLine line, bool attach)
        {
            foreach (string name in StyleNames)
            {
                EventInfo e = typeof(IGraphLine).GetEvent(name + "Changed");
                if (e == null) continue;
                EventHandler handler = LineStyleChanged;
                if (attach) e.AddEventHandler(line, handler);
                else e.RemoveEventHandler(line, handler);
            }
        }

        private void LineStyleChanged(object sender, EventArgs e)
        {
            if (applying) return;
            IGraphLine changed = sender as IGraphLine;
            if (changed == null) return;
            Capture(changed);
            foreach (IGraphLine line in lines)
                if (line != changed) Apply(line);
        }
    }
}
