/*
 * Static helpers that convert between digital output ids, names and bit codes, and that update
 * usage flags on stored outputs. Every method goes through DBModel.DigitalOutputs lookups. The
 * save methods change flags on the loaded objects and then write each object back with its own
 * Save call. Several outputs are therefore committed one after another, not in a single step.
 */
using System;

namespace VelleLia.FSIMonitor.ConfigApp
{
    class DigitalOutputsHandler
    {
        /// <summary>
        /// Returns an empty string both when the id has no row and when the name column is null.
        /// </summary>
        public static string GetName(long digitalOutputId)
        {
            DBModel.DigitalOutputs entity = DBModel.DigitalOutputs.GetDataByDigitalOutputId(digitalOutputId);
            if (entity == null || entity.DigitalOutputName == null)
            {
                return "";
            }
            return entity.DigitalOutputName;
        }

        /// <summary>
        /// Gives -1 when nothing matches, whereas GetIdByFSIBitCode below gives 0 in the same case.
        /// </summary>
        public static long GetId(String name)
        {
            DBModel.DigitalOutputs entity = DBModel.DigitalOutputs.GetDataByName(name);
            if (entity == null || entity.DigitalOutputName == null)
            {
                return -1;
            }
            return entity.DigitalOutputId;
        }

        /// <summary>
        /// Returns 0 when no output has this bit code.
        /// </summary>
        public static long GetIdByFSIBitCode(long code)
        {
            long DigitalOutputId = 0;
            DBModel.DigitalOutputs DigitalOutput = null;
            DigitalOutput = DBModel.DigitalOutputs.GetDataByFSIBitCode(code);
            if (DigitalOutput != null)
            {
                DigitalOutputId = DigitalOutput.DigitalOutputId;
            }
            return DigitalOutputId;
        }

        public static long GetFSIBitCodeById(long id)
        {
            long DigitalOutputCode = 0;
            DBModel.DigitalOutputs DigitalOutput = null;
            DigitalOutput = DBModel.DigitalOutputs.GetDataByDigitalOutputId(id);
            if (DigitalOutput != null)
            {
                DigitalOutputCode = (long)DigitalOutput.DigitalOutputFSIBitCode;
            }
            return DigitalOutputCode;
        }

        /// <summary>
        /// Changes nothing unless outputs 1, 2 and 3 all exist. With value true, id 1 sets outputs
        /// 1 and 3, id 2 sets outputs 2 and 3, and id 3 sets all three. Any other id leaves the
        /// flags as they were loaded but still saves them. With value false, all three flags are
        /// cleared whatever the id is.
        /// </summary>
        public static void SaveStandstillOutput(long id, bool value)
        {
            DBModel.DigitalOutputs entity1 = DBModel.DigitalOutputs.GetDataByDigitalOutputId(1);
            DBModel.DigitalOutputs entity2 = DBModel.DigitalOutputs.GetDataByDigitalOutputId(2);
            DBModel.DigitalOutputs entity3 = DBModel.DigitalOutputs.GetDataByDigitalOutputId(3);
            if (entity1 != null && entity2 != null && entity3 != null)
            {
                if (value)
                {
                    switch (id)
                    {
                        case 1:
                            entity1.DigitalOutputUsedStandstill = true;
                            entity2.DigitalOutputUsedStandstill = false;
                            entity3.DigitalOutputUsedStandstill = true;
                            break;
                        case 2:
                            entity1.DigitalOutputUsedStandstill = false;
                            entity2.DigitalOutputUsedStandstill = true;
                            entity3.DigitalOutputUsedStandstill = true;
                            break;
                        case 3:
                            entity1.DigitalOutputUsedStandstill = true;
                            entity2.DigitalOutputUsedStandstill = true;
                            entity3.DigitalOutputUsedStandstill = true;
                            break;
                    }
                    entity1.Save();
                    entity2.Save();
                    entity3.Save();
                }
                else
                {
                    entity1.DigitalOutputUsedStandstill = false;
                    entity2.DigitalOutputUsedStandstill = false;
                    entity3.DigitalOutputUsedStandstill = false;
                    entity1.Save();
                    entity2.Save();
                    entity3.Save();
                }
            }
        }

        /// <summary>
        /// Looks up two outputs by their names, writes the same flag to both and saves each in
        /// turn.
        /// </summary>
        public static void SaveSignalOutput(bool value)
        {
            long id = GetId("F-RO2");
            DBModel.DigitalOutputs entity = DBModel.DigitalOutputs.GetDataByDigitalOutputId(id);
            entity.DigitalOutputUsedSignalOutput = value;
            entity.Save();
            id = GetId("F-RO1 + F-RO2");
            entity = DBModel.DigitalOutputs.GetDataByDigitalOutputId(id);
            entity.DigitalOutputUsedSignalOutput = value;
            entity.Save();
        }
    }
}
