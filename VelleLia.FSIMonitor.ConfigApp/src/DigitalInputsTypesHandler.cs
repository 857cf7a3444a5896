using System;
using System.Linq;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
	#region Class: DigitalInputsTypesHandler

	/// <summary>
	/// This class is used to manage the DigitalInputsTypeId in the application. All information about this id is stored in the local database.
	/// </summary>
	internal class DigitalInputsTypesHandler
	{
		#region Methods inlcuded in this class

        /// <summary>
        /// Get Type Name by digital input type ID
        /// </summary>
        public static string GetTypeName(long digitalInputTypeId)
        {
            DigitalInputsTypes digitalInputTypes = DigitalInputsTypes.GetDataByDigitalInputTypeId(digitalInputTypeId);

            // Returns "" both for an id with no row and for a row without a name, so callers
            // cannot tell the two apart.
            if (digitalInputTypes == null || digitalInputTypes.DigitalInputTypeName == null)
            {
                return "";
            }

            return digitalInputTypes.DigitalInputTypeName;
        }

        /// <summary>
        /// Get Id from Name
        /// </summary>
        public static long GetId(String name)
        {
            DigitalInputsTypes digitalInputTypes = DigitalInputsTypes.GetDataByName(name);

            if (digitalInputTypes == null)
            {
                // -1 marks a name with no matching row.
                return -1;
            }

            return digitalInputTypes.DigitalInputTypeId;
        }

        /// <summary>
        /// Returns the type bitcode from id
        /// </summary>
        public static long GetFSIBitCodeById(long id)
        {
            // 0 is returned when no row matches the id. A stored bit code of 0 looks the same.
            long bitCode = 0;
            DigitalInputsTypes digitalInputsTypes = null;

            digitalInputsTypes = DigitalInputsTypes.GetDataByDigitalInputTypeId(id);
            if(digitalInputsTypes != null)
            {
                bitCode = digitalInputsTypes.DigitalInputTypeFSIBitCode.Value;
            }

            return bitCode;
        }
		#endregion
	}

	#endregion
}
