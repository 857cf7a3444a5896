/*
 * Maps status monitoring types through the StatusMonitoringTypes table: from id to name, from name
 * to id, and from id to FSI bit code. A missing row gives the fallback "", -1 or 0.
 */
namespace VelleLia.FSIMonitor.ConfigApp
{
    class StatusMonitoringTypesHandler
    {


      

        public static string GetTypeName(long statusMonitoringTypeId)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.StatusMonitoringTypes type = VelleLia.FSIMonitor.ConfigApp.DBModel.StatusMonitoringTypes.GetDataByStatusMonitoringTypeId(statusMonitoringTypeId);
            // A row whose name is null also gives "", so callers never receive null.
            if (type == null || type.StatusMonitoringTypeName == null) return "";
            return type.StatusMonitoringTypeName;
        }




        public static long GetId(string name)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.StatusMonitoringTypes type = VelleLia.FSIMonitor.ConfigApp.DBModel.StatusMonitoringTypes.GetDataByName(name);
            if (type == null) return -1;
            return type.StatusMonitoringTypeId;
        }






        public static long GetFSIBitCodeById(long id)
        {
            long rtValue = 0;

            VelleLia.FSIMonitor.ConfigApp.DBModel.StatusMonitoringTypes type = null;
            type = VelleLia.FSIMonitor.ConfigApp.DBModel.StatusMonitoringTypes.GetDataByStatusMonitoringTypeId(id);
            if (type != null)
            {
                // Throws InvalidOperationException if the row exists but its bit code has no
                // value. Only a missing row gives 0.
                rtValue = type.StatusMonitoringTypeFSIBitCode.Value;
            }


            return rtValue;
        }



    }
}
