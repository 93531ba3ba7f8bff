/*
 * Lets derived entities assign and check public fields by name through reflection, converting
 * numeric values to the field's type before assigning.
 */
using Melmedex.Core.Commands;
using Melmedex.Fluent.Common;
using System;
using System.Reflection;

namespace Melmedex.Fluent.Data
{
  public class DataEntityBase
  {
    public DataEntityBase()
    {
    }

    public DataEntityBase(DataEntityBase entity)
    {
    }

    public void SetProperty(Melmedex.Core.Commands.IFullContext context, string memberName, object value)
    {
      Type type = this.GetType();
      try
      {
        // GetField without binding flags finds only public fields; an unknown name gives null, so
        // the next line throws into the catch.
        FieldInfo p = type.GetField(memberName);
        Type ft = p.FieldType;

        if (ft != value.GetType())
        {
          // Invariant culture makes the string "1.5" become 1.5 for a double field on any locale;
          // non-numeric mismatches go to SetValue unconverted.
          if (ft.IsPrimitive || ft == typeof(decimal))
          {
            // A float field is converted to float by the general branch below.
            if (ft == typeof(double))
            {
              value = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (ft == typeof(decimal))
            {
              value = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
              value = Convert.ChangeType(value, ft, System.Globalization.CultureInfo.InvariantCulture);
            }
          }
        }
        p.SetValue(this, value);
      }
      catch (Exception ex) 
      {
        // Any failure, including a null value, is published as a standard error and the field is
        // left unchanged.
        CommonUtilities.PublishStandardError(this.ToString(), "Unable to set variable value for object", "Unable to set field value of object");
      }
    }

    public bool IsField(string memberName)
    {
      Type type = this.GetType();
      FieldInfo p = type.GetField(memberName);
      if(p == null)
      {
        return false;
      }
      return true;
    }
  }
}
