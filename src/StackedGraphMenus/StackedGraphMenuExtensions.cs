/*
 * Builds the context-menu commands for a stacked log graph, one list for the graph area and one
 * for a selected column. Both methods read the graphics context as an IStackedLineGraphControl and
 * the selected log column from the context, create commands through the factory and return them in
 * a new list. Both also change flags in the control's log-column permissions as a side effect.
 * Column commands branch on the context type and the column's kind.
 */
namespace StackedGraphMenus {
    using GraphCommands;
    using GraphContextMenus;
    using ImageColumns;
    using Fennoro.Components.Graphing;
    using Fennoro.Log.Data;
    using Fennoro.Log.Graph;
    using System.Collections.Generic;
    using System.Linq;
    using ValueTypes;
    public static class StackedGraphMenuExtensions
    {
        /// <summary>
        /// Gives an empty list when there is no selected column or no stacked control, but the
        /// permission flags are still updated whenever a control exists.
        /// </summary>
        public static IEnumerable<IOPicCommand> GetGraphCommands(this ILogStackedGraph graph, IContextMenuContext context, IOPicCommandFactory commandFactory)
        {
            var gi = context.GetGraphicsContext() as IStackedLineGraphControl;
            var cd = new List<IOPicCommand>();
            var column = context.GetSelectedLogColumn();
            if (gi != null)
            {
                // Both flags are set true and then reset when the control holds at most one graph,
                // so they end up true only for two or more graphs; with Count 1 both end false.
                gi.UserPermissions.GetLogColumnPermissions().GroupUserGraphsTogether = true;
                gi.UserPermissions.GetLogColumnPermissions().StaggerGraphTopLines = true;
                if (gi.Count <= 1)
                {
                    gi.UserPermissions.GetLogColumnPermissions().GroupUserGraphsTogether = false;
                    gi.UserPermissions.GetLogColumnPermissions().StaggerGraphTopLines = false;
                }
            }
            if (column != null && gi != null)
            {
                var graphIndex = gi.IndexOf(column);
                var valueTypes = graph.GetAllowedValueTypes();
                // The submenu starts with one null value type ahead of the allowed types, so three
                // allowed types give four entries, each configured with the graph, that type and
                // the column's index in the control.
                cd.Add((IOPicCommand)commandFactory.CreateMenu().Initialize("CremTempDisplayType", Enumerable.Repeat<LogValueType>(null, 1).Concat(valueTypes).Select(vt => commandFactory.Create<ICommandSetTempDisplayType>().Configure(graph, vt, graphIndex))));
            }
            return cd;
        }
        public static IEnumerable<IOPicCommand> GetColumnCommands(this ILogStackedGraph graph, IContextMenuContext context, IOPicCommandFactory commandFactory)
        {
            var gi = context.GetGraphicsContext() as IStackedLineGraphControl;
            var cd = new List<IOPicCommand>();
            var column = context.GetSelectedLogColumn();
            if (column != null)
            {
                // A still-image context returns here whether or not any stills were found, so no
                // other column commands are added for it.
                if (context.Type == GraphContextType.StillImage)
                {
                    var img = context.GetImageDisplay() as ImageDisplayColumn;
                    if (img != null)
                    {
                        var dep = (double)context.GetDepth();
                        var stills = img.GetStillsAtDepth(dep);
                        if (stills != null)
                        {
                            // The callback ignores the depth it receives and selects the image by
                            // name alone.
                            System.Action<double, string> selectImage = (stillDepth, imageName)=>{
                                img.SelectImage(imageName);
                            };
                            foreach (var still in stills)
                            {
                                // One command is added for each still found at the clicked depth.
                                cd.Add((IOPicCommand)commandFactory.Create<ICommandImgStill>().Configure(still, dep, selectImage));
                            }
                        }
                    }
                    return cd;
                }
                // These checks are not exclusive; an SVG column can add commands after this one.
                if (column.DisplayType == ColumnDisplayType.OipSingleImageDisplay && context.Type == GraphContextType.ImageRect)
                {
                    cd.Add((IOPicCommand)commandFactory.Create<IAddColumnImageDisplay>().Configure(context));
                }
                if (column is SvgImageColumn)
                {
                    cd.Add((IOPicCommand)commandFactory.Create<ICommandEditSVGColor>().Configure(context));
                    if (context.Type == GraphContextType.ImageRect)
                    {
                        cd.Add((IOPicCommand)commandFactory.Create<ICommandCreateColorMap>().Configure(context));
                    }
                }
                // Image display columns, and contexts without a stacked control, keep only the
                // image and SVG commands gathered above.
                if(column is ImageDisplayColumn || gi == null)
                    return cd;
                var graphIndex = gi.IndexOf(column);
                // Unlike GetGraphCommands, both flags are set true here regardless of how many
                // graphs the control holds.
                gi.UserPermissions.GetLogColumnPermissions().StaggerGraphTopLines = true;
                gi.UserPermissions.GetLogColumnPermissions().GroupUserGraphsTogether = true;
                {
                    var valueTypes = graph.GetAllowedValueTypes();
                    // This menu has no null entry, while the temp display menu below matches the
                    // one built in GetGraphCommands.
                    cd.Add((IOPicCommand)commandFactory.CreateMenu().Initialize("CraimsSetValueDisplayType", valueTypes.Select(vt => commandFactory.Create<ICommandSetValueDisplayType>().Configure(graph, vt, graphIndex))));
                    cd.Add((IOPicCommand)commandFactory.CreateMenu().Initialize("CremTempDisplayType", Enumerable.Repeat<LogValueType>(null, 1).Concat(valueTypes).Select(vt => commandFactory.Create<ICommandSetTempDisplayType>().Configure(graph, vt, graphIndex))));
                }
            }
            // A null column reaches here with an empty list.
            return cd;
        }
    }
}
