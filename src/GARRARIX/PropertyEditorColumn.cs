/*
 * Pairs a column object with a display name that can be renamed, and raises PropertyChanged after
 * each rename. The event carries the property's name, which is read from a lambda expression
 * rather than written as a string literal.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace GARRARIX
{
    public class PropertyEditorColumn : INotifyPropertyChanged
    {
        private readonly DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ _column;
        private string _name;

        public PropertyEditorColumn(DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ column, string name)
        {
            _column = column;
            _name = name;
        }

        public DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ Column
        {
            get { return _column; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                // GetPropertyName turns this lambda into the string "Name", so the event text
                // follows the property if it is renamed.
                OnPropertyChanged(p => p.Name);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged<TProp>(Expression<Func<PropertyEditorColumn, TProp>> propExpr)
        {
            // With no subscribers the event is null, so it returns before the name is extracted
            // from the expression.
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(GetPropertyName(propExpr)));
        }

        public static string GetPropertyName<TProp>(Expression<Func<PropertyEditorColumn, TProp>> propExpr)
        {
            // Works only when the lambda body is a plain member access such as p => p.Name; any
            // other body fails this cast with InvalidCastException.
            return ((MemberExpression)propExpr.Body).Member.Name;
        }
    }
}
