/*
 * Sets public fields of a derived object by name through reflection, converting loosely typed
 * values such as text to the field's type. Any failure is reported as an error event through the
 * command context instead of being thrown; IsField checks that a name exists.
 */
using Melviren.Core.Commands;
using Melviren.Core.Events;
using System;
using System.CodeDom.Compiler;
using System.Reflection;

namespace Melviren.Fluent.Data
{
    public class DataEntityBase
    {
        public DataEntityBase()
        {
        }
        public DataEntityBase(DataEntityBase d)
        {
        }

        public void SetProperty(CommandContext context, string memberName, object value)
        {
            Type thisType = this.GetType();
            try
            {
                // GetField finds only public fields; an unknown name yields null, so the next line
                // throws into the catch below.
                FieldInfo info = thisType.GetField(memberName);
                Type type = info.FieldType;
                // Conversion runs only when the field is primitive or decimal and the value's type differs.
                // For example, the string "2.5" for a double field becomes 2.5, read with the
                // invariant culture.
                if (type != value.GetType() && (type.IsPrimitive || type == typeof(decimal)))
                {
                    // Other primitive types, such as int, go through Convert.ChangeType, which
                    // uses the current culture, not the invariant one.
                    if (type == typeof(Double))
                        value = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                    else if (type == typeof(float))
                        value = Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
                    else if (type == typeof(decimal))
                        value = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
                    else
                        value = Convert.ChangeType(value, type);
                }
                info.SetValue(this, value);
            }
            catch
            {
                // A null value, an unknown name or a failed conversion all land here, leaving the
                // field unchanged.
                context.EventManager.Publish(new StandardErrorEvent("Error", this.ToString(), "Unable to set variable value for object", new string[] { memberName, this.ToString() }, "Unable to set field value of object"));
            }
        }
        public bool IsField(string memberName)
        {
            Type thisType = this.GetType();
            FieldInfo info = thisType.GetField(memberName);
            if (info == null)
                return false;
            return true;
        }
    }
}
