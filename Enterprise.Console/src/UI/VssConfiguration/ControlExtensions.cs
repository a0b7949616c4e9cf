namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Lets worker threads set a property of a control: the set is marshalled to the control's
    /// thread when needed.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// property names a property of the control itself, e.g. () => label.Text.
        /// </summary>
        public static void SetPropertyThreadSafe<TResult>(this Control control, Expression<Func<TResult>> property, TResult value)
        {
            PropertyInfo propertyInfo = (PropertyInfo)((MemberExpression)property.Body).Member;

            if (control.InvokeRequired)
            {
                control.Invoke(new Action(() => propertyInfo.SetValue(control, value, null)));
            }
            else
            {
                propertyInfo.SetValue(control, value, null);
            }
        }
    }
}
