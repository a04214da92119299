// Stand-in for the maker's utility library: data binding of a control property to a source property, named by lambdas.
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace SelsaRen.Common.Util
{
    public static class Helper
    {
        // e.g. checkBox.AddBinding(c => c.Checked, model, m => m.Flag); the control follows and updates the source.
        public static Binding AddBinding<TControl, TSource, TValue>(this TControl control,
            Expression<Func<TControl, TValue>> controlProperty, TSource source, Expression<Func<TSource, TValue>> sourceProperty)
            where TControl : Control
        {
            Binding binding = new Binding(MemberName(controlProperty.Body), source, MemberName(sourceProperty.Body), false,
                                          DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(binding);
            return binding;
        }

        private static string MemberName(Expression body)
        {
            UnaryExpression convert = body as UnaryExpression;
            if (convert != null)
                body = convert.Operand;
            MemberExpression member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression must name a property.");
            return member.Member.Name;
        }
    }
}
