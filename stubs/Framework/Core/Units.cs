// Stand-in for the host framework's units (Melmedex.Core.Units): quantities with units, and a
// small table of the units it knows. Not the real host.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Melmedex.Core.Units
{
    /// <summary>A value with a unit, written "value [unit]".</summary>
    [Serializable]
    public class Quantity
    {
        public Quantity(double value, string unit)
        {
            Value = value;
            Unit = unit ?? string.Empty;
        }

        public double Value { get; }
        public string Unit { get; }
        public bool HasUnit { get { return Unit.Length > 0; } }

        /// <summary>The value in another unit of the same quantity.</summary>
        public double GetConvertedValue(string unit)
        {
            if (unit == Unit)
            {
                return Value;
            }
            return UnitsManager.ToBase(Value, Unit, unit);
        }

        public static Quantity Parse(string text)
        {
            text = text.Trim();
            var open = text.IndexOf('[');
            var number = open < 0 ? text : text.Substring(0, open).Trim();
            var unit = open < 0 ? string.Empty : text.Substring(open + 1).TrimEnd(']').Trim();
            return new Quantity(double.Parse(number, CultureInfo.InvariantCulture), unit);
        }

        public override string ToString()
        {
            var number = Value.ToString(CultureInfo.InvariantCulture);
            return HasUnit ? number + " [" + Unit + "]" : number;
        }
    }

    public class UnitsManagerException : Exception
    {
        public UnitsManagerException(string message) : base(message) { }
    }

    public enum UnitSystemType
    {
        SI,
        MKS,
    }

    public class UnitSystemBaseUnitsType
    {
        public UnitSystemBaseUnitsType(UnitSystemType unitSystem)
        {
            UnitSystem = unitSystem;
        }

        public UnitSystemType UnitSystem { get; }
    }

    /// <summary>The units the stand-in knows: each with its quantities and its factor to the SI unit.</summary>
    public static class UnitsManager
    {
        private sealed class UnitInfo
        {
            public string[] Quantities;
            public double Factor;
        }

        private static readonly Dictionary<string, UnitInfo> Units = new Dictionary<string, UnitInfo>
        {
            { "m", new UnitInfo { Quantities = new[] { "Length" }, Factor = 1 } },
            { "cm", new UnitInfo { Quantities = new[] { "Length" }, Factor = 0.01 } },
            { "mm", new UnitInfo { Quantities = new[] { "Length" }, Factor = 0.001 } },
            { "in", new UnitInfo { Quantities = new[] { "Length" }, Factor = 0.0254 } },
            { "ft", new UnitInfo { Quantities = new[] { "Length" }, Factor = 0.3048 } },
            { "s", new UnitInfo { Quantities = new[] { "Strain Rate Time", "Time" }, Factor = 1 } },
            { "min", new UnitInfo { Quantities = new[] { "Time" }, Factor = 60 } },
            { "kg", new UnitInfo { Quantities = new[] { "Mass" }, Factor = 1 } },
            { "K", new UnitInfo { Quantities = new[] { "Temperature" }, Factor = 1 } },
            { "Pa", new UnitInfo { Quantities = new[] { "Pressure", "Stress" }, Factor = 1 } },
            { "kPa", new UnitInfo { Quantities = new[] { "Pressure", "Stress" }, Factor = 1000 } },
            { "N", new UnitInfo { Quantities = new[] { "Force" }, Factor = 1 } },
            { "W", new UnitInfo { Quantities = new[] { "Power" }, Factor = 1 } },
            { "m s^-1", new UnitInfo { Quantities = new[] { "Velocity" }, Factor = 1 } },
            { "kg m^-3", new UnitInfo { Quantities = new[] { "Density" }, Factor = 1 } },
            { "kg s^-1", new UnitInfo { Quantities = new[] { "Mass Flow" }, Factor = 1 } },
            { "W m^-2", new UnitInfo { Quantities = new[] { "Heat Flux" }, Factor = 1 } },
        };

        private static readonly Dictionary<string, string> SiUnits = new Dictionary<string, string>
        {
            { "Length", "m" }, { "Time", "s" }, { "Strain Rate Time", "s" }, { "Mass", "kg" }, { "Temperature", "K" },
            { "Pressure", "Pa" }, { "Stress", "Pa" }, { "Force", "N" }, { "Power", "W" }, { "Velocity", "m s^-1" },
            { "Density", "kg m^-3" }, { "Mass Flow", "kg s^-1" }, { "Heat Flux", "W m^-2" }, { "Dimensionless", "" },
        };

        private static UnitInfo Find(string unit)
        {
            UnitInfo info;
            if (unit == null || !Units.TryGetValue(unit.Trim(), out info))
            {
                throw new UnitsManagerException("Unknown unit: " + unit);
            }
            return info;
        }

        public static ReadOnlyCollection<string> GetQuantityNamesForUnit(string unit)
        {
            return new ReadOnlyCollection<string>(Find(unit).Quantities);
        }

        public static string GetQuantityUnitForUnitSystem(string unitSystem, string quantityName)
        {
            string unit;
            if (!SiUnits.TryGetValue(quantityName, out unit))
            {
                throw new UnitsManagerException("Unknown quantity: " + quantityName);
            }
            return unit;
        }

        public static bool IsValidQuantityName(string quantityName)
        {
            return quantityName != null && SiUnits.ContainsKey(quantityName);
        }

        internal static double ToBase(double value, string fromUnit, string toUnit)
        {
            var from = Find(fromUnit);
            var to = Find(toUnit);
            if (!from.Quantities.Intersect(to.Quantities).Any())
            {
                throw new UnitsManagerException("The units " + fromUnit + " and " + toUnit + " measure different quantities.");
            }
            return value * from.Factor / to.Factor;
        }
    }
}
