/*
 * Looks up the stored min/max limits for a named parameter and checks values against them. Each
 * public method uses the unit to pick one of six MinMax lookups and passes the name and id
 * through. It then reads the minimum, the maximum or both from the record found. A missing record
 * makes the range check return false and the min and max getters return -1.
 */
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    internal class MinMaxHandler
    {
        /// <summary>
        /// Selects which MinMax lookup is used, and the explicit numbers fix each member's integer
        /// value.
        /// </summary>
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
        /// Returns true only when a record exists and the value lies within its bounds, both ends
        /// included. With min 0 and max 100, both 0 and 100 pass, while -1 and 101 fail. A unit
        /// value outside the six members leaves the record null, so the method returns false.
        /// </summary>
        public static bool IsValueBetweenMinMax(string name, long value, Units en, long id)
        {
            bool valid = false;
            MinMax minMax = null;

            if (en == Units.Position)
            {
                minMax = MinMax.GetDataByNameAndUnitsPositionId(name, id);
            }
            else if (en == Units.Speed)
            {
                minMax = MinMax.GetDataByNameAndUnitsSpeedId(name, id);
            }
            else if (en == Units.Acceleration)
            {
                minMax = MinMax.GetDataByNameAndUnitsAccelerationId(name, id);
            }
            else if (en == Units.Time)
            {
                minMax = MinMax.GetDataByNameAndUnitsTimeId(name, id);
            }
            else if (en == Units.Percent)
            {
                minMax = MinMax.GetDataByNameAndUnitsPercentId(name, id);
            }
            else if (en == Units.NoUnit)
            {
                minMax = MinMax.GetDataByNameAndUnitsNoUnitId(name, id);
            }


            if (minMax != null && (value >= minMax.MinMaxMinValue && value <= minMax.MinMaxMaxValue))
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Returns -1 when no record matches the name, unit and id, and a stored minimum of -1
        /// reads the same to the caller.
        /// </summary>
        public static long GetMin(string name, Units en, long id)
        {
            long Min = -1;
            MinMax minMax = null;

            if (en == Units.Position)
            {
                minMax = MinMax.GetDataByNameAndUnitsPositionId(name, id);
            }
            else if (en == Units.Speed)
            {
                minMax = MinMax.GetDataByNameAndUnitsSpeedId(name, id);
            }
            else if (en == Units.Acceleration)
            {
                minMax = MinMax.GetDataByNameAndUnitsAccelerationId(name, id);
            }
            else if (en == Units.Time)
            {
                minMax = MinMax.GetDataByNameAndUnitsTimeId(name, id);
            }
            else if (en == Units.Percent)
            {
                minMax = MinMax.GetDataByNameAndUnitsPercentId(name, id);
            }
            else if (en == Units.NoUnit)
            {
                minMax = MinMax.GetDataByNameAndUnitsNoUnitId(name, id);
            }

            if (minMax != null)
            {
                Min = minMax.MinMaxMinValue;
            }

            return Min;
        }

        /// <summary>
        /// Uses the same lookup as GetMin but returns the stored maximum, again -1 when nothing
        /// matches.
        /// </summary>
        public static long GetMax(string name, Units en, long id)
        {
            long Max = -1;
            MinMax minMax = null;

            if (en == Units.Position)
            {
                minMax = MinMax.GetDataByNameAndUnitsPositionId(name, id);
            }
            else if (en == Units.Speed)
            {
                minMax = MinMax.GetDataByNameAndUnitsSpeedId(name, id);
            }
            else if (en == Units.Acceleration)
            {
                minMax = MinMax.GetDataByNameAndUnitsAccelerationId(name, id);
            }
            else if (en == Units.Time)
            {
                minMax = MinMax.GetDataByNameAndUnitsTimeId(name, id);
            }
            else if (en == Units.Percent)
            {
                minMax = MinMax.GetDataByNameAndUnitsPercentId(name, id);
            }
            else if (en == Units.NoUnit)
            {
                minMax = MinMax.GetDataByNameAndUnitsNoUnitId(name, id);
            }

            if (minMax != null)
            {
                Max = minMax.MinMaxMaxValue;
            }

            return Max;
        }
    }
}
