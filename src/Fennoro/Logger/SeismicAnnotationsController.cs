/*
 * Keeps a pair of graph annotations, a baseline line and a peak line, in step with the log's user
 * peak and baseline values for the shear-wave column being graphed. Setup subscribes to the log's
 * graph, data-type and dictionary events; each handler ends in Annotate, which clears the
 * annotations or reuses or rebuilds the pair and converts native values to display units. The
 * data-type handler swaps the unit converter registered with the UserPeakBaseLineController. Setup
 * must run before these handlers fire, since they read Log.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Collection;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Seismic;
using Fennoro.Log.Graph;
using Fennoro.Log.Graph.Annotations;

namespace Fennoro.Logger
{
	public class SeismicAnnotationsController : ControllerBase
	{
		private Log Log;
		private UserPeakBaseLineController UserPeakBaseLineController;
		private UnitConverter UnitConverter;

		public SeismicAnnotationsController(UserPeakBaseLineController controller)
		{
			UserPeakBaseLineController = controller;
			UserPeakBaseLineController.UnitChanged += UserPeakBaseLineController_UnitChanged;
		}

		public void Setup(Log log)
		{
			Log = log;

			Log.GraphChanged += Log_GraphChanged;
			Log.GraphDataTypeChanged += Log_GraphDataTypeChanged;

			Log.UserPeaks.DictionaryChanged += UserPeaks_DictionaryChanged;
			Log.UserBaseLines.DictionaryChanged += UserBaseLines_DictionaryChanged;

			// Runs the data-type handler once, so the converter is registered and annotations
			// reflect the log's current state without waiting for a change.
			Log_GraphDataTypeChanged(null, null);
		}

		private void UserBaseLines_DictionaryChanged(object sender, DictionaryModifiedEventArgs<ColumnType, float> e)
		{
			this.UserCaptions_DictionaryChanged(e.Key, e.Action);
		}

		private void UserPeaks_DictionaryChanged(object sender, DictionaryModifiedEventArgs<ColumnType, PointF> e)
		{
			this.UserCaptions_DictionaryChanged(e.Key, e.Action);
		}

		private void UserCaptions_DictionaryChanged(ColumnType columnType, DictionaryChangedAction action)
		{
			ShearWaveSource seismicSource = Log.GraphDataType as ShearWaveSource;
			if (seismicSource == null || Log.Graph == null)
				return;

			// A clear touches every key, so it always redraws; other changes redraw only when they
			// hit the graphed column.
			if (action == DictionaryChangedAction.Clear || columnType == seismicSource.ColumnType)
				Annotate();
		}

		private void Log_GraphDataTypeChanged(object sender, EventArgs e)
		{
			ShearWaveSource seismicSource = Log.GraphDataType as ShearWaveSource;

			// The old converter is removed before being replaced, so the controller never holds
			// converters for earlier sources.
			if (UnitConverter != null)
				UserPeakBaseLineController.RemoveConverter(UnitConverter);

			UnitConverter = seismicSource == null ? null : seismicSource.GetConverter();

			if (UnitConverter != null)
				UserPeakBaseLineController.AddConverter(UnitConverter);

			Annotate();
		}

		public void Annotate()
		{
			ShearWaveSource seismicSource = Log.GraphDataType as ShearWaveSource;

			if (Log.Graph == null)
				return;

			if (seismicSource == null || UnitConverter == null ||
			    !Log.UserBaseLines.ContainsKey(seismicSource.ColumnType))
			{
				Log.Graph.ClearAnnotations();
				return;
			}

			UserPeakLineAnnotation userPeakAnn = null;
			UserBaseLineAnnotation userBaseAnn = null;

			// The pair is reused only when the graph holds exactly two valid annotations, baseline
			// first and peak second; anything else, such as three annotations, is discarded and a
			// fresh pair is added in that order.
			if (Log.Graph.Annotations.Count != 2 || !(Log.Graph.Annotations[0] is UserBaseLineAnnotation) ||
			    !(Log.Graph.Annotations[1] is UserPeakLineAnnotation) ||
			    Log.Graph.Annotations.Any(x => ((Annotation) x).IsInvalid()))
			{
				Log.Graph.ClearAnnotations();
				userPeakAnn = new UserPeakLineAnnotation();
				userBaseAnn = new UserBaseLineAnnotation();
				Log.Graph.AddAnnotation(userBaseAnn);
				Log.Graph.AddAnnotation(userPeakAnn);
			}
			else
			{
				userBaseAnn = (UserBaseLineAnnotation) Log.Graph.Annotations[0];
				userPeakAnn = (UserPeakLineAnnotation) Log.Graph.Annotations[1];
			}

			PointF peak = Log.UserPeaks[seismicSource.ColumnType];

			userBaseAnn.Y =
				(float) UnitConverter.ConvertFromNative(Log.UserBaseLines[seismicSource.ColumnType]);

			// Both points get the peak's X, so they differ only in Y; X is never converted.
			userPeakAnn.SetUserBaseline(new PointF(peak.X, userBaseAnn.Y));
			userPeakAnn.SetUserPeak(new PointF(peak.X,
			                                  (float) UnitConverter.ConvertFromNative(peak.Y)));
		}

		/// <summary>
		/// A unit change alters the converted Y values, so everything is redrawn.
		/// </summary>
		private void UserPeakBaseLineController_UnitChanged(object sender, UnitChangedEventArgs e)
		{
			Annotate();
		}

		private void Log_GraphChanged(object sender, EventArgs e)
		{
			Annotate();
		}
	}
}
