/*
 * Holds a fixed table of measurement units and converts values between them. Each UnitData record
 * links a unit ID to its text, its group and a ConvertClass. The ConvertClass holds a factor and
 * the ID of the base unit for its family. A conversion multiplies the value into base units, then
 * divides it into the target unit, and is allowed only when both units share the same base ID. The
 * static helpers look up records, texts, groups and per-group unit lists by scanning that one
 * table in order. Most of them catch exceptions and return a fallback such as None, a "(n)" text
 * or null.
 */
using System;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.DeviceDescriptionConnect
{
    /// <summary>
    /// Every member apart from the nested ConvertClass is static, so all callers share the single
    /// m_UnitData table and no instance is needed.
    /// </summary>
    public class UnitClass
    {
        
        /// <summary>
        /// Converts between one unit and its base unit by a linear factor only. No offset is
        /// modelled, so units such as ºC and ºF are each given their own base and cannot be
        /// converted into each other.
        /// </summary>
        public class ConvertClass
        {
            /// <summary>
            /// Holds how many base units make one of this unit: 0.001 for mV to V, 1000 for kΩ to
            /// Ω, and 1 when the unit is its own base.
            /// </summary>
            readonly double m_Factor;
            /// <summary>
            /// Is compared by UnitToUnit to decide whether two units belong to the same family; the
            /// factors alone never decide that.
            /// </summary>
            readonly UnitIDType m_BaseUnitID;

            /// <summary>
            /// With a factor of 0, UnitToBase returns 0 for any input. BaseToUnit then divides by
            /// zero, which for doubles gives infinity or NaN rather than an exception.
            /// </summary>
            public ConvertClass()
            {
                m_Factor = 0;
                m_BaseUnitID = UnitIDType.None;
            }
            public ConvertClass(double factorNew, UnitIDType unitIDNew) { m_Factor = factorNew; m_BaseUnitID = unitIDNew; }
            public UnitIDType BaseUnitID { get { return m_BaseUnitID; } }

            // These are focused to primary unit for this class
            public virtual double UnitToBase(double value)
            {
                // Skips the multiply when the factor is exactly 1. For a factor other than 1, 250
                // mV with factor 0.001 gives 0.25 V.
                return (m_Factor == 1) ? value : value * m_Factor;
            }
            public virtual double BaseToUnit(double value)
            {
                // Is the inverse of UnitToBase. For example, 1.8288 m divided by the inch factor
                // 0.0254 gives 72 in.
                return (m_Factor == 1) ? value : value / m_Factor;
            }

            // These are focused to an array of units which is a larger group
            public virtual double UnitToUnit(double value, UnitIDType input, UnitIDType output)
            {
                // Resolves both IDs through the shared table before converting. An ID missing from
                // the table gets the placeholder record built in UnitIDData, whose Convert is set
                // to null.
                return UnitToUnit(value, UnitIDData(input), UnitIDData(output));
            }
            public virtual double UnitToUnit(double value, UnitData input, UnitData output)
            {
                // When both records have the same UnitID, the value passes through unchanged and
                // no arithmetic is done.
                double result = value;
                if (input.UnitID != output.UnitID)
                {
                    // Works as a two-step path through the base unit. For 6 ft to in, 6 × 0.3048
                    // gives 1.8288 m, and 1.8288 / 0.0254 gives 72 in.
                    result = input.Convert.UnitToBase(value);
                    result = output.Convert.BaseToUnit(result);
                }
                // This check runs after the arithmetic, so a pair from different families, such as
                // mV to m, still throws and no value is returned. Units with the same base
                // convert, even across groups: percent saturation converts 1:1 with %, and 1 EBC
                // gives 4 FTU.
                if (input.Convert.BaseUnitID != output.Convert.BaseUnitID)
                {
                    // Unit are not the same and no convert exists..
                    throw new Exception("Convert not possible.. Differend base unit input=" + input.Convert.BaseUnitID.ToString() + " Output=" + output.Convert.BaseUnitID.ToString());
                }
                // Is the input value itself when the IDs match, otherwise the converted value.
                return result;
            }
        }


        /// <summary>
        /// Is the only source for every lookup below. Each scan returns the first record whose
        /// UnitID matches, so a repeated ID would hide any later record with that ID. Factors are
        /// written as expressions with at least one double operand, such as 1 / 3600.0, so C# uses
        /// floating-point division. A bare 1 / 3600 would be integer division and give 0. Worked
        /// values: kg/hour uses 1000 / 3600 ≈ 0.2778, so 3.6 kg/hour is 1 g/s; Day is 86400 s;
        /// Month is 31 × 86400 = 2,678,400 s; m³/h is 1/3600 m³/s.
        /// </summary>
        static readonly UnitData[] m_UnitData = new UnitData[]{
            new UnitData().Set(UnitIDType.Percent, "%",
                UnitGroupIDType.Miscellaneous, 
                new ConvertClass(1, UnitIDType.Percent)),
            new UnitData().Set(UnitIDType.DORDEREX_PercentSat, "Percent Saturation", "%SAT",
                UnitGroupIDType.Miscellaneous, 
                new ConvertClass(1, UnitIDType.Percent)),
            new UnitData().Set(UnitIDType.PartsPerBillion, "ppb",
                UnitGroupIDType.Miscellaneous,
                new ConvertClass(1, UnitIDType.PartsPerBillion)),
            new UnitData().Set(UnitIDType.PartsPerMillion, "ppm",
                UnitGroupIDType.Miscellaneous,
                new ConvertClass(1, UnitIDType.PartsPerMillion)),


            // Temperature
            new UnitData().Set(UnitIDType.DegreesCelsius, "ºC",
                UnitGroupIDType.Temperature, 
                new ConvertClass(1, UnitIDType.DegreesCelsius)),
            new UnitData().Set(UnitIDType.DegreesFahrenheit, "ºF",
                UnitGroupIDType.Temperature, 
                new ConvertClass(1, UnitIDType.DegreesFahrenheit)),
            
            new UnitData().Set(UnitIDType.None, "",
                UnitGroupIDType.None,
                new ConvertClass(1, UnitIDType.None)),
            new UnitData().Set(UnitIDType.Special, "",
                UnitGroupIDType.None,
                new ConvertClass(1, UnitIDType.Special)),
            new UnitData().Set(UnitIDType.Dummy, "",
                UnitGroupIDType.None,
                new ConvertClass(1, UnitIDType.Dummy)),

            // Voltage
            new UnitData().Set(UnitIDType.MilliVolts, "mV",
                UnitGroupIDType.Voltage, 
                new ConvertClass(0.001, UnitIDType.Volts)),
            new UnitData().Set(UnitIDType.Volts, "V",
                UnitGroupIDType.Voltage, 
                new ConvertClass(1, UnitIDType.Volts)),
            
            // Resistance
            new UnitData().Set(UnitIDType.KOhms, "KOhms", "kΩ",
                UnitGroupIDType.Resistance, 
                new ConvertClass(1000, UnitIDType.Ohms)),
            new UnitData().Set(UnitIDType.Ohms, "Ω",
                UnitGroupIDType.Resistance, 
                new ConvertClass(1, UnitIDType.Ohms)),
            
            // Current
            new UnitData().Set(UnitIDType.DORDEREX_MicroAmperes, "Micro Amperes", "μA",
                UnitGroupIDType.Current, 
                new ConvertClass(0.000001, UnitIDType.DORDEREX_Amperes)),
            new UnitData().Set(UnitIDType.MilliAmperes, "Milli Amperes", "mA",
                UnitGroupIDType.Current, 
                new ConvertClass(0.001, UnitIDType.DORDEREX_Amperes)),
            new UnitData().Set(UnitIDType.DORDEREX_Amperes, "Amperes", "A",
                UnitGroupIDType.Current, 
                new ConvertClass(1, UnitIDType.DORDEREX_Amperes)),

            // Length UnitGroupIDType.Length
            new UnitData().Set(UnitIDType.Centimeters, "cm",
                UnitGroupIDType.Length, 
                new ConvertClass(1.0 / 100.0, UnitIDType.Meters)),
            new UnitData().Set(UnitIDType.Feet, "ft",
                UnitGroupIDType.Length, 
                new ConvertClass(0.3048, UnitIDType.Meters)),
            new UnitData().Set(UnitIDType.Inches, "in",
                UnitGroupIDType.Length, 
                new ConvertClass(0.0254, UnitIDType.Meters)),
            new UnitData().Set(UnitIDType.Meters, "m",
                UnitGroupIDType.Length, 
                new ConvertClass(1, UnitIDType.Meters)),
            new UnitData().Set(UnitIDType.Millimeters, "mm",
                UnitGroupIDType.Length, 
                new ConvertClass(0.001, UnitIDType.Meters)),
            new UnitData().Set(UnitIDType.NAP, "NAP", "NAP",
                UnitGroupIDType.Length, 
                new ConvertClass(1, UnitIDType.Meters)),
            
            // MassFlow
            new UnitData().Set(UnitIDType.GramsPerHour, "g/hour",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1 / 3600.0, UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.GramsPerMinute, "g/min",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1 / 60.0, UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.GramsPerSecond, "g/s",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1, UnitIDType.GramsPerSecond)),

            new UnitData().Set(UnitIDType.KilogramsPerDay, "kg/day",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1000 / (24 * 3600.0), UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.KilogramsPerHour, "kg/hour",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1000 / 3600.0, UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.KilogramsPerMinute, "kg/min",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1000 / 60.0, UnitIDType.GramsPerSecond)),

            new UnitData().Set(UnitIDType.MetricTonsPerDay, "Ton/day",
                UnitGroupIDType.MassFlow, 
                new ConvertClass( 1000000 / Convert.ToDouble(24 * 3600), UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.MetricTonsPerHour, "Ton/h",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1000000 / Convert.ToDouble(3600), UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.MetricTonsPerMinute, "Ton/min",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(1000000 / Convert.ToDouble(60), UnitIDType.GramsPerSecond)),

            new UnitData().Set(UnitIDType.PoundsPerHour, "lb/h",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(0.000125997880550088 * 1000, UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.PoundsPerMinute, "lb/min",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(0.00755987285110331 * 1000, UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.PoundsPerSecond, "lb/s",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(0.453592292196897 * 1000, UnitIDType.GramsPerSecond)),
            new UnitData().Set(UnitIDType.PoundsPerDay, "lb/day",
                UnitGroupIDType.MassFlow, 
                new ConvertClass(0.00000524991168980749 * 1000, UnitIDType.GramsPerSecond)),

            // Density
            new UnitData().Set(UnitIDType.GramsPerCubicCentimeter, "g/cm³" ,
                UnitGroupIDType.Density,
                new ConvertClass(1000.0, UnitIDType.KilogramsPerCubicMeter)),
            new UnitData().Set(UnitIDType.DORDEREX_MilliGramsPerLiter, "Milli Grams Per Liter", "mg/L" ,
                UnitGroupIDType.Density,
                new ConvertClass(0.001, UnitIDType.KilogramsPerCubicMeter)),
            new UnitData().Set(UnitIDType.GramsPerLiter, "g/L" ,
                UnitGroupIDType.Density,
                new ConvertClass(1.0, UnitIDType.KilogramsPerCubicMeter)),

            new UnitData().Set(UnitIDType.KilogramsPerCubicMeter, "kg/m³" ,
                UnitGroupIDType.Density,
                new ConvertClass(1.0, UnitIDType.KilogramsPerCubicMeter)),
            new UnitData().Set(UnitIDType.KilogramsPerLiter, "kg/L" ,
                UnitGroupIDType.Density,
                new ConvertClass(1000.0, UnitIDType.KilogramsPerCubicMeter)),
            new UnitData().Set(UnitIDType.MicrogramsPerLiter, "μg/L" ,
                UnitGroupIDType.Density,
                new ConvertClass(0.000001, UnitIDType.KilogramsPerCubicMeter)),

            new UnitData().Set(UnitIDType.PoundsPerCubicFoot , "Pound/lb³" ,
                UnitGroupIDType.Density,
                new ConvertClass(16.01846326520264, UnitIDType.KilogramsPerCubicMeter)),
            new UnitData().Set(UnitIDType.PoundsPerCubicInch, "Pound/in³" ,
                UnitGroupIDType.Density,
                new ConvertClass(27679.90471019103, UnitIDType.KilogramsPerCubicMeter)),
            new UnitData().Set(UnitIDType.PoundsPerGallon, "Pound/Gal(US)" ,
                UnitGroupIDType.Density,
                new ConvertClass(119.826433807159, UnitIDType.KilogramsPerCubicMeter)),

            // Radial Velocity
            new UnitData().Set(UnitIDType.RevolutionsPerMinute, "r/min",
                UnitGroupIDType.RadialVelocity, 
                new ConvertClass(1 / 60.0, UnitIDType.RevolutionsPerSecond)),
            new UnitData().Set(UnitIDType.RevolutionsPerSecond, "r/s",
                UnitGroupIDType.RadialVelocity, 
                new ConvertClass(1, UnitIDType.RevolutionsPerSecond)),
            new UnitData().Set(UnitIDType.Grams, "g",
                UnitGroupIDType.Mass, 
                new ConvertClass(1, UnitIDType.Grams)),

            new UnitData().Set(UnitIDType.Kilograms, "kg",
                UnitGroupIDType.Mass, 
                new ConvertClass(1000, UnitIDType.Grams)),
            new UnitData().Set(UnitIDType.MetricTons, "Ton",
                UnitGroupIDType.Mass, 
                new ConvertClass(1000 * 1000, UnitIDType.Grams)),
            new UnitData().Set(UnitIDType.Pounds, "lb",
                UnitGroupIDType.Mass, 
                new ConvertClass(453.592292196897, UnitIDType.Grams)),
            new UnitData().Set(UnitIDType.DORDEREX_NTU, "NTU", "NTU" ,
                UnitGroupIDType.Miscellaneous,
                new ConvertClass(1.0, UnitIDType.DORDEREX_FTU)),
            new UnitData().Set(UnitIDType.DORDEREX_EBC, "EBC", "EBC" ,
                UnitGroupIDType.Miscellaneous,
                new ConvertClass(4.0, UnitIDType.DORDEREX_FTU)),
            new UnitData().Set(UnitIDType.DORDEREX_FNU, "FNU", "FNU" ,
                UnitGroupIDType.Miscellaneous,
                new ConvertClass(1.0, UnitIDType.DORDEREX_FTU)),
            new UnitData().Set(UnitIDType.DORDEREX_FTU, "FTU", "FTU" ,
                UnitGroupIDType.Miscellaneous,
                new ConvertClass(1.0, UnitIDType.DORDEREX_FTU)),
            
            // Pressure
            new UnitData().Set(UnitIDType.Bars, "Bar" ,
                UnitGroupIDType.Pressure,
                new ConvertClass(1.0, UnitIDType.Bars)),
            
            // Time
            new UnitData().Set(UnitIDType.DORDEREX_Years, "Year",
                UnitGroupIDType.Time, 
                new ConvertClass(Convert.ToDouble(24 * 60 * 60) * 365, UnitIDType.Seconds)),
            new UnitData().Set(UnitIDType.DORDEREX_Months, "Month",
                UnitGroupIDType.Time, 
                new ConvertClass(Convert.ToDouble(24 * 60 * 60) * 31, UnitIDType.Seconds)),
            new UnitData().Set(UnitIDType.Days, "Day",
                UnitGroupIDType.Time, 
                new ConvertClass(Convert.ToDouble(24 * 3600), UnitIDType.Seconds)),
            new UnitData().Set(UnitIDType.Hours, "hour",
                UnitGroupIDType.Time, 
                new ConvertClass(Convert.ToDouble(3600), UnitIDType.Seconds)),
            new UnitData().Set(UnitIDType.Minutes, "min",
                UnitGroupIDType.Time, 
                new ConvertClass(Convert.ToDouble(60), UnitIDType.Seconds)),
            new UnitData().Set(UnitIDType.Seconds, "sec",
                UnitGroupIDType.Time, 
                new ConvertClass(1, UnitIDType.Seconds)),
            new UnitData().Set(UnitIDType.DORDEREX_TimeSecSince1970, "Sec 1970", "Time",
                UnitGroupIDType.Time, 
                new ConvertClass(1, UnitIDType.Seconds)),
            new UnitData().Set(UnitIDType.DORDEREX_TimeSecSince2000, "Sec 2000", "Time",
                UnitGroupIDType.Time, 
                new ConvertClass(1, UnitIDType.Seconds)),

            // Velocity
            new UnitData().Set(UnitIDType.FeetPerMinute, "ft/min", UnitGroupIDType.Velocity, 
                new ConvertClass(0.00507999999999451, UnitIDType.MetersPerSecond)),
            new UnitData().Set(UnitIDType.FeetPerSecond, "ft/s", UnitGroupIDType.Velocity, 
                new ConvertClass(0.304800000001219, UnitIDType.MetersPerSecond)),
            new UnitData().Set(UnitIDType.InchesPerMinute, "in/min", UnitGroupIDType.Velocity, 
                new ConvertClass(0.0423333333333333 / 100, UnitIDType.MetersPerSecond)),
            new UnitData().Set(UnitIDType.InchesPerSecond, "in/s", UnitGroupIDType.Velocity, 
                new ConvertClass(2.54 / 100, UnitIDType.MetersPerSecond)),

            new UnitData().Set(UnitIDType.MetersPerHour, "m/h", UnitGroupIDType.Velocity, 
                new ConvertClass(1.0 / (60 * 60), UnitIDType.MetersPerSecond)),
            new UnitData().Set(UnitIDType.MetersPerSecond, "m/s", UnitGroupIDType.Velocity, 
                new ConvertClass(1, UnitIDType.MetersPerSecond)),
            new UnitData().Set(UnitIDType.DORDEREX_MilliMetersPerSecond, "DORDEREX_MilliMeters Per Second", "mm/s", UnitGroupIDType.Velocity, 
                new ConvertClass(1.0 / 1000.0, UnitIDType.MetersPerSecond)),

            new UnitData().Set(UnitIDType.CubicFeet, "ft³", UnitGroupIDType.Volume, 
                new ConvertClass(0.0283168465920952, UnitIDType.CubicMeters)),
            new UnitData().Set(UnitIDType.CubicInches, "in³", UnitGroupIDType.Volume, 
                new ConvertClass(0.0283168465920952 / (12 * 12 * 12), UnitIDType.CubicMeters)),
            new UnitData().Set(UnitIDType.CubicMeters, "m³", UnitGroupIDType.Volume, 
                new ConvertClass(1.0, UnitIDType.CubicMeters)),
            new UnitData().Set(UnitIDType.DORDEREX_CubicMilliMeter, "Cubic Millimeter", "mm³", UnitGroupIDType.Volume, 
                new ConvertClass(1.0 / 1000000000.0, UnitIDType.CubicMeters)),
            new UnitData().Set(UnitIDType.Gallons, "Gal(US)", UnitGroupIDType.Volume, 
                new ConvertClass(0.0037854117840021341387055990198178, UnitIDType.CubicMeters)),
            new UnitData().Set(UnitIDType.DORDEREX_KiloLiters, "KiloLiters", "KL", UnitGroupIDType.Volume, 
                new ConvertClass(1, UnitIDType.CubicMeters)),
            new UnitData().Set(UnitIDType.Liters, "L", UnitGroupIDType.Volume, 
                new ConvertClass(1.0 / 1000.0, UnitIDType.CubicMeters)),
            new UnitData().Set(UnitIDType.DORDEREX_MegaLiter, "Mega Liter", "ML", UnitGroupIDType.Volume, 
                new ConvertClass(1000, UnitIDType.CubicMeters)),

            new UnitData().Set(UnitIDType.CubicFeetPerHour, UnitIDTypeFunction.ToTxt(UnitIDType.CubicFeetPerHour), "ft³/h", UnitGroupIDType.Volumetric,
                new ConvertClass(7.86579071999993e-06, UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.CubicFeetPerMinute, UnitIDTypeFunction.ToTxt(UnitIDType.CubicFeetPerMinute), "ft³/min", UnitGroupIDType.Volumetric,
                new ConvertClass(0.000471947443223235, UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.CubicFeetPerSecond, UnitIDTypeFunction.ToTxt(UnitIDType.CubicFeetPerSecond), "ft³/s", UnitGroupIDType.Volumetric,
                new ConvertClass(0.0283168465931936, UnitIDType.CubicMetersPerSecond)),

            new UnitData().Set(UnitIDType.GallonsPerDay, UnitIDTypeFunction.ToTxt(UnitIDType.GallonsPerDay), "gal/day(US)", UnitGroupIDType.Volumetric,
                new ConvertClass(0.00378541178400213 / (24 * 60 * 60), UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.GallonsPerHour, UnitIDTypeFunction.ToTxt(UnitIDType.GallonsPerHour), "gal/h(US)", UnitGroupIDType.Volumetric,
                new ConvertClass(0.00378541178400213 / (60 * 60), UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.GallonsPerMinute, UnitIDTypeFunction.ToTxt(UnitIDType.GallonsPerMinute), "gal/min(US)", UnitGroupIDType.Volumetric,
                new ConvertClass(6.30901963999996e-05, UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.GallonsPerSecond, UnitIDTypeFunction.ToTxt(UnitIDType.GallonsPerSecond), "gal/s(US)", UnitGroupIDType.Volumetric,
                new ConvertClass(0.00378541178400213, UnitIDType.CubicMetersPerSecond)),

            new UnitData().Set(UnitIDType.CubicMeterPerHour, "m³/h", UnitGroupIDType.Volumetric,
                new ConvertClass(1.0 / (60 * 60), UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.CubicMetersPerDay, "m³/day", UnitGroupIDType.Volumetric,
                new ConvertClass(1.0 / (24 * 60 * 60), UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.CubicMetersPerMinute, "m³/min", UnitGroupIDType.Volumetric,
                new ConvertClass(1.0 / 60.0, UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.CubicMetersPerSecond, "m³/s", UnitGroupIDType.Volumetric,
                new ConvertClass(1.0, UnitIDType.CubicMetersPerSecond)),

            new UnitData().Set(UnitIDType.LitersPerHour, "l/h", UnitGroupIDType.Volumetric,
                new ConvertClass(1.0 / (1000 * 60 * 60), UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.LitersPerMinute, "l/min", UnitGroupIDType.Volumetric,
                new ConvertClass(1.0 / (1000 * 60), UnitIDType.CubicMetersPerSecond)),
            new UnitData().Set(UnitIDType.LitersPerSecond, "l/s", UnitGroupIDType.Volumetric,
                new ConvertClass(1.0 / 1000.0, UnitIDType.CubicMetersPerSecond)),

        };

        /// <summary>
        /// Returns the unit ID for a unit number
        /// </summary>
        /// <param name="unitNo"></param>
        /// <returns></returns>
        public static UnitIDType UnitNoToUnitID(int unitNo)
        {
            // Any exception from the scan or the parse is turned into UnitIDType.None.
            try
            {
                // Checks the table first, so a number that matches a table record comes back as
                // that record's ID.
                foreach (UnitData unit in m_UnitData)
                {
                    if (unitNo == (int)unit.UnitID)
                    {
                        return unit.UnitID;
                    }
                }

                // Falls back to the enum itself for numbers that have no table record. Enum.Parse
                // accepts a numeric string and returns that value even when no enum member is
                // defined for it, so this path rarely reaches the catch.
                return (UnitIDType)Enum.Parse(typeof(UnitIDType), unitNo.ToString());
            }
            catch
            {
                return UnitIDType.None;
            }
        }

        /// <summary>
        /// Maps a raw group number to its enum member by comparing it with every defined group
        /// value. This is unlike UnitNoToUnitID, because a number with no matching member gives
        /// None here.
        /// </summary>
        public static UnitGroupIDType GroupNoToGroupID(int groupNo)
        {
            try
            {
                // If GetGroupIDTypes returned null, the foreach throws, and the catch below turns
                // that into None.
                foreach (UnitGroupIDType groupID in GetGroupIDTypes())
                {
                    if (groupNo == (int)groupID)
                    {
                        return groupID;
                    }
                }
                return UnitGroupIDType.None;
            }
            catch
            {
                return UnitGroupIDType.None;
            }
        }
        /// <summary>
        /// Builds the list of defined group values by taking each value from Enum.GetValues and
        /// parsing its name back into the enum. It returns null instead of throwing when anything
        /// fails.
        /// </summary>
        public static UnitGroupIDType[] GetGroupIDTypes()
        {
            try
            {
                List<UnitGroupIDType> groupIDs = new List<UnitGroupIDType>();

                foreach (var item in Enum.GetValues(typeof(UnitGroupIDType)))
                {
                    groupIDs.Add( (UnitGroupIDType)Enum.Parse(typeof(UnitGroupIDType), item.ToString()));
                }

                return groupIDs.ToArray();
            }
            catch
            {
                return null;
            }   
        }

        /// <summary>
        /// Turns a group number into display text in two steps. GroupNoToGroupID handles its own
        /// failures, so this catch covers only an exception from ToTxt; for example, group 7 gives
        /// "?(7)".
        /// </summary>
        public static string GroupNoToGroupIDTxt(int groupNo)
        {
            try
            {
                return UnitGroupIDTypeFunctions.ToTxt(GroupNoToGroupID(groupNo));
            }
            catch
            {
                return "?(" + groupNo.ToString() + ")"; 
            }
        }

        /// <summary>
        /// Returns the UnitTxt of the first table record whose ID equals the number. If no record
        /// matches, it returns the number in parentheses, so 999 gives "(999)".
        /// </summary>
        public static string UnitNoToTxt(int unitNo)
        {
            try
            {
                // This is a linear scan over the whole table. It is run on every call, and no
                // index is built.
                foreach (UnitData unit in m_UnitData){
                    if (unitNo == (int)unit.UnitID){
                        return unit.UnitTxt;
                    }
                }

                return "(" + unitNo.ToString() + ")";
            }
            catch
            {
                return "(" + unitNo.ToString() + ")"; 
            }
        }

        /// <summary>
        /// Returns the enum member name rather than the display text held in the table. For a value
        /// with no defined member, ToString gives the number as text.
        /// </summary>
        public static string UnitIDToTxt(UnitIDType unitID)
        {
            try
            {
                return unitID.ToString();
            }
            catch
            {
                return "?";
            }
        }

 
        /// <summary>
        /// Looks the unit up first and then reads its InfoTxt. Only the property read is inside the
        /// try, so an exception thrown by UnitIDData itself would not be caught here.
        /// </summary>
        public static string UnitIDInfo(UnitIDType unitID)
        {
            var data = UnitIDData(unitID);
            try
            {
                return data.InfoTxt;
            }
            catch
            {
                return "Error in Unit info Txt"; 
            }
        }

        /// <summary>
        /// Returns the display text of the unit's record. For an ID missing from the table, it
        /// returns the text of the placeholder record built in UnitIDData.
        /// </summary>
        public static string UnitIDTxt(UnitIDType unitID)
        {
            var data = UnitIDData(unitID);

            try
            {
                return data.UnitTxt;
            }
            catch
            {
                return "Error in unit ID Txt"; 
            }
        }

        /// <summary>
        /// Returns the Group for this unit
        /// </summary>
        /// <param name="unitID"></param>
        /// <returns></returns>
        public static UnitGroupIDType UnitIDToGroup(UnitIDType unitID)
        {
            // The lookup runs outside the try block. Only the read of UnitGroup falls back to
            // UnitGroupIDType.None.
            var data = UnitIDData(unitID);
            try
            {
                return data.UnitGroup;
            }
            catch
            {
                return UnitGroupIDType.None;
            }
        }

        /// <summary>
        /// Is the central lookup behind UnitToUnit, UnitIDInfo, UnitIDTxt and UnitIDToGroup. It
        /// returns the first matching table record as it is.
        /// </summary>
        public static UnitData UnitIDData(UnitIDType unitID)
        {
            try
            {
                foreach (var item in m_UnitData)
                {
                    if (unitID == item.UnitID)
                    {
                        return item; // Found
                    }
                }

                // For an ID not in the table, builds a fresh record. It gets "Unknown", the number
                // in parentheses, the None group and a null converter, so callers get an object
                // instead of a missing result.
                UnitData unitNull = new UnitData();
                unitNull = unitNull.Set(unitID, "Unknown", "(" + ((int)unitID).ToString() + ")", UnitGroupIDType.None , null);
                return unitNull; // Not found.

            }
            catch
            {
                // If the scan or the Set call throws, the caller receives a default UnitData with
                // nothing set on it.
                UnitData data = new UnitData();
                return data;
            }
        }
        /// <summary>
        /// Returns the static array itself, not a copy. Writing into one of its slots therefore
        /// changes the table that every other lookup in this class reads.
        /// </summary>
        public static UnitData[] UnitDatas()
        {
            try
            {
                return m_UnitData;
            }
            catch
            {
                UnitData[] unitDatasNull = new UnitData[1];
                unitDatasNull[0] = new UnitData();
                return unitDatasNull;
            }
        }

        /// <summary>
        /// Returns the units of a group that have a unit text.
        /// </summary>
        /// <param name="unitGroup"></param>
        /// <returns></returns>
        public static UnitIDType[] GroupUnitIDs(UnitGroupIDType unitGroup)        
        {
            // Returns an empty array for a group with no qualifying record, and null only when an
            // exception occurs.
            List<UnitIDType> ids = new List<UnitIDType>();
            try
            {
                foreach (var item in m_UnitData)
                {
                    // Keeps a record only if it is in the requested group and has a UnitTxt that
                    // is not null, not empty and not "----". Records whose text fails this test
                    // stay out of lists built from a group.
                    if (unitGroup == item.UnitGroup && !string.IsNullOrEmpty(item.UnitTxt) && item.UnitTxt != "----")
                    {
                        ids.Add(item.UnitID);
                    }                
                }

                return ids.ToArray();            
            }
            catch
            {
                return null;
            }
        }
 /// <summary>
 /// Applies the same filter as GroupUnitIDs but returns the records themselves. Because these are
 /// the table's own entries, changes made through them are seen by every other lookup.
 /// </summary>
 public static UnitData[] GroupUnitDatas(UnitGroupIDType unitGroup)        
        {
            List<UnitData> ids = new List<UnitData>();
            try
            {
                foreach (var item in m_UnitData)
                {
                    if (unitGroup == item.UnitGroup && !string.IsNullOrEmpty(item.UnitTxt) && item.UnitTxt != "----")
                    {
                        ids.Add(item);
                    }                
                }

                return ids.ToArray();            
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the groups by parsing each enum name. Unlike GetGroupIDTypes, it has no try block,
        /// so a parse failure would reach the caller.
        /// </summary>
        public static UnitGroupIDType[] GroupIDs()
        {
            string[] unitGroupNames = Enum.GetNames(typeof(UnitGroupIDType));

            UnitGroupIDType[] unitGroups = new UnitGroupIDType[unitGroupNames.Length];
            int g = 0;
            foreach (string name in unitGroupNames)
            {
                // The result array has one slot per name, and the counter g fills the slots in the
                // order Enum.GetNames returns the names.
                unitGroups[g++] = (UnitGroupIDType)Enum.Parse(typeof(UnitGroupIDType), name);
            }

            return unitGroups;
        }

        /// <summary>
        /// Lists every defined member of UnitIDType, including those that have no record in
        /// m_UnitData. A caller who needs text or a converter for a listed ID still depends on the
        /// placeholder record from UnitIDData.
        /// </summary>
        public static UnitIDType[] UnitIDs()
        {
            string[] unitIDNames = Enum.GetNames(typeof(UnitIDType));

            UnitIDType[] unitIDs = new UnitIDType[unitIDNames.Length];
            int g = 0;
            foreach (string name in unitIDNames)
            {
                unitIDs[g++] = (UnitIDType)Enum.Parse(typeof(UnitIDType), name);
            }

            return unitIDs;
        }
    }
    
}
