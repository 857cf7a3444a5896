/*
 * Looks up direction records in the DBModel tables and returns one field of the matching row, or a
 * fallback value when nothing matches. GetValue and GetOppositeId use the enum to pick one of
 * three tables (rotation, vertical, horizontal), load the row by id, and read its value text or
 * its opposite id. GetIdByFSIBitCode and GetFSIBitCodeById convert in both directions between a
 * direction id and its FSI bit code through the Directions table. No state is kept between calls,
 * so the methods can be called in any order.
 */
namespace VelleLia.FSIMonitor.ConfigApp
{
    class DirectionsHandler
    {


        /// <summary>
        /// Only these three values have a branch in GetValue and GetOppositeId; any other value
        /// cast to this enum skips every branch and returns that method's fallback.
        /// </summary>
        public enum Directions
            {
                Rotation = 1,
                Vertical = 2,
                Horizontal = 3
            }




        public static string GetValue(long id, Directions en)
        { 
            // Stays empty when the enum value has no branch or when GetData finds no row for the
            // id.
            string rtValue = "";

            if (en == Directions.Rotation)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsRotation dirRotation = null;
                dirRotation = VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsRotation.GetData(id);
                if (dirRotation != null)
                {
                    rtValue = dirRotation.DirectionRotationValue;
                }
            }
            else if (en == Directions.Vertical)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsVertical dirVert = null;
                dirVert = VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsVertical.GetData(id);
                if (dirVert != null)
                {
                    rtValue = dirVert.DirectionVerticalValue;
                }
            }
            else if (en == Directions.Horizontal)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsHorizontal dirHoz = null;
                dirHoz = VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsHorizontal.GetData(id);
                if (dirHoz != null)
                {
                    rtValue =dirHoz.DirectionHorizontalValue;
                }
            }
           

            return rtValue;
        }


        public static long GetOppositeId(long id, Directions en)
        {
            // -1 means either no row or an enum value without a branch. The bit-code methods below
            // use 0 as their fallback instead.
            long rtValue = -1;

            if (en == Directions.Rotation)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsRotation dirRotation = null;
                dirRotation = VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsRotation.GetData(id);
                if (dirRotation != null)
                {
                    rtValue = dirRotation.DirectionRotationOppositeId;
                }
            }
            else if (en == Directions.Vertical)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsVertical dirVert = null;
                dirVert = VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsVertical.GetData(id);
                if (dirVert != null)
                {
                    rtValue = dirVert.DirectionVerticalOppositeId;
                }
            }
            else if (en == Directions.Horizontal)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsHorizontal dirHoz = null;
                dirHoz = VelleLia.FSIMonitor.ConfigApp.DBModel.DirectionsHorizontal.GetData(id);
                if (dirHoz != null)
                {
                    rtValue = dirHoz.DirectionHorizontalOppositeId;
                }
            }


            return rtValue;
        }



        public static long GetIdByFSIBitCode(long code)
        {
            // Returned as 0 when GetDataByFSIBitCode finds no row for the code.
            long rtValue = 0;

            VelleLia.FSIMonitor.ConfigApp.DBModel.Directions dir = null;
            dir = VelleLia.FSIMonitor.ConfigApp.DBModel.Directions.GetDataByFSIBitCode(code);
            if (dir != null)
            {
                rtValue = dir.DirectionId;
            }


            return rtValue;
        }


        public static long GetFSIBitCodeById(long id)
        {
            long rtValue = 0;

            VelleLia.FSIMonitor.ConfigApp.DBModel.Directions dir = null;
            dir = VelleLia.FSIMonitor.ConfigApp.DBModel.Directions.GetData(id);
            if (dir != null)
            {
                // Only a missing row gives 0 here. If the row exists but its bit code has no
                // value, reading Value throws InvalidOperationException.
                rtValue = dir.DirectionFSIBitCode.Value;
            }


            return rtValue;
        }


    }

  
}
