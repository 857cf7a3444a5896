using System;
using System.Linq;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
	#region Class: DigitalOutputsTypesHandler

	/// <summary>
	/// This class is used to manage the DigitalOutputsTypeId in the application. All information about this id is stored in the local database.
	/// </summary>
	internal class DigitalOutputsTypesHandler
	{
		#region Methods inlcuded in this class

        /// <summary>
        /// Get Type Name by digital output type ID
        /// </summary>
        public static string GetTypeName(long digitalOutputTypeId)
        {
            DigitalOutputsTypes digitalOutputTypes = DigitalOutputsTypes.GetDataByDigitalOutputTypeId(digitalOutputTypeId);

            // Returns "" both for an id with no row and for a row without a name, so callers
            // cannot tell the two apart.
            if (digitalOutputTypes == null || digitalOutputTypes.DigitalOutputTypeName == null)
            {
                return "";
            }

            return digitalOutputTypes.DigitalOutputTypeName;
        }

        /// <summary>
        /// Get Id from Name
        /// </summary>
        public static long GetId(String name)
        {
            DigitalOutputsTypes digitalOutputTypes = DigitalOutputsTypes.GetDataByName(name);

            if (digitalOutputTypes == null)
            {
                // -1 marks a name with no matching row.
                return -1;
            }
            return digitalOutputTypes.DigitalOutputTypeId;
        }

        /// <summary>
        /// Returns the type bitcode from id
        /// </summary>
        public static long GetFSIBitCodeById(long id)
        {
            // 0 is returned when no row matches the id. A stored bit code of 0 looks the same.
            long bitCode = 0;
            DigitalOutputsTypes digitalOutputTypes = null;

            digitalOutputTypes = DigitalOutputsTypes.GetDataByDigitalOutputTypeId(id);
            if (digitalOutputTypes != null)
            {
                bitCode = digitalOutputTypes.DigitalOutputTypeFSIBitCode.Value;
            }

            return bitCode;
        }
		#endregion
	}

	#endregion
}
