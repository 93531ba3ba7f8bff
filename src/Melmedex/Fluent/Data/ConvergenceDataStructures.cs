/*
 * Declares a serializable parameter type enum and the two monitor chart kinds, Residual and
 * UserDefined.
 */
using System;

namespace Melmedex.Fluent.Data
{
    [Serializable]
    public enum FluentParameterType
    {
        eFluentParameterDouble
    }

    public enum MonitorChartType
    {
        Residual,
        UserDefined
    }
}
