/*
 * Keeps a form's size, location and window state in step with three properties of a settings
 * object of type T. Bind turns lambdas such as s => s.Size into PropertyInfo objects and copies
 * the stored values onto the form once. It then subscribes to LocationChanged and SizeChanged, so
 * later moves and resizes are written back through reflection. Construct it with a non-null
 * settings object and call Bind once, because a second call throws.
 */
using Fennoro.Mvp;
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IXDAREN
{
    public class FormStateBinder<T> where T : class
    {
        #region Fields

        /// <summary>
        /// Set only after Bind has got all three properties, so a Bind that throws in GetProperty
        /// can be retried.
        /// </summary>
        private bool isBound = false;
        private EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH form;
        /// <summary>
        /// The event handlers use these without null checks, which works because Bind subscribes
        /// them only after all three are assigned.
        /// </summary>
        private PropertyInfo sizeProperty, locationProperty, stateProperty;
        private readonly T settings;

        #endregion

        #region

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormStateBinder(T das)
        {
            if (das == null)
            {
                throw new ArgumentNullException();
            }
            this.settings = das;
        }

        #endregion

        #region

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormStateBinder<T> Bind(EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH view, Expression<Func<T, Size>> sizeExp, Expression<Func<T, Point>> locExp, Expression<Func<T, FormWindowState>> stateExp)
        {
            if (isBound)
            {
                throw new ArgumentNullException();
            }
            if (view == null || sizeExp == null || locExp == null || stateExp == null)
            {
                throw new ArgumentNullException();
            }
            this.sizeProperty = GetProperty(sizeExp);
            this.locationProperty = GetProperty(locExp);
            this.stateProperty = GetProperty(stateExp);
            isBound = true;
            this.form = view;
            this.form.Location = (Point)this.locationProperty.GetValue(this.settings, null);
            // The width is raised to at least 851 and the height is kept as stored, so a stored
            // 600x400 becomes 851x400.
            this.form.Size = new Size(Math.Max(((Size)this.sizeProperty.GetValue(this.settings, null)).Width, 851), ((Size)this.sizeProperty.GetValue(this.settings, null)).Height);
            this.form.WindowState = (FormWindowState)this.stateProperty.GetValue(this.settings, null);
            // The stored values are applied before subscribing, so the first assignments are not
            // written straight back into the settings.
            this.form.LocationChanged += new EventHandler(OnLocationChanged);
            this.form.SizeChanged += new EventHandler(OnSizeChanged);
            return this;
        }

        #endregion

        #region

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSizeChanged(object sender, EventArgs e)
        {
            // The window state is always saved, but the size only while Normal, so maximized or
            // minimized bounds never overwrite the restored size.
            stateProperty.SetValue(settings, form.WindowState, null);
            if (form.WindowState == FormWindowState.Normal)
            {
                sizeProperty.SetValue(settings, form.Size, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLocationChanged(object sender, EventArgs e)
        {
            // Same rule as for size: a move while maximized or minimized leaves the saved location
            // unchanged.
            if (form.WindowState == FormWindowState.Normal)
            {
                locationProperty.SetValue(settings, form.Location, null);
            }
        }
        #endregion

        #region

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PropertyInfo GetProperty(LambdaExpression expression)
        {
            // Only a direct member access such as s => s.Size passes here; a method call or
            // arithmetic in the lambda throws, and a field access passes this check but fails the
            // PropertyInfo check below.
            MemberExpression memberExpression = expression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException();
            }
            PropertyInfo property = memberExpression.Member as PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException();
            }
            return property;
        }

        #endregion
    }
}
