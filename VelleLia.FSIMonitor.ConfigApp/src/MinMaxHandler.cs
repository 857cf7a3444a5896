using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Resolves the allowed limits for a setting from its name, unit type and id. Each unit type
    /// has its own lookup.
    /// </summary>
    internal class MinMaxHandler
    {
        public enum Units
        {
            Position = 0,
            Speed = 1,
            Acceleration = 2,
            Time = 3,
            Percent = 4,
            NoUnit = 5
        }

        /// <summary>
        /// Both bounds are inclusive. With min 0 and max 100, the values 0 and 100 pass and 101
        /// fails. If no limit row matches, or en is not a defined Units value, the result is false.
        /// </summary>
        public static bool IsValueBetweenMinMax(string name, long value, Units en, long id)
        {
            bool valid = false;
            MinMax logger = null;

            if (en == Units.Position)
            {
                logger = MinMax.GetDataByNameAndUnitsPositionId(name, id);
            }
            else if (en == Units.Speed)
            {
                logger = MinMax.GetDataByNameAndUnitsSpeedId(name, id);
            }
            else if (en == Units.Acceleration)
            {
                logger = MinMax.GetDataByNameAndUnitsAccelerationId(name, id);
            }
            else if (en == Units.Time)
            {
                logger = MinMax.GetDataByNameAndUnitsTimeId(name, id);
            }
            else if (en == Units.Percent)
            {
                logger = MinMax.GetDataByNameAndUnitsPercentId(name, id);
            }
            else if (en == Units.NoUnit)
            {
                logger = MinMax.GetDataByNameAndUnitsNoUnitId(name, id);
            }


            if (logger != null && (value >= logger.MinMaxMinValue && value <= logger.MinMaxMaxValue))
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Returns -1 when no limit row matches the name, unit and id, or when en is not a defined
        /// Units value.
        /// </summary>
        public static long GetMin(string name, Units en, long id)
        {
            long Min = -1;
            MinMax logger = null;

            if (en == Units.Position)
            {
                logger = MinMax.GetDataByNameAndUnitsPositionId(name, id);
            }
            else if (en == Units.Speed)
            {
                logger = MinMax.GetDataByNameAndUnitsSpeedId(name, id);
            }
            else if (en == Units.Acceleration)
            {
                logger = MinMax.GetDataByNameAndUnitsAccelerationId(name, id);
            }
            else if (en == Units.Time)
            {
                logger = MinMax.GetDataByNameAndUnitsTimeId(name, id);
            }
            else if (en == Units.Percent)
            {
                logger = MinMax.GetDataByNameAndUnitsPercentId(name, id);
            }
            else if (en == Units.NoUnit)
            {
                logger = MinMax.GetDataByNameAndUnitsNoUnitId(name, id);
            }

            if (logger != null)
            {
                Min = logger.MinMaxMinValue;
            }

            return Min;
        }

        /// <summary>
        /// Returns -1 when no limit row matches, just as GetMin does.
        /// </summary>
        public static long GetMax(string name, Units en, long id)
        {
            long Max = -1;
            MinMax logger = null;

            if (en == Units.Position)
            {
                logger = MinMax.GetDataByNameAndUnitsPositionId(name, id);
            }
            else if (en == Units.Speed)
            {
                logger = MinMax.GetDataByNameAndUnitsSpeedId(name, id);
            }
            else if (en == Units.Acceleration)
            {
                logger = MinMax.GetDataByNameAndUnitsAccelerationId(name, id);
            }
            else if (en == Units.Time)
            {
                logger = MinMax.GetDataByNameAndUnitsTimeId(name, id);
            }
            else if (en == Units.Percent)
            {
                logger = MinMax.GetDataByNameAndUnitsPercentId(name, id);
            }
            else if (en == Units.NoUnit)
            {
                logger = MinMax.GetDataByNameAndUnitsNoUnitId(name, id);
            }

            if (logger != null)
            {
                Max = logger.MinMaxMaxValue;
            }

            return Max;
        }
    }
}
