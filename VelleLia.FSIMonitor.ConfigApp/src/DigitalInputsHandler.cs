/*
 * Looks up and updates the DigitalInputs records of the configuration app. It translates between
 * input ids, names and the bit codes the unit uses, and sets the per-input usage flags for alarm
 * reset and zero position. The save methods load the four inputs with ids 1 to 4, change their
 * flags together and save all four. They do nothing when any of the four is missing.
 * IsDigitalInputFree checks an id against a list of inputs returned by the database model.
 */
using System;
using System.Collections.Generic;
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    class DigitalInputsHandler
    {
        public enum InputFunction
        {
            AlarmAcknowledge = 1,
            MonitorInput = 2,
            SpeedLimitSelection = 3,
            PositionZeroSet = 4
        }

        /// <summary>
        /// A missing input and an input without a name both give an empty string.
        /// </summary>
        public static String GetName(long digitalInputId)
        {
            DigitalInputs digitalInput = DigitalInputs.GetDataByDigitalInputId(digitalInputId);
            if ((digitalInput == null) || (digitalInput.DigitalInputName == null))
            {
                return "";
            }
            return digitalInput.DigitalInputName;
        }

        /// <summary>
        /// Returns -1 when no input has this name.
        /// </summary>
        public static long GetId(string name)
        {
            DigitalInputs digitalInput = DigitalInputs.GetDataByName(name);
            if (digitalInput == null)
            {
                return -1;
            }
            return digitalInput.DigitalInputId;
        }

        /// <summary>
        /// Returns 0, not -1, when no input has this bit code, so here 0 means not found while
        /// GetId uses -1.
        /// </summary>
        public static long GetIdByFSIBitCode(long code)
        {
            long returnCode = 0;
            DigitalInputs digitalInput = null;
            digitalInput = DigitalInputs.GetDataByFSIBitCode(code);
            if (digitalInput != null)
            {
                returnCode = digitalInput.DigitalInputId;
            }
            return returnCode;
        }

        /// <summary>
        /// Also returns 0 for a missing input.
        /// </summary>
        public static long GetFSIBitCodeById(long id)
        {
            long returnCode = 0;
            DigitalInputs digitalInput = null;
            digitalInput = DigitalInputs.GetDataByDigitalInputId(id);
            if (digitalInput != null)
            {
                returnCode = (long)digitalInput.DigitalInputFSIBitCode;
            }
            return returnCode;
        }

        /// <summary>
        /// Sets the alarm-reset flag on all four inputs as one pattern chosen by id. With value
        /// false, every flag is cleared whatever id is. With value true, each id from 1 to 4
        /// selects a fixed pattern: for example, id 2 leaves only input 2 marked, while id 3 marks
        /// inputs 3 and 4.
        /// </summary>
        public static void SaveAlarmResetInput(long id, bool value)
        {
            DBModel.DigitalInputs digitalInput1 = DBModel.DigitalInputs.GetDataByDigitalInputId(1);
            DBModel.DigitalInputs digitalInput2 = DBModel.DigitalInputs.GetDataByDigitalInputId(2);
            DBModel.DigitalInputs digitalInput3 = DBModel.DigitalInputs.GetDataByDigitalInputId(3);
            DBModel.DigitalInputs digitalInput4 = DBModel.DigitalInputs.GetDataByDigitalInputId(4);
            if ((digitalInput1 != null) && (digitalInput2 != null) && (digitalInput3 != null) && (digitalInput4 != null))
            {
                if (value)
                {
                    switch (id)
                    {
                        case 1:
                            digitalInput1.DigitalInputUsedAlarmReset = true;
                            digitalInput2.DigitalInputUsedAlarmReset = false;
                            digitalInput3.DigitalInputUsedAlarmReset = false;
                            digitalInput4.DigitalInputUsedAlarmReset = true;
                            break;
                        case 2:
                            digitalInput1.DigitalInputUsedAlarmReset = false;
                            digitalInput2.DigitalInputUsedAlarmReset = true;
                            digitalInput3.DigitalInputUsedAlarmReset = false;
                            digitalInput4.DigitalInputUsedAlarmReset = false;
                            break;
                        case 3:
                            digitalInput1.DigitalInputUsedAlarmReset = false;
                            digitalInput2.DigitalInputUsedAlarmReset = false;
                            digitalInput3.DigitalInputUsedAlarmReset = true;
                            digitalInput4.DigitalInputUsedAlarmReset = true;
                            break;
                        case 4:
                            digitalInput1.DigitalInputUsedAlarmReset = true;
                            digitalInput2.DigitalInputUsedAlarmReset = false;
                            digitalInput3.DigitalInputUsedAlarmReset = true;
                            digitalInput4.DigitalInputUsedAlarmReset = true;
                            break;
                        // An id outside 1 to 4 keeps the loaded flags unchanged, but all four
                        // records are still saved below.
                        default:
                            break;
                    }
                    digitalInput1.Save();
                    digitalInput2.Save();
                    digitalInput3.Save();
                    digitalInput4.Save();
                }
                else
                {
                    digitalInput1.DigitalInputUsedAlarmReset = false;
                    digitalInput2.DigitalInputUsedAlarmReset = false;
                    digitalInput3.DigitalInputUsedAlarmReset = false;
                    digitalInput4.DigitalInputUsedAlarmReset = false;
                    digitalInput1.Save();
                    digitalInput2.Save();
                    digitalInput3.Save();
                    digitalInput4.Save();
                }
            }
        }

        /// <summary>
        /// With value true, inputs 2, 3 and 4 are marked for zero position and input 1 is not; with
        /// false, all four are cleared.
        /// </summary>
        public static void SaveZeroPositionInput(bool value)
        {
            DBModel.DigitalInputs digitalInput1 = DBModel.DigitalInputs.GetDataByDigitalInputId(1);
            DBModel.DigitalInputs digitalInput2 = DBModel.DigitalInputs.GetDataByDigitalInputId(2);
            DBModel.DigitalInputs digitalInput3 = DBModel.DigitalInputs.GetDataByDigitalInputId(3);
            DBModel.DigitalInputs digitalInput4 = DBModel.DigitalInputs.GetDataByDigitalInputId(4);
            if ((digitalInput1 != null) && (digitalInput2 != null) && (digitalInput3 != null) && (digitalInput4 != null))
            {
                if (value)
                {
                    digitalInput1.DigitalInputUsedZeroPosition = false;
                    digitalInput2.DigitalInputUsedZeroPosition = true;
                    digitalInput3.DigitalInputUsedZeroPosition = true;
                    digitalInput4.DigitalInputUsedZeroPosition = true;
                }
                else
                {
                    digitalInput1.DigitalInputUsedZeroPosition = false;
                    digitalInput2.DigitalInputUsedZeroPosition = false;
                    digitalInput3.DigitalInputUsedZeroPosition = false;
                    digitalInput4.DigitalInputUsedZeroPosition = false;
                }
                digitalInput1.Save();
                digitalInput2.Save();
                digitalInput3.Save();
                digitalInput4.Save();
            }
        }

        /// <summary>
        /// Writes the DigitalInputUsedZeroPosition flags of the four inputs: true marks only input
        /// 2, and false clears all four.
        /// </summary>
        public static void SaveExternalReset(bool value)
        {
            DBModel.DigitalInputs digitalInput1 = DBModel.DigitalInputs.GetDataByDigitalInputId(1);
            DBModel.DigitalInputs digitalInput2 = DBModel.DigitalInputs.GetDataByDigitalInputId(2);
            DBModel.DigitalInputs digitalInput3 = DBModel.DigitalInputs.GetDataByDigitalInputId(3);
            DBModel.DigitalInputs digitalInput4 = DBModel.DigitalInputs.GetDataByDigitalInputId(4);
            if ((digitalInput1 != null) && (digitalInput2 != null) && (digitalInput3 != null) && (digitalInput4 != null))
            {
                if (value)
                {
                    digitalInput1.DigitalInputUsedZeroPosition = false;
                    digitalInput2.DigitalInputUsedZeroPosition = true;
                    digitalInput3.DigitalInputUsedZeroPosition = false;
                    digitalInput4.DigitalInputUsedZeroPosition = false;
                }
                else
                {
                    digitalInput1.DigitalInputUsedZeroPosition = false;
                    digitalInput2.DigitalInputUsedZeroPosition = false;
                    digitalInput3.DigitalInputUsedZeroPosition = false;
                    digitalInput4.DigitalInputUsedZeroPosition = false;
                }
                digitalInput1.Save();
                digitalInput2.Save();
                digitalInput3.Save();
                digitalInput4.Save();
            }
        }

        /// <summary>
        /// Returns true only when id is among the inputs that GetDataByNotUsed returns for the flag
        /// arguments false, true, true, false. The scan stops at the first match, and an id not in
        /// the list, including one that does not exist, gives false.
        /// </summary>
        public static bool IsDigitalInputFree(long id)
        {
            bool isFree = false;
            List<DigitalInputs> list = DBModel.DigitalInputs.GetDataByNotUsed(false, true, true, false);
            foreach (DigitalInputs item in list)
            {
                if (item.DigitalInputId == id)
                {
                    isFree = true;
                    break;
                }
            }
            return isFree;
        }
    }
}
