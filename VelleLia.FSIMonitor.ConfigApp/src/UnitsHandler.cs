/*
 * Translates between unit records in the DBModel tables, one table per unit category. Every public
 * method takes a category from the Units enum, walks an if/else chain to the matching DBModel
 * type's lookup, and reads one field of the record it finds. Lookups run in both directions: from
 * a record id to its value, linked unit id or FSI bit code, and from a value or bit code back to a
 * record id. No state is kept between calls, and each call does its own lookup. A missing record,
 * or a category with no branch, returns the method's default: an empty string for values and -1
 * for ids and bit codes.
 */
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    class UnitsHandler
    {
        /// <summary>
        /// Selects which DBModel table a method consults. Unit (0) stands for the DBModel.Units
        /// table itself, and the rest name category tables. GetValue and GetUnitId have no branch
        /// for Unit, so for Unit they return "" and -1 without any lookup.
        /// </summary>
        public enum Units : int
        {
            Unit = 0,
            Position,
            Speed,
            Acceleration,
            Time,
            Percent,
            NoUnit
        };

        /// <summary>
        /// Looks up the category record whose key is id and returns its value text. For example,
        /// GetValue(5, Units.Speed) loads UnitsSpeed record 5 and returns UnitSpeedValue, while
        /// GetValue(5, Units.Unit) falls through every branch and returns "".
        /// </summary>
        public static string GetValue(long id, Units en)
        {
            // Stays empty when the record is not found or the category has no branch.
            string value = "";

            if (en == Units.Position)
            {
                UnitsPosition St = UnitsPosition.GetData(id);

                if (St != null)
                {
                    value = St.UnitPositionValue;
                }
            }
            else if (en == Units.Speed)
            {
                UnitsSpeed St = UnitsSpeed.GetData(id);

                if (St != null)
                {
                    value = St.UnitSpeedValue;
                }
            }
            else if (en == Units.Acceleration)
            {
                UnitsAcceleration St = UnitsAcceleration.GetData(id);

                if (St != null)
                {
                    value = St.UnitAccelerationValue;
                }
            }
            else if (en == Units.Time)
            {
                UnitsTime St = UnitsTime.GetData(id);

                if (St != null)
                {
                    value = St.UnitTimeValue;
                }
            }
            else if (en == Units.Percent)
            {
                UnitsPercent St = UnitsPercent.GetData(id);

                if (St != null)
                {
                    value = St.UnitPercentValue;
                }
            }
            else if (en == Units.NoUnit)
            {
                // NoUnit follows the same pattern as the other categories.
                UnitsNoUnit St = UnitsNoUnit.GetData(id);
                if (St !=null)
                { 
                    value = St.UnitNoUnitValue; 
                }
            }

            return value;
        }

        /// <summary>
        /// Looks up the category record by its key, like GetValue, but returns that record's UnitId
        /// field rather than the record's own id. That field is a separate value stored on the
        /// record, so it is not the same number as id.
        /// </summary>
        public static long GetUnitId(long id, Units en)
        {
            // The -1 stays when no record is found or when en is Unit, which has no branch here.
            long unitId = -1;
            if (en == Units.Position)
            {
                UnitsPosition St = UnitsPosition.GetData(id);

                if (St != null)
                {
                    unitId = St.UnitPositionUnitId;
                }
            }
            else if (en == Units.Speed)
            {
                UnitsSpeed St = UnitsSpeed.GetData(id);

                if (St != null)
                {
                    unitId = St.UnitSpeedUnitId;
                }
            }
            else if (en == Units.Acceleration)
            {
                UnitsAcceleration St = UnitsAcceleration.GetData(id);

                if (St != null)
                {
                    unitId = St.UnitAccelerationUnitId;
                }
            }
            else if (en == Units.Time)
            {
                UnitsTime St = UnitsTime.GetData(id);

                if (St != null)
                {
                    unitId = St.UnitTimeUnitId;
                }
            }
            else if (en == Units.Percent)
            {
                UnitsPercent St = UnitsPercent.GetData(id);

                if (St != null)
                {
                    unitId = St.UnitPercentUnitId;
                }
            }
            else if (en == Units.NoUnit)
            {
                UnitsNoUnit St = UnitsNoUnit.GetData(id);
                if(St !=null)
                {
                    unitId = St.UnitNoUnitUnitId;
                }
            }

            return unitId;
        }
        /// <summary>
        /// Reverse lookup by value text that returns the matched record's own id. For categories
        /// this is the record id, such as UnitPositionId, not the UnitId field that GetUnitId
        /// returns. For Unit it returns UnitId, which is the Units table's own key.
        /// </summary>
        public static long GetUnitUnitIdByValue(string value, Units en)
        {
            long unitId = -1;
            if (en==Units.Unit)
            {
                // Written as DBModel.Units because inside this class the bare name Units resolves
                // to the nested enum, not to the DBModel type.
                DBModel.Units St = DBModel.Units.GetDataByUnitValue(value);
                if (St!=null)
                {
                    unitId = St.UnitId;
                }
            }
            else if (en == Units.Position)
            {
                UnitsPosition St = UnitsPosition.GetDataByValue(value);

                if (St != null)
                {
                    unitId = St.UnitPositionId;
                }
            }
            else if (en == Units.Speed)
            {
                UnitsSpeed St = UnitsSpeed.GetDataByValue(value);

                if (St != null)
                {
                    unitId = St.UnitSpeedId;
                }
            }
            else if (en == Units.Acceleration)
            {
                UnitsAcceleration St = UnitsAcceleration.GetDataByValue(value);

                if (St != null)
                {
                    unitId = St.UnitAccelerationId;
                }
            }
            else if (en == Units.Time)
            {
                UnitsTime St = UnitsTime.GetDataByValue(value);

                if (St != null)
                {
                    unitId = St.UnitTimeId;
                }
            }
            else if (en == Units.Percent)
            {
                UnitsPercent St = UnitsPercent.GetDataByValue(value);

                if (St != null)
                {
                    unitId = St.UnitPercentId;
                }
            }
            else if (en == Units.NoUnit)
            {
                UnitsNoUnit St = UnitsNoUnit.GetDataByValue(value);
                if (St != null)
                {
                    unitId = St.UnitNoUnitId;
                }
            }

            return unitId;
        }

        /// <summary>
        /// Finds the record whose FSI bit code equals code and returns that record's own id. The
        /// lookup is done through each category type's GetDataByFSIBitCode. GetFSIBitCodeByUnitId
        /// reads the same bit code field in the opposite direction, from id to code.
        /// </summary>
        public static long GetUnitIdByFSIBitCode(long code, Units en)
        {
            long unitId = -1;
            if (en == Units.Unit)
            {
                // As in GetUnitUnitIdByValue, the Unit branch reads the Units table, and its id
                // field is UnitId.
                DBModel.Units St = DBModel.Units.GetDataByFSIBitCode(code);
                if (St != null)
                {
                    unitId = St.UnitId;
                }
            }
            else if (en == Units.Position)
            {
                UnitsPosition St = UnitsPosition.GetDataByFSIBitCode(code);

                if (St != null)
                {
                    unitId = St.UnitPositionId;
                }
            }
            else if (en == Units.Speed)
            {
                UnitsSpeed St = UnitsSpeed.GetDataByFSIBitCode(code);

                if (St != null)
                {
                    unitId = St.UnitSpeedId;
                }
            }
            else if (en == Units.Acceleration)
            {
                UnitsAcceleration St = UnitsAcceleration.GetDataByFSIBitCode(code);

                if (St != null)
                {
                    unitId = St.UnitAccelerationId;
                }
            }
            else if (en == Units.Time)
            {
                UnitsTime St = UnitsTime.GetDataByFSIBitCode(code);

                if (St != null)
                {
                    unitId = St.UnitTimeId;
                }
            }
            else if (en == Units.Percent)
            {
                UnitsPercent St = UnitsPercent.GetDataByFSIBitCode(code);

                if (St != null)
                {
                    unitId = St.UnitPercentId;
                }
            }
            else if (en == Units.NoUnit)
            {
                UnitsNoUnit St = UnitsNoUnit.GetDataByFSIBitCode(code);
                if (St != null)
                {
                    unitId = St.UnitNoUnitId;
                }
            }

            return unitId;
        }
        /// <summary>
        /// Loads a record by id and returns its FSI bit code as a long. The Unit branch uses
        /// GetDataByUnitId, while category branches use GetData, the same key lookup that GetValue
        /// and GetUnitId use. A given id is therefore read as a key in whichever table en selects.
        /// </summary>
        public static long GetFSIBitCodeByUnitId(long id, Units en)
        {
            // The -1 stays when no record is found or when en matches no branch.
            long bitCode = -1;
            if (en == Units.Unit)
            {
                DBModel.Units St = DBModel.Units.GetDataByUnitId(id);
                if (St != null)
                {
                    // The stored bit code is cast to long so every branch fills the same return
                    // variable.
                    bitCode = (long)St.UnitFSIBitCode;
                }
            }
            else if (en == Units.Position)
            {
                UnitsPosition St = UnitsPosition.GetData(id);

                if (St != null)
                {
                    bitCode =(long)St.UnitPositionFSIBitCode;
                }
            }
            else if (en == Units.Speed)
            {
                UnitsSpeed St = UnitsSpeed.GetData(id);

                if (St != null)
                {
                    bitCode = (long)St.UnitSpeedFSIBitCode;
                }
            }
            else if (en == Units.Acceleration)
            {
                UnitsAcceleration St = UnitsAcceleration.GetData(id);

                if (St != null)
                {
                    bitCode = (long)St.UnitAccelerationFSIBitCode;
                }
            }
            else if (en == Units.Time)
            {
                UnitsTime St = UnitsTime.GetData(id);

                if (St != null)
                {
                    bitCode = (long)St.UnitTimeFSIBitCode;
                }
            }
            else if (en == Units.Percent)
            {
                UnitsPercent St = UnitsPercent.GetData(id);

                if (St != null)
                {
                    bitCode = (long)St.UnitPercentFSIBitCode;
                }
            }
            else if (en == Units.NoUnit)
            {
                UnitsNoUnit St = UnitsNoUnit.GetData(id);
                if (St != null)
                {
                    bitCode = (long)St.UnitNoUnitFSIBitCode;
                }
            }

            // Callers must treat -1 as "no code found", because the method throws nothing for an
            // unknown id or category.
            return bitCode;
        }
    }
}
